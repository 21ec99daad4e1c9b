using System;

internal partial class Module1
{
	/// <summary>
	/// Copies the 120 bytes of a target.
	/// </summary>
	internal unsafe static ClrInterfaceCPP.CGETarget* CopyTarget(ClrInterfaceCPP.CGETarget* self, ClrInterfaceCPP.CGETarget* other)
	{
		Buffer.MemoryCopy(other, self, 120L, 120L);
		return self;
	}

	/// <summary>
	/// Frees the alignment result that the holder owns.
	/// </summary>
	internal unsafe static void DeleteAlignmentResult(std.tb* deleter, ClrInterfaceCPP.CGEAlignmentResult* _Ptr)
	{
		delete((void*)_Ptr, (ulong)sizeof(ClrInterfaceCPP.CGEAlignmentResult));
	}

	// The group helper and the event forwarder hold nothing of their own to release; the free that
	// their callers do after this teardown is the work.
	internal unsafe static void TearDownGroupHelper(ClrInterfaceCPP.CLegacySVIGroupHelper* self)
	{
	}

	internal unsafe static void TearDownEventForwarder(ClrInterfaceCPP.CClrEventForwarder* self)
	{
	}
}
