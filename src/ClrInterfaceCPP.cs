/*
 * Declares the native types that the helpers only reach through pointers. They come in three
 * kinds: field-less blocks with a fixed byte size, so that copies and offsets go by size alone;
 * field-less marker types; and two field-less enums whose values pass through as plain ints.
 * Namespace a holds the 8-byte handler blocks, and the managed flags enum gives the public view of
 * the capabilities.
 */
using System;
using System.Runtime.InteropServices;

namespace ClrInterfaceCPP
{
	/// <summary>
	/// Size fixes sizeof for each block. CGETarget's 120 matches the 120 bytes that CopyTarget
	/// copies, and CScanMeasurement's 64 and CAzElRangePair's 48 match the element sizes the scan
	/// and range-pair buffers step by.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CAzElRange { }
	[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct CAzElRangePair { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct CScanMeasurement { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct CLegacySVIGroupHelper { }
	[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct CGETarget { }
	[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct ClrEnvironment { }
	[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct CScanLine { }
	[StructLayout(LayoutKind.Sequential, Size = 1960)] internal struct CClrEventForwarder { }
	/// <summary>
	/// With no fields and no Size, each of these has a sizeof of 1. They act as pointer types, as
	/// when Program casts the addresses of its mutex and guard locals.
	/// </summary>
	internal struct CClrLockGuard { } internal struct CClrMutex { } internal struct CGEAlignmentResult { } internal struct CGEProgressBase { }
	internal struct CGETargetResult { } internal struct CMcmHeader { } internal struct ClrConfigChecker { } internal struct LowerCaseBuffer { }
	internal struct CEventPosition { } internal struct CEventPositionQuality { } internal struct CEventTransformQuality { } internal struct CEventVectorQuality { }
	internal struct CEventFocusLimits { } internal struct CEventScan { } internal struct CEventRedLaserIntensity { } internal struct CEventEnableRedLaserFocus { }
	internal struct CEventCameraFocus { } internal struct CEventCameraAutoFocus { } internal struct CEventFocusType { } internal struct CEventLoadAngleCalibrationParameterFile { }
	/// <summary>
	/// With no named members, these enums are int-sized and carry any value; Program reads the
	/// mapped result back through an int cast.
	/// </summary>
	internal enum HardwareCapabilities { }
	internal enum ClrFocusType { }
}

// Event handlers: each holds in its 8 bytes a function pointer that takes the event pointer, the
// event's values and the flag.
namespace a
{
	/// <summary>
	/// Size = 8 leaves exactly the one pointer slot that the invokers read through *(void**).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pf { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pg { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ph { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pi { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pj { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pk { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pl { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pm { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pn { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct po { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pp { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pq { }
}

namespace NikonMetrology.LR.API
{
	/// <summary>
	/// The managed capability flags, each its own bit; ToNativeHardwareCapabilities maps them to the
	/// native values.
	/// </summary>
	[Flags]
	public enum HardwareCapabilities
	{
		/// <summary>
		/// Program's Laser | Video | Probe is 1 | 0x80 | 2 = 0x83.
		/// </summary>
		Laser = 1,
		Probe = 2,
		Joystick = 4,
		AlCScales = 8,
		RotCScales = 0x10,
		LinearScales = 0x20,
		Terminal = 0x40,
		Video = 0x80,
		LREnhanced = 0x100,
		LRSupportsVideo = 0x200
	}
}
