/*
 * Tests Module1's buffer helpers. Each buffer is a 24-byte block of three longs: begin, end and
 * end of capacity. Each test starts from such a block, zeroed or filled in by hand, and drives
 * append, copy, assign, iterate and teardown helpers on it. The checks use element counts and
 * capacities worked out from those three pointers. Copies are checked byte by byte against the
 * source, and again after the source has been changed or destroyed.
 */
using Xunit;
using ClrInterfaceCPP;

public unsafe class BufferTests
{
	/// <summary>
	/// For example, begin 1000 and end 1192 with 64-byte elements gives 3.
	/// </summary>
	private static long Count(long* block, int size) => (block[1] - block[0]) / size;

	private static long Capacity(long* block, int size) => (block[2] - block[0]) / size;

	/// <summary>
	/// Each byte is seed + i, so measurements built from different seeds can be told apart byte by
	/// byte.
	/// </summary>
	private static byte* Measurement(byte seed)
	{
		byte* value = CoreHelperTests.Alloc(64);
		for (int i = 0; i < 64; i++)
		{
			value[i] = (byte)(seed + i);
		}
		return value;
	}

	private static void AssertSameBytes(byte* expected, byte* actual, int count)
	{
		for (int i = 0; i < count; i++)
		{
			Assert.Equal(expected[i], actual[i]);
		}
	}

	[Fact]
	public void DoublesGrowByHalfAndKeepTheirOrder()
	{
		long* block = (long*)CoreHelperTests.Alloc(24);
		// Each growth takes the larger of the old capacity plus half of it and the size needed.
		// From 1 to 2 elements, 1 + 0 = 1 is too small, so the capacity becomes 2. Then 2 + 1 = 3,
		// 3 + 1 = 4, 4 + 2 = 6, 6 + 3 = 9 and 9 + 4 = 13.
		long[] capacities = { 1, 2, 3, 4, 6, 6, 9, 9, 9, 13 };
		for (int i = 0; i < capacities.Length; i++)
		{
			double value = i + 0.5;
			Module1.AppendDouble((std.NativeBlock24L*)block, &value);
			Assert.Equal(capacities[i], Capacity(block, 8));
		}
		double* copy = stackalloc double[10];
		// The return value is one past the last double written, so 10 doubles give an end 10 past
		// copy.
		double* end = Module1.CopyDoubleRange((std.NativeBlock24L*)block, (double*)block[0], (double*)block[1], copy);
		Assert.Equal(10L, end - copy);
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(i + 0.5, copy[i]);
		}
	}

	[Fact]
	public void ScanMeasurementCopiesAndAssignmentsOwnTheirStorage()
	{
		long* source = (long*)CoreHelperTests.Alloc(24);
		Module1.AppendScanMeasurement((std.NativeBlock24H*)source, (CScanMeasurement*)Measurement(1));
		Module1.AppendScanMeasurement((std.NativeBlock24H*)source, (CScanMeasurement*)Measurement(2));
		// The source of this emplace is the buffer's own first element, and the buffer is full at
		// capacity 2. Offset 128 must still match Measurement(1), which shows the value was taken
		// before the old storage went away.
		Module1.EmplaceScanMeasurement((std.NativeBlock24H*)source, (CScanMeasurement*)source[0]);
		Assert.Equal(3L, Count(source, 64));
		AssertSameBytes(Measurement(1), (byte*)source[0] + 128, 64);
		long* copy = (long*)CoreHelperTests.Alloc(24);
		long* assigned = (long*)CoreHelperTests.Alloc(24);
		long* value = (long*)CoreHelperTests.Alloc(24);
		// The assignment target starts non-empty, so assigning must replace its old contents.
		Module1.AppendScanMeasurement((std.NativeBlock24H*)assigned, (CScanMeasurement*)Measurement(9));
		Module1.CopyNlVector((std.NlVector*)copy, (std.NlVector*)source);
		Module1.AssignNlVector((std.NlVector*)assigned, (std.NlVector*)source);
		Module1.ConstructScanValue((std.NlVector*)value, (std.NativeBlock24H*)source);
		// A self-assignment must leave the contents intact, which the checks further down confirm.
		Module1.AssignNlVector((std.NlVector*)assigned, (std.NlVector*)assigned);
		byte* range = CoreHelperTests.Alloc(192);
		// The return value is the end of the destination: 3 × 64 bytes gives range + 192.
		Assert.Equal((long)range + 192, (long)Module1.CopyScanRange((std.NativeBlock24H*)source, (CScanMeasurement*)source[0], (CScanMeasurement*)source[1], (CScanMeasurement*)range));
		*(byte*)source[0] = 200;
		foreach (long* other in new[] { copy, assigned, value })
		{
			Assert.NotEqual(source[0], other[0]);
			Assert.Equal(3L, Count(other, 64));
			AssertSameBytes(Measurement(1), (byte*)other[0], 64);
			AssertSameBytes(Measurement(2), (byte*)other[0] + 64, 64);
		}
		AssertSameBytes((byte*)copy[0], range, 192);
		Module1.DestroyNlVector((std.NlVector*)source);
		// Calling DestroyDvStorage directly on the copy zeroes its triple, just as DestroyNlVector
		// does for the source.
		Module1.DestroyDvStorage((std.NativeBlock24H*)copy, 0u);
		Assert.Equal(new long[] { 0, 0, 0, 0, 0, 0 }, new[] { source[0], source[1], source[2], copy[0], copy[1], copy[2] });
		// The value buffer is still readable after both source and copy are gone.
		AssertSameBytes(Measurement(2), (byte*)value[0] + 64, 64);
	}

	[Fact]
	public void IntsIterateInTheOrderPushed()
	{
		long* block = (long*)CoreHelperTests.Alloc(24);
		for (int i = 1; i <= 7; i++)
		{
			int value = i * 11;
			Module1.PushBackInt((std.NativeBlock24M*)block, &value);
		}
		// Seven pushes grow the capacity through 1, 2, 3, 4, 6, 6 and 9.
		Assert.Equal(9L, Capacity(block, 4));
		long iterator, end;
		Module1.BeginIntVector((std.NativeBlock24M*)block, (std.OoVector*)&iterator);
		// The end iterator is built straight from the block's end pointer. The second argument is
		// passed as null.
		Module1.ConstructOpIterator((std.OpIterator*)&end, (int*)block[1], null);
		var values = new System.Collections.Generic.List<int>();
		for (; Module1.OpIteratorNotEqual((std.OpIterator*)&iterator, (std.OpIterator*)&end); Module1.IncrementOpIterator((std.OpIterator*)&iterator))
		{
			values.Add(*Module1.DereferenceOpIterator((std.OpIterator*)&iterator));
		}
		Assert.Equal(new[] { 11, 22, 33, 44, 55, 66, 77 }, values);
		// Once the loop stops, the iterator must compare equal to end, not merely "not unequal".
		Assert.True(Module1.OpIteratorEqual((std.OpIterator*)&iterator, (std.OpIterator*)&end));
		Module1.TidyNativeBlock24M((std.NativeBlock24M*)block);
		Assert.Equal(0L, block[0] | block[1] | block[2]);
	}

	[Fact]
	public void RangePairsIterateInTheOrderPushed()
	{
		long* block = (long*)CoreHelperTests.Alloc(24);
		// The block is filled with 77 first, so the zeros checked next prove InitGz writes the
		// triple rather than relying on it being zero already.
		block[0] = block[1] = block[2] = 77L;
		Module1.InitGz((std.GzBase*)block, default);
		Assert.Equal(0L, block[0] | block[1] | block[2]);
		// A pair is 48 bytes. Only its first and last doubles are set, which is enough to tell the
		// pairs and their order apart.
		double* pair = stackalloc double[6];
		for (int i = 0; i < 5; i++)
		{
			pair[0] = i;
			pair[5] = -i;
			Module1.PushBackRangePair((std.NativeBlock24B*)block, (CAzElRangePair*)pair);
		}
		long iterator, end;
		Module1.BeginRangePairVector((std.NativeBlock24B*)block, (std.OqIterator*)&iterator);
		Module1.ConstructOqIterator((std.OqIterator*)&end, (CAzElRangePair*)block[1], null);
		int count = 0;
		for (; Module1.OqIteratorNotEqual((std.OqIterator*)&iterator, (std.OqIterator*)&end); Module1.IncrementOqIterator((std.OqIterator*)&iterator), count++)
		{
			double* value = (double*)Module1.DereferenceOqIterator((std.OqIterator*)&iterator);
			Assert.Equal(count, value[0]);
			Assert.Equal(-count, value[5]);
		}
		Assert.Equal(5, count);
		Module1.ResetFu((std.NativeBlock24B*)block);
		Assert.Equal(0L, block[0] | block[1] | block[2]);
	}

	[Fact]
	public void IndexedBuffersAndOwnedPointers()
	{
		long* ranges = (long*)CoreHelperTests.Alloc(24);
		long* lines = (long*)CoreHelperTests.Alloc(24);
		long* headers = (long*)CoreHelperTests.Alloc(24);
		ranges[0] = (long)CoreHelperTests.Alloc(96);
		lines[0] = (long)CoreHelperTests.Alloc(408);
		headers[0] = (long)CoreHelperTests.Alloc(64);
		// The end and capacity are both set 64 bytes past begin, giving a full header buffer for
		// Tidy to release.
		headers[1] = headers[2] = headers[0] + 64;
		// With 24-byte elements, index 3 lies at begin + 72. With 136-byte elements, index 2 lies
		// at begin + 272.
		Assert.Equal(ranges[0] + 72, (long)Module1.GetAzElRangeAt((std.NativeBlock24A*)ranges, 3uL));
		Assert.Equal(lines[0] + 272, (long)Module1.GetScanLineAt((std.NativeBlock24G*)lines, 2uL));
		Module1.TidyNativeBlock24F((std.NativeBlock24F*)headers);
		Assert.Equal(0L, headers[0] | headers[1] | headers[2]);
		long owner = 5L;
		// The 5 placed in owner is cleared, so the constructor sets the owned pointer to null.
		Module1.ConstructOsBase((std.OsBase*)&owner);
		Assert.Equal(0L, owner);
		Module1.DestroyOsBase((std.OsBase*)&owner);
		owner = (long)CoreHelperTests.Alloc(8);
		// Here the owner holds a live allocation. The test only requires that the call returns.
		Module1.DestroyMpBase((std.MpBase*)&owner);
	}
}
