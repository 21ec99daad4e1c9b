/*
 * Tests reference-counted holders, pointer exchanges and owning holders that free what they hold.
 * A counted holder is two words: an object and a count block that carries a destroy function and a
 * count. Held builds one by hand. Destroy adds the object's value, which Held sets to 1, to a
 * shared counter, so the counter shows how many objects were destroyed. Both holder kinds are
 * traced until their count reaches zero.
 */
using Xunit;
using ClrInterfaceCPP;

public unsafe class HolderTests
{
	private static int destroyed;

	private static void Destroy(void* target) => destroyed += (int)(long)target;

	/// <summary>
	/// A holder { object, count block } of a new object, 1 by value, with one count.
	/// </summary>
	private static long* Held()
	{
		long* holder = (long*)CoreHelperTests.Alloc(16);
		byte* block = CoreHelperTests.Alloc(16);
		*(void**)block = (delegate*<void*, void>)&Destroy;
		*(int*)(block + 8) = 1;
		holder[0] = 1L;
		holder[1] = (long)block;
		// Cleared here so each test counts from zero; the second Held call in the Jo test clears
		// it again.
		destroyed = 0;
		return holder;
	}

	[Fact]
	public void JnHoldersDestroyTheObjectOnceWhenTheLastLetsGo()
	{
		long* first = Held();
		long* second = (long*)CoreHelperTests.Alloc(16), third = (long*)CoreHelperTests.Alloc(16), fourth = (long*)CoreHelperTests.Alloc(16);
		Module1.CopyJn((std.JnBase*)second, (std.JnBase*)first);
		Module1.CopyJn((std.JnBase*)third, (std.JnBase*)first);
		Assert.Equal(3, *(int*)(first[1] + 8));
		// Reset empties the holder and gives back its share; the count only reaches zero at fourth
		// below because of this: 3, then 2 here, 1 after second, 0 at fourth.
		Module1.ResetJnState((std.JnBase*)first);
		Assert.Equal(0L, first[0] | first[1]);
		// Assignment moves third's share into fourth and empties third, so destroying third below
		// changes nothing.
		Module1.AssignJn((std.JnBase*)fourth, (std.JnBase*)third);
		Assert.Equal(0L, third[0] | third[1]);
		Module1.DestroyJnStorage((std.JnBase*)second, 0u);
		Module1.DestroyJnStorage((std.JnBase*)third, 0u);
		Assert.Equal(0, destroyed);
		Module1.DestroyJnBase((std.JnBase*)fourth);
		Assert.Equal(1, destroyed);
	}

	[Fact]
	public void JoHoldersDestroyTheObjectOnceWhenTheLastLetsGo()
	{
		long* first = Held();
		long* second = (long*)CoreHelperTests.Alloc(16), third = Held();
		Module1.CopyJo((std.JoBase*)second, (std.JoBase*)first);
		// third held its own object with count 1; the assignment drops it, which destroys it, then
		// moves first's share in, so first is empty and the shared count stays 2.
		Module1.AssignJo((std.JoBase*)third, (std.JoBase*)first);
		Assert.Equal(1, destroyed);
		Assert.Equal(0L, first[0] | first[1]);
		Assert.Equal(2, *(int*)(third[1] + 8));
		Module1.DestroyJoBase((std.JoBase*)second);
		Module1.ResetJoState((std.JoBase*)first);
		Assert.Equal(1, destroyed);
		// Releasing second took the count to 1, so destroying third takes it to 0 and destroys the
		// first object.
		Module1.DestroyJoStorage((std.JoBase*)third, 0u);
		Assert.Equal(2, destroyed);
	}

	[Fact]
	public void ConstructTargetCopiesEveryByte()
	{
		byte* source = CoreHelperTests.Alloc(120), target = CoreHelperTests.Alloc(121);
		for (int i = 0; i < 120; i++)
		{
			source[i] = (byte)(i + 1);
		}
		// All 120 bytes are copied, and the 121st, allocated as zero, stays untouched.
		Module1.ConstructTarget(null, (CGETarget*)target, (CGETarget*)source);
		for (int i = 0; i < 120; i++)
		{
			Assert.Equal(i + 1, target[i]);
		}
		Assert.Equal(0, target[120]);
	}

	[Fact]
	public void OwningHoldersFreeWhatTheyHoldAndSkipNull()
	{
		// Each release first gets a zero pointer and must do nothing, then a real allocation to
		// free.
		long none = 0L;
		Module1.ReleaseSzHandle((std.sz*)&none);
		Module1.ReleaseEnvironment((std.NativeBlock8F*)&none);
		Module1.DeleteGroupHelper(null, null);
		long held = (long)CoreHelperTests.Alloc(8);
		Module1.ReleaseSzHandle((std.sz*)&held);
		held = (long)CoreHelperTests.Alloc(120);
		Module1.ReleaseEnvironment((std.NativeBlock8F*)&held);
		long* group = (long*)CoreHelperTests.Alloc(8);
		*group = 9L;
		Module1.ConstructJp((std.JpBase*)group);
		Assert.Equal(0L, *group);
		Module1.ReleaseJpGroup((std.JpBase*)group);
		*group = (long)CoreHelperTests.Alloc(64);
		Module1.ReleaseJpGroup((std.JpBase*)group);
		*group = (long)CoreHelperTests.Alloc(64);
		Assert.Equal((long)group, (long)Module1.DestroyJpStorage((std.JpBase*)group, 1u));
		byte* helper = CoreHelperTests.Alloc(64);
		Assert.Equal((long)helper, (long)Module1.DestroyGroupHelper((CLegacySVIGroupHelper*)helper, 0u));
		Module1.DestroyGroupHelper((CLegacySVIGroupHelper*)helper, 1u);
		Module1.DestroyEventForwarder((CClrEventForwarder*)CoreHelperTests.Alloc(1960), 1u);
	}

	[Fact]
	public void ExchangesHandBackTheOldPointer()
	{
		long slot = 11L, next = 22L, store;
		// Each store reads the pointer from the given slot; each exchange stores the pointed-to
		// value and returns the old one, so the values go 22 out, 11 in; 11 out, 22 in; 22 out, 11
		// in; 11 out, 22 in.
		Module1.ConstructGiStore((std.GiStore*)&store, default, (CGETargetResult**)&slot);
		Assert.Equal(11L, store);
		Module1.ConstructGiStoreTagged((std.GiStore*)&store, default, null, (CGETargetResult**)&next);
		Assert.Equal(22L, store);
		Assert.Equal(22L, (long)Module1.ExchangeTargetResult((CGETargetResult**)&store, (void**)&slot));
		Assert.Equal(11L, (long)Module1.ExchangeEnvironment((ClrEnvironment**)&store, (void**)&next));
		Assert.Equal(22L, (long)Module1.ExchangeGroupHelper((CLegacySVIGroupHelper**)&store, (CLegacySVIGroupHelper**)&slot));
		Assert.Equal(11L, (long)Module1.ExchangeProgressBase((CGEProgressBase**)&store, (void**)&next));
		Assert.Equal(22L, store);
	}
}
