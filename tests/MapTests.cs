/*
 * Tests map and tree helpers on hand-built keys and nodes. Keyed lays out a key as four words,
 * followed by its value bytes. Nodes have three links at offsets 0, 8 and 16, two flag bytes at 24
 * and 25, and their key and value from offset 32. Copies are shown to own their characters by
 * comparing data pointers. Trees are checked with an in-order walk after the source is destroyed.
 */
using Xunit;

public unsafe class MapTests
{
	/// <summary>
	/// A key { data, size, capacity, unused } with its own NUL-terminated characters, followed by
	/// valueSize bytes of value, each byte the given seed.
	/// </summary>
	internal static byte* Keyed(string key, int valueSize = 8, byte seed = 0)
	{
		byte* keyed = CoreHelperTests.Alloc(32 + valueSize);
		char* data = (char*)CoreHelperTests.Alloc(key.Length * 2 + 2);
		for (int i = 0; i < key.Length; i++)
		{
			data[i] = key[i];
		}
		*(char**)keyed = data;
		((long*)keyed)[1] = ((long*)keyed)[2] = key.Length;
		for (int i = 0; i < valueSize; i++)
		{
			keyed[32 + i] = seed;
		}
		return keyed;
	}

	private static string Key(byte* keyed) => new string(*(char**)keyed, 0, (int)((long*)keyed)[1]);

	private static void AssertOwnCopy(byte* source, byte* copy, int valueSize)
	{
		// Different data pointers show that the copy owns its characters; reading the copy up to a
		// NUL also checks that it is terminated.
		Assert.NotEqual(*(long*)source, *(long*)copy);
		Assert.Equal(Key(source), new string(*(char**)copy));
		for (int i = 32; i < 32 + valueSize; i++)
		{
			Assert.Equal(source[i], copy[i]);
		}
	}

	[Fact]
	public void KeysOrderByCharactersThenLength()
	{
		byte* abc = Keyed("abc"), abd = Keyed("abd"), ab = Keyed("ab"), other = Keyed("abc");
		Assert.True(Module1.IsLessBlNode((std.BlNode*)abc, (std.BlNode*)abd));
		Assert.False(Module1.IsLessBlNode((std.BlNode*)abd, (std.BlNode*)abc));
		// A proper prefix orders first: "ab" is less than "abc", but not the other way round.
		Assert.True(Module1.CompareBlNodes(null, (std.BlNode*)ab, (std.BlNode*)abc));
		Assert.False(Module1.CompareBlNodes(null, (std.BlNode*)abc, (std.BlNode*)ab));
		// Equal keys held in separate buffers are each not less than the other.
		Assert.False(Module1.IsLessBlNode((std.BlNode*)abc, (std.BlNode*)other));
		Assert.False(Module1.IsLessBlNode((std.BlNode*)other, (std.BlNode*)abc));
		long iterator;
		Module1.BeginBlString((std.BlNode*)abc, (std.LzString*)&iterator);
		Assert.Equal(*(long*)abc, iterator);
		Module1.DestroyOjBase((std.OjBase*)abc);
		Assert.Equal(0L, *(long*)abc | ((long*)abc)[1]);
	}

	[Fact]
	public void ValuesAndNodesHoldTheirOwnCopies()
	{
		byte* item = Keyed("item", 8, 7), bucket = Keyed("bucket", 80, 9);
		byte* fromOj = CoreHelperTests.Alloc(40), fromIt = CoreHelperTests.Alloc(40), bucketCopy = CoreHelperTests.Alloc(112);
		Module1.ConstructItFromOj(null, (std.it*)fromOj, (std.OjBase*)item);
		Module1.ConstructFqBucket(null, (std.FqBucket*)bucketCopy, (std.FqBucket*)bucket);
		AssertOwnCopy(item, fromOj, 8);
		AssertOwnCopy(bucket, bucketCopy, 80);
		// Sources are destroyed before their copies are used, so any shared storage would show up
		// in the checks that follow.
		Module1.DestroyOjBase((std.OjBase*)item);
		Module1.DestroyFqBucket(null, (std.FqBucket*)bucket);
		Module1.ConstructItFromIt(null, (std.it*)fromIt, (std.it*)fromOj);
		AssertOwnCopy(fromOj, fromIt, 8);
		long head = (long)CoreHelperTests.Alloc(72);
		byte* node = (byte*)Module1.BuildNodeWithTag((std.FzBase*)&head, (std.it*)fromIt, default, default);
		byte* mapNode = (byte*)Module1.CopyEgMapBucket((std.EgMap*)&head, (std.FqBucket*)bucketCopy, default, default);
		foreach (long* linked in new[] { (long*)node, (long*)mapNode })
		{
			// A new node's three links point at the head, and both flag bytes are zero.
			Assert.Equal(new[] { head, head, head, 0L }, new[] { linked[0], linked[1], linked[2], linked[3] & 0xFFFF });
		}
		AssertOwnCopy(fromIt, node + 32, 8);
		AssertOwnCopy(bucketCopy, mapNode + 32, 80);
		Assert.Equal((long)bucketCopy, (long)Module1.DeleteFqBucket((std.FqBucket*)bucketCopy, 1u));
		Assert.Equal("item", new string(*(char**)(node + 32)));
		Assert.Equal("bucket", new string(*(char**)(mapNode + 32)));
	}

	/// <summary>
	/// A sentinel linked to itself in all three links, with both flag bytes set; byte 25 marks
	/// where InOrder stops.
	/// </summary>
	private static byte* Head()
	{
		byte* head = CoreHelperTests.Alloc(72);
		*(byte**)head = *(byte**)(head + 8) = *(byte**)(head + 16) = head;
		head[24] = head[25] = 1;
		return head;
	}

	/// <summary>
	/// Prints the left subtree, then the key with byte 24, then the right subtree, so
	/// "(c0)(m1)(x0)" means c and x carry 0 and m carries 1.
	/// </summary>
	private static string InOrder(byte* node) => node[25] != 0 ? "" : InOrder(*(byte**)node) + "(" + Key(node + 32) + node[24] + ")" + InOrder(*(byte**)(node + 16));

	[Fact]
	public void AssignedTreesKeepShapeColorsAndSizeAfterTheSourceGoes()
	{
		long* source = stackalloc long[2];
		long* target = stackalloc long[2];
		source[0] = (long)Head();
		target[0] = (long)Head();
		byte* root = (byte*)Module1.BuildNode((std.FzBase*)source, (std.it*)Keyed("m"));
		byte* left = (byte*)Module1.BuildNode((std.FzBase*)source, (std.it*)Keyed("c"));
		byte* right = (byte*)Module1.BuildNode((std.FzBase*)source, (std.it*)Keyed("x"));
		root[24] = 1;
		*(byte**)root = left;
		*(byte**)(root + 16) = right;
		*(byte**)(left + 8) = *(byte**)(right + 8) = root;
		// The head's three links hold left, root and right, and source[1] holds the size 3.
		byte* head = (byte*)source[0];
		*(byte**)head = left;
		*(byte**)(head + 8) = root;
		*(byte**)(head + 16) = right;
		source[1] = 3L;
		// The target starts non-empty, with "gone" as its root and size 1, so the assignment has
		// content to replace.
		Module1.BuildNode((std.FzBase*)target, (std.it*)Keyed("old"));
		*(long*)(target[0] + 8) = (long)Module1.BuildNode((std.FzBase*)target, (std.it*)Keyed("gone"));
		target[1] = 1L;
		Module1.AssignEkBase((std.EkBase*)target, (std.EkBase*)source);
		// Self-assignment must leave the copied tree unchanged.
		Module1.AssignEkBase((std.EkBase*)target, (std.EkBase*)target);
		Module1.DestroyEkBase((std.EkBase*)source);
		// Read after the source is destroyed: the copy keeps shape, colors and size, its root's
		// parent is the target head, the left child's parent is the root, and the head's first and
		// third links match the copy's children.
		byte* copy = *(byte**)(target[0] + 8);
		Assert.Equal("(c0)(m1)(x0)", InOrder(copy));
		Assert.Equal(3L, target[1]);
		Assert.Equal(target[0], *(long*)(copy + 8));
		Assert.Equal((long)copy, *(long*)(*(byte**)copy + 8));
		Assert.Equal(*(long*)copy, *(long*)target[0]);
		Assert.Equal(*(long*)(copy + 16), *(long*)(target[0] + 16));
		Module1.TidyFzBase((std.FzBase*)target);
		long* storage = stackalloc long[2];
		storage[0] = storage[1] = 5L;
		// Both constructors zero the two words, overwriting the fives.
		Module1.ConstructHgStorage((std.HgStorage*)storage, default);
		Assert.Equal(0L, storage[0] | storage[1]);
		storage[0] = storage[1] = 5L;
		Module1.ConstructHaBase((std.HaBase*)storage, default);
		Assert.Equal(0L, storage[0] | storage[1]);
		long pair;
		Module1.ConstructIjPair((std.IjPair*)&pair, (std.BlNode*)copy);
		Assert.Equal((long)copy, (long)Module1.GetIjPairFirst((std.IjPair*)&pair));
	}
}
