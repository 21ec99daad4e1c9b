/*
 * Tests that Module1's binder helpers take a block laid out as a handler pointer followed by a
 * tuple, and call that handler with the tuple's values in order. Each test builds such blocks in
 * unmanaged memory with Binder. It then calls an Apply, Copy, Assign, Destroy or Construct helper
 * and checks the result. Every handler writes its arguments into the shared static got, so each
 * Apply call is checked before the next one overwrites that string. The copy tests compare raw
 * bytes. The scan tests follow the owned measurement buffer through copy, assignment and teardown.
 */
using System;
using System.Reflection;
using Xunit;
using ClrInterfaceCPP;

public unsafe class BinderTests
{
	/// <summary>
	/// Holds the formatted arguments of the last handler call. xUnit runs the facts of one class
	/// one after another, so the tests don't race on it.
	/// </summary>
	private static string got;

	/// <summary>
	/// The event pointer is printed as a number, so the 7000 planted at the top of the tuple shows
	/// up as "7000". That proves the event argument was read from the tuple's last slot.
	/// </summary>
	private static void Position(CEventPosition* e, double a, double b, double c, bool f) => got = $"{(long)e} {a} {b} {c} {f}";
	private static void PositionQuality(CEventPositionQuality* e, double a, double b, double c, double d, bool f) => got = $"{(long)e} {a} {b} {c} {d} {f}";
	private static void TransformQuality(CEventTransformQuality* e, double a, double b, double c, double d, double g, double h, double i, bool f) => got = $"{(long)e} {a} {b} {c} {d} {g} {h} {i} {f}";
	private static void VectorQuality(CEventVectorQuality* e, double a, double b, double c, double d, double g, double h, double i, bool f) => got = $"{(long)e} {a} {b} {c} {d} {g} {h} {i} {f}";
	private static void FocusLimits(CEventFocusLimits* e, double a, double b, bool f) => got = $"{(long)e} {a} {b} {f}";
	/// <summary>
	/// The buffer argument is printed as an address, so the test can compare it with the tuple slot
	/// it should point into.
	/// </summary>
	private static void Scan(CEventScan* e, std.NativeBlock24H* a, bool f) => got = $"{(long)e} {(long)a} {f}";
	private static void RedLaserIntensity(CEventRedLaserIntensity* e, int a, bool f) => got = $"{(long)e} {a} {f}";
	private static void EnableRedLaserFocus(CEventEnableRedLaserFocus* e, bool a, bool f) => got = $"{(long)e} {a} {f}";
	private static void CameraFocus(CEventCameraFocus* e, double a, bool f) => got = $"{(long)e} {a} {f}";
	private static void CameraAutoFocus(CEventCameraAutoFocus* e, bool a, bool f) => got = $"{(long)e} {a} {f}";
	/// <summary>
	/// The enum is cast to int so the value read from the tuple appears as a plain number.
	/// </summary>
	private static void FocusType(CEventFocusType* e, ClrFocusType a, bool f) => got = $"{(long)e} {(int)a} {f}";
	private static void LoadAngleCalibration(CEventLoadAngleCalibrationParameterFile* e, bool f) => got = $"{(long)e} {f}";

	/// <summary>
	/// A binder { handler, tuple } whose tuple holds, last-first, the event 7000 at top, then
	/// doubles 1.5, 2.5, ... below it down to offset 8 (for a scan, an empty buffer there instead),
	/// and the flag true at offset 0.
	/// </summary>
	private static byte* Binder(void* handler, int tupleSize, bool scan = false)
	{
		// The binder is 8 + tupleSize bytes long. The handler sits at offset 0, and the event sits
		// at offset tupleSize, which is the last 8 bytes.
		byte* binder = CoreHelperTests.Alloc(8 + tupleSize);
		*(void**)binder = handler;
		*(long*)(binder + tupleSize) = 7000L;
		// Tuple offsets are counted from binder + 8. For tupleSize 40, 1.5 goes to binder + 32,
		// 2.5 to binder + 24 and 3.5 to binder + 16. The handler receives 1.5, 2.5, 3.5 only if
		// the helper reads from the top down. For tupleSize 16 the loop starts at offset 0 and
		// writes no doubles.
		for (int offset = tupleSize - 16, i = 1; offset >= 8; offset -= 8, i++)
		{
			*(double*)(binder + 8 + offset) = i + 0.5;
		}
		// Only one byte is set, so for 16-byte tuples the bytes above the flag stay free for an
		// int or bool value.
		binder[8] = 1;
		// For a scan, bytes 16 to 39 are cleared, which overwrites all three doubles. This leaves
		// three zero words, the begin, end and capacity of an empty buffer, below the event at 40.
		for (int i = 16; scan && i < 40; i++)
		{
			binder[i] = 0;
		}
		return binder;
	}

	[Fact]
	public void EveryTupleReachesItsHandlerWithEachValueInPlace()
	{
		byte* b = Binder((delegate*<CEventPosition*, double, double, double, bool, void>)&Position, 40);
		Module1.ApplyPositionTuple(default, default, (a.pf*)b, (std.mk*)(b + 8), null);
		Assert.Equal("7000 1.5 2.5 3.5 True", got);
		b = Binder((delegate*<CEventPositionQuality*, double, double, double, double, bool, void>)&PositionQuality, 48);
		Module1.ApplyPositionQualityTuple(default, default, (a.pg*)b, (std.ms*)(b + 8), null);
		Assert.Equal("7000 1.5 2.5 3.5 4.5 True", got);
		b = Binder((delegate*<CEventTransformQuality*, double, double, double, double, double, double, double, bool, void>)&TransformQuality, 72);
		Module1.ApplyTransformQualityTuple(default, default, (a.ph*)b, (std.mw*)(b + 8), null);
		Assert.Equal("7000 1.5 2.5 3.5 4.5 5.5 6.5 7.5 True", got);
		b = Binder((delegate*<CEventVectorQuality*, double, double, double, double, double, double, double, bool, void>)&VectorQuality, 72);
		Module1.ApplyVectorQualityTuple(default, default, (a.pi*)b, (std.nc*)(b + 8), null);
		Assert.Equal("7000 1.5 2.5 3.5 4.5 5.5 6.5 7.5 True", got);
		b = Binder((delegate*<CEventFocusLimits*, double, double, bool, void>)&FocusLimits, 32);
		Module1.ApplyFocusLimitsTuple(default, default, (a.pj*)b, (std.ng*)(b + 8), null);
		Assert.Equal("7000 1.5 2.5 True", got);
		// Only the address matters here, so the doubles left in the buffer slot are never read.
		b = Binder((delegate*<CEventScan*, std.NativeBlock24H*, bool, void>)&Scan, 40);
		Module1.ApplyScanTuple(default, default, (a.pk*)b, (std.NjBase*)(b + 8), null);
		Assert.Equal($"7000 {(long)b + 16} True", got);
		b = Binder((delegate*<CEventCameraFocus*, double, bool, void>)&CameraFocus, 24);
		Module1.ApplyCameraFocusTuple(default, default, (a.pn*)b, (std.nx*)(b + 8), null);
		Assert.Equal("7000 1.5 True", got);
		b = Binder((delegate*<CEventLoadAngleCalibrationParameterFile*, bool, void>)&LoadAngleCalibration, 16);
		Module1.ApplyLoadAngleCalibrationTuple(default, default, (a.pq*)b, (std.oh*)(b + 8), null);
		Assert.Equal("7000 True", got);
		// The 16-byte tuples hold a 4-byte or 1-byte value just above the flag.
		b = Binder((delegate*<CEventRedLaserIntensity*, int, bool, void>)&RedLaserIntensity, 16);
		*(int*)(b + 12) = 42;
		// The int is at tuple offset 4, inside the same 8-byte slot as the flag.
		Module1.ApplyRedLaserIntensityTuple(default, default, (a.pl*)b, (std.np*)(b + 8), null);
		Assert.Equal("7000 42 True", got);
		*(int*)(b + 12) = 3;
		*(void**)b = (delegate*<CEventFocusType*, ClrFocusType, bool, void>)&FocusType;
		// The same block is reused with only the handler swapped. The 3 at tuple offset 4 is read
		// back as a ClrFocusType.
		Module1.ApplyFocusTypeTuple(default, default, (a.pp*)b, (std.od*)(b + 8), null);
		Assert.Equal("7000 3 True", got);
		b = Binder((delegate*<CEventEnableRedLaserFocus*, bool, bool, void>)&EnableRedLaserFocus, 16);
		// The flag at offset 0 is cleared and the value at offset 1 is set. The output "True
		// False" therefore shows that the value comes from offset 1 and the trailing bool from
		// offset 0.
		b[8] = 0;
		b[9] = 1;
		Module1.ApplyEnableRedLaserFocusTuple(default, default, (a.pm*)b, (std.nt*)(b + 8), null);
		Assert.Equal("7000 True False", got);
		*(void**)b = (delegate*<CEventCameraAutoFocus*, bool, bool, void>)&CameraAutoFocus;
		// Same block and bytes as the previous call. Only the handler pointer differs.
		Module1.ApplyCameraAutoFocusTuple(default, default, (a.po*)b, (std.oa*)(b + 8), null);
		Assert.Equal("7000 True False", got);
	}

	[Fact]
	public void BinderCopiesAndAssignmentsCallTheSameHandlerWithTheSameValues()
	{
		// Each pair gives the helper-name stem and the total binder size in bytes, handler
		// included.
		var sizes = new[] { ("Mi", 48), ("Mq", 56), ("Mu", 80), ("Na", 80), ("Ne", 40), ("Nn", 24), ("Nr", 24), ("Nv", 32), ("Ny", 24), ("Ob", 24), ("Of", 24) };
		foreach (var (name, size) in sizes)
		{
			// The handler slot gets size * 1000, for example 48000 for Mi. It is never called,
			// only copied, so any recognisable value will do.
			byte* source = Binder((void*)(size * 1000L), size - 8);
			foreach (string form in new[] { "Copy", "Assign" })
			{
				// One extra byte is allocated and set to 99 as a sentinel. If it survives, the
				// helper wrote no further than the binder's size.
				byte* target = CoreHelperTests.Alloc(size + 1);
				target[size] = 99;
				// The helpers are nonpublic statics, so they are found by name, such as
				// CopyMiVector or AssignMiVector. As in the direct call below, the target comes
				// first and the source second.
				MethodInfo method = typeof(Module1).GetMethod(form + name + "Vector", BindingFlags.Static | BindingFlags.NonPublic);
				method.Invoke(null, new object[] { (IntPtr)target, (IntPtr)source });
				// A byte-for-byte match shows that the handler, every value, the flag and the
				// event all came across unchanged.
				for (int i = 0; i < size; i++)
				{
					Assert.Equal(source[i], target[i]);
				}
				Assert.Equal(99, target[size]);
			}
		}
		byte* position = Binder((delegate*<CEventPosition*, double, double, double, bool, void>)&Position, 40);
		byte* copy = CoreHelperTests.Alloc(48);
		// Applying the copy rather than the source proves a copied binder still drives the
		// original handler.
		Module1.CopyMiVector((std.MiVector*)copy, (std.MiVector*)position);
		Module1.ApplyPositionTuple(default, default, (a.pf*)copy, (std.mk*)(copy + 8), null);
		Assert.Equal("7000 1.5 2.5 3.5 True", got);
	}

	[Fact]
	public void ScanBinderCopiesOwnTheirBufferAndTeardownFreesIt()
	{
		byte* source = Binder((delegate*<CEventScan*, std.NativeBlock24H*, bool, void>)&Scan, 40, true);
		double measurement = 6.5;
		// One measurement is appended to the empty buffer at tuple offset 8, so the copies below
		// have storage to duplicate.
		Module1.AppendScanMeasurement((std.NativeBlock24H*)(source + 16), (CScanMeasurement*)&measurement);
		byte* copy = CoreHelperTests.Alloc(48);
		// The assignment target starts as a scan binder with a null handler and an empty buffer.
		byte* assigned = Binder(null, 40, true);
		Module1.CopyNhVector((std.NhVector*)copy, (std.NhVector*)source);
		Module1.AssignNhVector((std.NhVector*)assigned, (std.NhVector*)source);
		// Destroying the source zeroes its buffer triple. The copies must therefore hold storage
		// of their own to pass the checks that follow.
		Module1.DestroyNhVector((std.NhVector*)source);
		Assert.Equal(0L, *(long*)(source + 16) | *(long*)(source + 24) | *(long*)(source + 32));
		foreach (long* binder in new[] { (long*)copy, (long*)assigned })
		{
			// binder[2] is the buffer's begin and binder[3] its end. An end 64 bytes past begin
			// means exactly one measurement. binder[5] is the event and the byte at offset 8 is
			// the flag.
			Assert.Equal(*(long*)source, binder[0]);
			Assert.Equal(6.5, *(double*)binder[2]);
			Assert.Equal(binder[2] + 64, binder[3]);
			Assert.Equal(7000L, binder[5]);
			Assert.Equal(1, *(byte*)(binder + 1));
		}
		// The copy and the assigned binder hold different buffer addresses, so each owns its
		// storage.
		Assert.NotEqual(*(long*)(copy + 16), *(long*)(assigned + 16));
		// Tearing down the tuple alone, at copy + 8, is enough to release and zero the buffer
		// inside it.
		Module1.DestroyNjBase((std.NjBase*)(copy + 8));
		Assert.Equal(0L, *(long*)(copy + 16) | *(long*)(copy + 24) | *(long*)(copy + 32));
	}

	[Fact]
	public void ValueConstructorsPlaceTheirValue()
	{
		// The slot starts at zero, so reading it whole shows what the constructor wrote into its
		// low bytes.
		long slot = 0L;
		bool flag = true;
		Module1.ConstructBoolValue((std.rg*)&slot, &flag);
		Assert.Equal(1L, slot);
		ClrFocusType focus = (ClrFocusType)5;
		Module1.ConstructFocusTypeValue((std.rh*)&slot, &focus);
		Assert.Equal(5L, slot);
		int number = -2;
		Module1.ConstructIntValue((std.rj*)&slot, &number);
		// Read as int because only the low 4 bytes hold the value. Read as a long, the zero upper
		// half would not give -2.
		Assert.Equal(-2, *(int*)&slot);
		double value = 2.25;
		Module1.ConstructDoubleValue((std.ri*)&slot, &value);
		Assert.Equal(2.25, *(double*)&slot);
		value = -8.0;
		Module1.ConstructDoubleValueAlt((std.ri*)&slot, &value);
		Assert.Equal(-8.0, *(double*)&slot);
		double doubleSlot = 0.0;
		// This variant takes an extra first argument, passed as null, and writes to a plain
		// double.
		Module1.ConstructDouble(null, &doubleSlot, &value);
		Assert.Equal(-8.0, doubleSlot);
	}
}
