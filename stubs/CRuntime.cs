// Stand-in for the C runtime functions and the C++ global allocation operators that the helpers
// (Module1, in src/) call. All native memory comes from Marshal.AllocHGlobal and goes back to
// Marshal.FreeHGlobal; the size arguments of the frees are the callers' and are not needed.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static double fabs(double _X)
	{
		double result = Math.Abs(_X);
		return result;
	}

	/// <summary>
	/// C locale: only 'A' to 'Z' change; every other value comes back as it is.
	/// </summary>
	internal static int tolower(int _C)
	{
		int result = ((_C >= 65 && _C <= 90) ? (_C + 32) : _C);
		return result;
	}

	/// <summary>
	/// Compares _N 16-bit characters and gives the sign of the first difference, or 0.
	/// </summary>
	internal unsafe static int wmemcmp(char* _S1, char* _S2, ulong _N)
	{
		int result = 0;
		for (ulong i = 0uL; result == 0 && i < _N; i++)
		{
			result = _S1[i] - _S2[i];
		}
		return result;
	}

	internal unsafe static void* @new(ulong _Size)
	{
		void* result = (void*)Marshal.AllocHGlobal((IntPtr)(long)_Size);
		return result;
	}

	internal unsafe static void delete(void* _Block, ulong _Size)
	{
		Marshal.FreeHGlobal((IntPtr)_Block);
	}

	internal unsafe static void DeallocateBytes(void* _Ptr, ulong _Bytes)
	{
		delete(_Ptr, _Bytes);
	}
}
