using System;
using Capabilities = NikonMetrology.LR.API.HardwareCapabilities;

// Calls the helpers as the managed API layer does: maps a set of capability flags to the native
// value, under the lock guard of a mutex.
internal static unsafe class Program
{
	private static void Main()
	{
		void* mutex = Module1.CreateMutexW(null, false, null);
		void* guard;
		Module1.AcquireLockGuard((ClrInterfaceCPP.CClrLockGuard*)&guard, (ClrInterfaceCPP.CClrMutex*)&mutex);
		Capabilities capabilities = Capabilities.Laser | Capabilities.Video | Capabilities.Probe;
		ClrInterfaceCPP.HardwareCapabilities native = Module1.ToNativeHardwareCapabilities(capabilities);
		Module1.ReleaseLockGuard((ClrInterfaceCPP.CClrLockGuard*)&guard);
		Module1.CloseMutexHandle((ClrInterfaceCPP.CClrMutex*)&mutex);
		Console.WriteLine("{0} -> native 0x{1:X}", capabilities, (int)native);
	}
}
