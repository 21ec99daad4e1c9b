/*
 * Checks the lock guard over a Win32 mutex: a second thread blocks until the first releases, and
 * closing ends the handle while a null one is skipped.
 */
using System.Threading;
using Xunit;
using ClrInterfaceCPP;

public unsafe class LockGuardTests
{
	[Fact]
	public void ASecondThreadWaitsForTheGuardUntilItIsReleased()
	{
		var mutex = (System.IntPtr)CoreHelperTests.Alloc(8);
		*(void**)mutex = Module1.CreateMutexW(null, false, null);
		long guard;
		Module1.AcquireLockGuard((CClrLockGuard*)&guard, (CClrMutex*)mutex);
		var acquired = new ManualResetEventSlim();
		var other = new Thread(() =>
		{
			long otherGuard;
			Module1.AcquireLockGuard((CClrLockGuard*)&otherGuard, (CClrMutex*)mutex);
			acquired.Set();
			Module1.ReleaseLockGuard((CClrLockGuard*)&otherGuard);
		});
		other.Start();
		// The other thread must still be blocked after 300 ms; each thread releases its own guard,
		// as a Win32 mutex belongs to the thread that acquired it.
		Assert.False(acquired.Wait(300));
		Module1.ReleaseLockGuard((CClrLockGuard*)&guard);
		Assert.True(acquired.Wait(10000));
		other.Join();
		Module1.CloseMutexHandle((CClrMutex*)mutex);
	}

	[Fact]
	public void ClosingEndsTheHandleAndSkipsANullOne()
	{
		long mutex = (long)Module1.CreateMutexW(null, false, null);
		Module1.CloseMutexHandle((CClrMutex*)&mutex);
		// A closed handle makes the wait fail with WAIT_FAILED and a second close return false.
		Assert.Equal(0xFFFFFFFFu, Module1.WaitForSingleObject((void*)mutex, 0u));
		Assert.False(Module1.CloseHandle((void*)mutex));
		long none = 0L;
		Module1.CloseMutexHandle((CClrMutex*)&none);
	}
}
