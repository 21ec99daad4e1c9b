// Stand-in for the C++ standard library instantiations that the helpers (Module1, in src/)
// call (namespace std): forwards and views, growable buffers, wide strings, ordered-map nodes
// and counted holders. Native memory comes from @new and goes back through delete
// (stubs/CRuntime.cs).
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	// Plain forwards and views: the argument comes back, or the same address as the wanted type.
	internal unsafe static std.BlNode* ForwardBlNode(std.BlNode* value)
	{
		std.BlNode* result = value;
		return result;
	}

	internal unsafe static std.BuString* ForwardBu(std.BuString* value)
	{
		std.BuString* result = value;
		return result;
	}

	internal unsafe static char* ForwardCharPtr(char* value)
	{
		char* result = value;
		return result;
	}

	internal unsafe static std.NativeBlock24H* ForwardDv(std.NativeBlock24H* value)
	{
		std.NativeBlock24H* result = value;
		return result;
	}

	internal unsafe static std.EkBase* ForwardEk(std.EkBase* value)
	{
		std.EkBase* result = value;
		return result;
	}

	internal unsafe static std.IaBase* ForwardIa(std.IaBase* value)
	{
		std.IaBase* result = value;
		return result;
	}

	internal unsafe static int* ForwardInt(int* value)
	{
		int* result = value;
		return result;
	}

	internal unsafe static std.PsBase* ForwardPs(std.PsBase* value)
	{
		std.PsBase* result = value;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CAzElRangePair* ForwardRangePairArg(ClrInterfaceCPP.CAzElRangePair* value)
	{
		ClrInterfaceCPP.CAzElRangePair* result = value;
		return result;
	}

	internal unsafe static void* HuPtrPtrToVoid(std.hu** _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.ClrFocusType* PassClrFocusTypePtr(ClrInterfaceCPP.ClrFocusType* value)
	{
		ClrInterfaceCPP.ClrFocusType* result = value;
		return result;
	}

	internal unsafe static std.OjBase* PassOjPtr(std.OjBase* value)
	{
		std.OjBase* result = value;
		return result;
	}

	internal unsafe static std.OyIterator* ToOyIterator(std.OzBase* self)
	{
		std.OyIterator* result = (std.OyIterator*)self;
		return result;
	}

	internal unsafe static std.GkIterator* ToGkIterator(std.GzBase* self)
	{
		std.GkIterator* result = (std.GkIterator*)self;
		return result;
	}

	internal unsafe static std.GuTraits* ViewAsGuFromDv(std.NativeBlock24H* self)
	{
		std.GuTraits* result = (std.GuTraits*)self;
		return result;
	}

	internal unsafe static std.GnInfo* GetGnInfo(std.NativeBlock24L* self)
	{
		std.GnInfo* result = (std.GnInfo*)self;
		return result;
	}

	internal unsafe static std.hu** ToNodeBase(std.FzBase* self)
	{
		std.hu** result = (std.hu**)self;
		return result;
	}

	internal unsafe static std.gx* ToPairBase(std.FzBase* self)
	{
		std.gx* result = (std.gx*)self;
		return result;
	}

	internal unsafe static std.GaElement** GetEgMapHead(std.EgMap* self)
	{
		std.GaElement** result = (std.GaElement**)self;
		return result;
	}

	internal unsafe static std.GpAllocator* GetEgMapAllocator(std.EgMap* self)
	{
		std.GpAllocator* result = (std.GpAllocator*)self;
		return result;
	}

	// A non-debugging container keeps no iterator registry: adopting and checking do nothing.
	internal unsafe static void AdoptIterator(std._Iterator_base0* self, void* _Parent)
	{
	}

	internal unsafe static void AssignOp(std.OpIterator* self, std.OpIterator* _Right)
	{
	}

	internal unsafe static void AssignOq(std.OqIterator* self, std.OqIterator* _Right)
	{
	}

	/// <summary>
	/// Writes 0 into the holder's 8-byte slot, so it starts empty.
	/// </summary>
	internal unsafe static std.tf* ZeroInitInt64Holder(std.tf* self, std._Zero_then_variadic_args_t tag)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Capacity of the double buffer: (end - first) / 8.
	/// </summary>
	internal unsafe static ulong GetCapacityL(std.NativeBlock24L* self)
	{
		ulong result = (ulong)(((long*)self)[2] - *(long*)self) / 8uL;
		return result;
	}

	/// <summary>
	/// Capacity of the scan buffer: (end - first) / 64.
	/// </summary>
	internal unsafe static ulong GetCapacityH(std.NativeBlock24H* self)
	{
		ulong result = (ulong)(((long*)self)[2] - *(long*)self) / 64uL;
		return result;
	}

	internal unsafe static ulong GetMaxSizeL(std.NativeBlock24L* self)
	{
		ulong result = GnMaxSize(GetGnInfo(self));
		return result;
	}

	internal unsafe static ulong GetMaxSizeH(std.NativeBlock24H* self)
	{
		ulong result = GuMaxSize(ViewAsGuFromDv(self));
		return result;
	}

	/// <summary>
	/// An array length too long for 64 bits: throws, so no wrapped byte count is ever returned.
	/// </summary>
	internal static void ThrowArrayTooLong()
	{
		throw new OverflowException("The array length is too long.");
	}

	/// <summary>
	/// Base exception teardown: { vtable slot, message pointer, bool owns-message }; the message is
	/// freed only when the exception owns it.
	/// </summary>
	internal unsafe static void DestroyException(std.exception* self)
	{
		if (*((byte*)self + 16) != 0)
		{
			delete(*(void**)((byte*)self + 8), 0uL);
		}
	}

	/// <summary>
	/// The growth rule of CalculateGrowthL for the int and range-pair buffers, whose maximum is the
	/// 64-bit maximum over the element size.
	/// </summary>
	internal unsafe static ulong CalculateGrowthSized(long* block, ulong _Newsize, ulong elementSize)
	{
		ulong oldCapacity = (ulong)(block[2] - block[0]) / elementSize;
		ulong maxSize = ulong.MaxValue / elementSize;
		ulong result = ((oldCapacity > maxSize - oldCapacity / 2uL) ? maxSize : Math.Max(oldCapacity + oldCapacity / 2uL, _Newsize));
		return result;
	}

	internal unsafe static ulong CountElements(long* block, ulong elementSize)
	{
		ulong result = (ulong)(block[1] - block[0]) / elementSize;
		return result;
	}

	/// <summary>
	/// Places one element of elementSize bytes at last. A full buffer first moves to a new block of
	/// newCapacity elements; the old block is freed only after the value is placed, because the
	/// value may lie in it.
	/// </summary>
	internal unsafe static void AppendElement(long* block, void* value, ulong elementSize, ulong newCapacity)
	{
		byte* slot = (byte*)block[1];
		void* oldBlock = null;
		if (block[1] == block[2])
		{
			ulong bytes = CountElements(block, elementSize) * elementSize;
			byte* storage = (byte*)@new(newCapacity * elementSize);
			oldBlock = (void*)block[0];
			CopyBytes((byte*)block[0], (byte*)block[1], storage);
			block[0] = (long)storage;
			block[2] = (long)(storage + newCapacity * elementSize);
			slot = storage + bytes;
		}
		Buffer.MemoryCopy(value, slot, elementSize, elementSize);
		block[1] = (long)(slot + elementSize);
		if (oldBlock != null)
		{
			delete(oldBlock, 0uL);
		}
	}

	/// <summary>
	/// Copies the bytes [first, last) to dest and returns the end of the written range.
	/// </summary>
	internal unsafe static byte* CopyBytes(byte* first, byte* last, byte* dest)
	{
		Buffer.MemoryCopy(first, dest, last - first, last - first);
		byte* result = dest + (last - first);
		return result;
	}

	/// <summary>
	/// Frees the storage and empties the buffer.
	/// </summary>
	internal unsafe static void TidyBlock(long* block)
	{
		if (block[0] != 0L)
		{
			delete((void*)block[0], 0uL);
		}
		ClearIaBase((std.IaBase*)block);
	}

	internal unsafe static void EmplaceBackDouble(std.NativeBlock24L* self, double* _Val)
	{
		AppendElement((long*)self, _Val, 8uL, CalculateGrowthL(self, CountElements((long*)self, 8uL) + 1));
	}

	internal unsafe static void EmplaceBackScanMeasurement(std.NativeBlock24H* self, ClrInterfaceCPP.CScanMeasurement* _Val)
	{
		AppendElement((long*)self, _Val, 64uL, CalculateGrowthH(self, CountElements((long*)self, 64uL) + 1));
	}

	internal unsafe static void PushBackScanMeasurement(std.NativeBlock24H* self, ClrInterfaceCPP.CScanMeasurement* _Val)
	{
		EmplaceBackScanMeasurement(self, _Val);
	}

	internal unsafe static void EmplaceBackInt(std.NativeBlock24M* self, int* _Val)
	{
		AppendElement((long*)self, _Val, 4uL, CalculateGrowthSized((long*)self, CountElements((long*)self, 4uL) + 1, 4uL));
	}

	internal unsafe static void EmplaceBackRangePair(std.NativeBlock24B* self, ClrInterfaceCPP.CAzElRangePair* _Val)
	{
		AppendElement((long*)self, _Val, 48uL, CalculateGrowthSized((long*)self, CountElements((long*)self, 48uL) + 1, 48uL));
	}

	internal unsafe static double* CopyDoubles(double* _First, double* _Last, double* _Dest, std.GnInfo* allocator)
	{
		double* result = (double*)CopyBytes((byte*)_First, (byte*)_Last, (byte*)_Dest);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CScanMeasurement* CopyScanMeasurements(ClrInterfaceCPP.CScanMeasurement* _First, ClrInterfaceCPP.CScanMeasurement* _Last, ClrInterfaceCPP.CScanMeasurement* _Dest, std.GuTraits* allocator)
	{
		ClrInterfaceCPP.CScanMeasurement* result = (ClrInterfaceCPP.CScanMeasurement*)CopyBytes((byte*)_First, (byte*)_Last, (byte*)_Dest);
		return result;
	}

	/// <summary>
	/// Builds self as a copy of other in storage of its own, exactly as large as other's elements.
	/// </summary>
	internal unsafe static std.NativeBlock24H* CopyNativeBlock24H(std.NativeBlock24H* self, std.NativeBlock24H* other)
	{
		long* block = (long*)self;
		long* source = (long*)other;
		ClearIaBase((std.IaBase*)self);
		if (source[1] != source[0])
		{
			byte* storage = (byte*)@new((ulong)(source[1] - source[0]));
			block[0] = (long)storage;
			block[1] = (long)CopyBytes((byte*)source[0], (byte*)source[1], storage);
			block[2] = block[1];
		}
		return self;
	}

	/// <summary>
	/// Makes self equal to other; assigning a buffer to itself changes nothing.
	/// </summary>
	internal unsafe static std.NativeBlock24H* AssignNativeBlock24H(std.NativeBlock24H* self, std.NativeBlock24H* other)
	{
		if (self != other)
		{
			FreeNativeBlock24H(self);
			CopyNativeBlock24H(self, other);
		}
		return self;
	}

	// Teardown of the buffers: the storage is freed and the buffer left empty.
	internal unsafe static void FreeNativeBlock24H(std.NativeBlock24H* self)
	{
		TidyBlock((long*)self);
	}

	internal unsafe static void FreeNativeBlock24M(std.NativeBlock24M* self)
	{
		TidyBlock((long*)self);
	}

	internal unsafe static void FreeNativeBlock24B(std.NativeBlock24B* self)
	{
		TidyBlock((long*)self);
	}

	internal unsafe static void FreeNativeBlock24F(std.NativeBlock24F* self)
	{
		TidyBlock((long*)self);
	}

	/// <summary>
	/// Empties a buffer: first, last and end all null.
	/// </summary>
	internal unsafe static void ClearIaBase(std.IaBase* self)
	{
		long* block = (long*)self;
		block[0] = 0L;
		block[1] = 0L;
		block[2] = 0L;
	}

	internal unsafe static void StoreOsBase(std.OsBase* self, long value)
	{
		*(long*)self = value;
	}

	/// <summary>
	/// Frees the owned pointer when it is not null.
	/// </summary>
	internal unsafe static void FreeOsBase(std.OsBase* self)
	{
		if (*(long*)self != 0L)
		{
			delete(*(void**)self, 0uL);
		}
	}

	internal unsafe static char* GetBuStringData(std.BuString* self)
	{
		char* result = *(char**)self;
		return result;
	}

	/// <summary>
	/// Compares two keys { data, size, capacity }: the characters over the shorter length, then the
	/// shorter key first. Only the sign counts.
	/// </summary>
	internal unsafe static int CompareBlNodeKeys(std.BlNode* _Left, std.BlNode* _Right)
	{
		ulong leftSize = ((ulong*)_Left)[1];
		ulong rightSize = ((ulong*)_Right)[1];
		int result = CompareChars(*(char**)_Left, *(char**)_Right, Math.Min(leftSize, rightSize));
		if (result == 0)
		{
			result = leftSize.CompareTo(rightSize);
		}
		return result;
	}

	/// <summary>
	/// Frees the key's characters and leaves it empty, as a buffer's teardown does.
	/// </summary>
	internal unsafe static void FreeBlNodeKey(std.BlNode* self)
	{
		TidyBlock((long*)self);
	}

	/// <summary>
	/// Builds self as its own copy of the keyed value other: the key's characters in a block of
	/// their own, NUL-terminated, then valueSize bytes of value at offset 32.
	/// </summary>
	internal unsafe static void* CopyKeyedValue(void* self, void* other, long valueSize)
	{
		ulong size = ((ulong*)other)[1];
		char* data = (char*)@new((size + 1) * 2uL);
		CopyBytes(*(byte**)other, *(byte**)other + size * 2uL, (byte*)data);
		data[size] = '\0';
		*(char**)self = data;
		((ulong*)self)[1] = size;
		((ulong*)self)[2] = size;
		Buffer.MemoryCopy((byte*)other + 32, (byte*)self + 32, valueSize, valueSize);
		return self;
	}

	internal unsafe static std.it* CopyItFromIt(std.it* self, std.it* other)
	{
		std.it* result = (std.it*)CopyKeyedValue(self, other, 8L);
		return result;
	}

	internal unsafe static std.it* CopyItFromOj(std.it* self, std.OjBase* other)
	{
		std.it* result = (std.it*)CopyKeyedValue(self, other, 8L);
		return result;
	}

	internal unsafe static std.FqBucket* CopyFqBucket(std.FqBucket* self, std.FqBucket* other)
	{
		std.FqBucket* result = (std.FqBucket*)CopyKeyedValue(self, other, 80L);
		return result;
	}

	internal unsafe static void FreeFqBucketKey(std.FqBucket* self)
	{
		FreeBlNodeKey((std.BlNode*)self);
	}

	/// <summary>
	/// A new tree node { left, parent, right, color, isnil, value at 32 } of size bytes, linked to
	/// the head on all three sides, red and not nil; the caller builds the value.
	/// </summary>
	internal unsafe static byte* NewTreeNode(ulong size, long head)
	{
		byte* node = (byte*)@new(size);
		*(long*)node = head;
		*(long*)(node + 8) = head;
		*(long*)(node + 16) = head;
		node[24] = 0;
		node[25] = 0;
		byte* result = node;
		return result;
	}

	/// <summary>
	/// A new map node under head, its value built from _Val.
	/// </summary>
	internal unsafe static std.GaElement* NewGaElementNode(std.GpAllocator* allocator, long head, std.FqBucket* _Val)
	{
		byte* node = NewTreeNode(GetElementByteSize(1uL), head);
		ConstructFqBucket(allocator, (std.FqBucket*)(node + 32), _Val);
		std.GaElement* result = (std.GaElement*)node;
		return result;
	}

	/// <summary>
	/// A new map node under head, its value built from _Val.
	/// </summary>
	internal unsafe static std.hu* NewHuNode(std.gx* allocator, long head, std.it* _Val)
	{
		byte* node = NewTreeNode(72uL, head);
		ConstructItFromIt(allocator, (std.it*)(node + 32), _Val);
		std.hu* result = (std.hu*)node;
		return result;
	}

	/// <summary>
	/// Tears down the value of every node below node and frees the nodes; the head (isnil set)
	/// ends each branch.
	/// </summary>
	internal unsafe static void EraseTree(byte* node)
	{
		while (node[25] == 0)
		{
			EraseTree(*(byte**)(node + 16));
			byte* left = *(byte**)node;
			FreeBlNodeKey((std.BlNode*)(node + 32));
			delete(node, 72uL);
			node = left;
		}
	}

	/// <summary>
	/// Frees every node of the tree whose head slot is given, then the head.
	/// </summary>
	internal unsafe static void FreeTree(std.hu** _Head, std.gx* allocator)
	{
		byte* head = (byte*)*_Head;
		EraseTree(*(byte**)(head + 8));
		delete(head, 72uL);
	}

	/// <summary>
	/// Copies the subtree at source into tree, below parent, with the same shape and colors; each
	/// node is built through BuildNodeWithTag with its own copy of the value.
	/// </summary>
	internal unsafe static byte* CopyTree(std.FzBase* tree, byte* source, byte* parent)
	{
		byte* node = (byte*)BuildNodeWithTag(tree, (std.it*)(source + 32), default(std.FzBase._Copy_tag), default(std.TargetCopyTag));
		node[24] = source[24];
		*(byte**)(node + 8) = parent;
		if ((*(byte**)source)[25] == 0)
		{
			*(byte**)node = CopyTree(tree, *(byte**)source, node);
		}
		if ((*(byte**)(source + 16))[25] == 0)
		{
			*(byte**)(node + 16) = CopyTree(tree, *(byte**)(source + 16), node);
		}
		return node;
	}

	/// <summary>
	/// Makes the tree { head, size } self equal to right: unless it is the same tree, self's nodes
	/// go and right's are copied; the head's root, smallest and largest links and the size follow.
	/// </summary>
	internal unsafe static std.FzBase* AssignFzBase(std.FzBase* self, std.FzBase* _Right)
	{
		if (self != _Right)
		{
			byte* head = *(byte**)self;
			byte* rightRoot = *(byte**)(*(byte**)_Right + 8);
			EraseTree(*(byte**)(head + 8));
			byte* root = ((rightRoot[25] == 0) ? CopyTree(self, rightRoot, head) : head);
			byte* smallest = root;
			byte* largest = root;
			while (root[25] == 0 && (*(byte**)smallest)[25] == 0)
			{
				smallest = *(byte**)smallest;
			}
			while (root[25] == 0 && (*(byte**)(largest + 16))[25] == 0)
			{
				largest = *(byte**)(largest + 16);
			}
			*(byte**)head = smallest;
			*(byte**)(head + 8) = root;
			*(byte**)(head + 16) = largest;
			((long*)self)[1] = ((long*)_Right)[1];
		}
		return self;
	}

	// An empty tree without a head node yet: head and size are 0.
	internal unsafe static void ConstructGbBase(std.GbBase* self)
	{
		*(long*)self = 0L;
		((long*)self)[1] = 0L;
	}

	internal unsafe static void ConstructGlBase(std.GlBase* self)
	{
		ConstructGbBase((std.GbBase*)self);
	}

	/// <summary>
	/// Lets go of one count of the holder { object, count block }. The block is { function pointer
	/// that destroys the object, int use count at 8 }; the last count destroys the object, then the
	/// block is torn down and freed. An empty holder holds no count.
	/// </summary>
	internal unsafe static void ReleaseCount(long* holder)
	{
		byte* block = (byte*)holder[1];
		if (block != null && Interlocked.Decrement(ref *(int*)(block + 8)) == 0)
		{
			((delegate*<void*, void>)(*(void**)block))((void*)holder[0]);
			DestroyRefCountBase((std._Ref_count_base*)block);
			delete(block, 16uL);
		}
	}

	/// <summary>
	/// Empties the holder after letting go of its count.
	/// </summary>
	internal unsafe static void ResetCount(long* holder)
	{
		ReleaseCount(holder);
		holder[0] = 0L;
		holder[1] = 0L;
	}

	/// <summary>
	/// self takes over other's object and count; other is left empty.
	/// </summary>
	internal unsafe static void TakeOverCount(long* self, long* other)
	{
		self[0] = other[0];
		self[1] = other[1];
		other[0] = 0L;
		other[1] = 0L;
	}

	/// <summary>
	/// self shares other's object, with one count more.
	/// </summary>
	internal unsafe static void ShareCount(long* self, long* other)
	{
		self[0] = other[0];
		self[1] = other[1];
		if (self[1] != 0L)
		{
			Interlocked.Increment(ref *(int*)(self[1] + 8));
		}
	}

	// The two counted holders, JnBase/ox and JoBase/ow, share one layout.
	internal unsafe static void ResetOx(std.ox* self)
	{
		ResetCount((long*)self);
	}

	internal unsafe static void ResetOw(std.ow* self)
	{
		ResetCount((long*)self);
	}

	internal unsafe static void TakeOverOx(std.ox* self, std.JnBase* _Other)
	{
		TakeOverCount((long*)self, (long*)_Other);
	}

	internal unsafe static void TakeOverOw(std.ow* self, std.JoBase* _Other)
	{
		TakeOverCount((long*)self, (long*)_Other);
	}

	internal unsafe static void ShareOx(std.ox* self, std.ox* _Other)
	{
		ShareCount((long*)self, (long*)_Other);
	}

	internal unsafe static void ShareOw(std.ow* self, std.ow* _Other)
	{
		ShareCount((long*)self, (long*)_Other);
	}

	internal unsafe static void ReleaseJnBase(std.JnBase* self)
	{
		ReleaseCount((long*)self);
	}

	internal unsafe static void ReleaseJoBase(std.JoBase* self)
	{
		ReleaseCount((long*)self);
	}

	internal unsafe static void ReleaseOx(std.ox* self)
	{
		ReleaseCount((long*)self);
	}

	internal unsafe static void ReleaseOw(std.ow* self)
	{
		ReleaseCount((long*)self);
	}
}
