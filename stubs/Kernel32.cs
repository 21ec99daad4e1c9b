// Stand-in for the Win32 mutex functions of kernel32 that the lock guard calls, and CreateMutexW
// for the code that creates a CClrMutex. A table of real mutexes (System.Threading.Mutex) stands
// behind the handle values; as in Win32, a mutex is owned by the thread that waited for it.
using System;
using System.Collections.Generic;
using System.Threading;

internal partial class Module1
{
	private static readonly Dictionary<long, Mutex> mutexHandles = new Dictionary<long, Mutex>();

	private static long lastMutexHandle;

	private unsafe static Mutex FindMutex(void* hHandle)
	{
		Mutex result;
		lock (mutexHandles)
		{
			mutexHandles.TryGetValue((long)hHandle, out result);
		}
		return result;
	}

	/// <summary>
	/// Makes a mutex, owned by the calling thread when bInitialOwner is set, and returns its handle.
	/// </summary>
	internal unsafe static void* CreateMutexW(void* lpMutexAttributes, bool bInitialOwner, char* lpName)
	{
		Mutex mutex = ((lpName == null) ? new Mutex(bInitialOwner) : new Mutex(bInitialOwner, new string(lpName)));
		void* result;
		lock (mutexHandles)
		{
			lastMutexHandle += 4L;
			mutexHandles[lastMutexHandle] = mutex;
			result = (void*)lastMutexHandle;
		}
		return result;
	}

	/// <summary>
	/// Waits until the mutex is free and takes it: 0 when taken, 0x80 when its owner ended without
	/// releasing it (the waiter owns it then), 0x102 on a time-out, 0xFFFFFFFF for an unknown handle.
	/// 0xFFFFFFFF milliseconds waits without end.
	/// </summary>
	internal unsafe static uint WaitForSingleObject(void* hHandle, uint dwMilliseconds)
	{
		uint result = 4294967295u;
		Mutex mutex = FindMutex(hHandle);
		try
		{
			if (mutex != null)
			{
				result = (mutex.WaitOne(unchecked((int)dwMilliseconds)) ? 0u : 258u);
			}
		}
		catch (AbandonedMutexException)
		{
			result = 128u;
		}
		return result;
	}

	/// <summary>
	/// Gives the mutex up; false for an unknown handle or a thread that does not own it.
	/// </summary>
	internal unsafe static bool ReleaseMutex(void* hMutex)
	{
		bool result = false;
		Mutex mutex = FindMutex(hMutex);
		try
		{
			if (mutex != null)
			{
				mutex.ReleaseMutex();
				result = true;
			}
		}
		catch (ApplicationException)
		{
		}
		return result;
	}

	/// <summary>
	/// Ends the handle; false when it is not open.
	/// </summary>
	internal unsafe static bool CloseHandle(void* hObject)
	{
		Mutex mutex;
		bool result;
		lock (mutexHandles)
		{
			result = mutexHandles.TryGetValue((long)hObject, out mutex);
			mutexHandles.Remove((long)hObject);
		}
		mutex?.Dispose();
		return result;
	}
}
