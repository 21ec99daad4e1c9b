/*
 * These are low-level helpers for native containers, iterators and objects, all reached through
 * raw pointers passed in by callers; none of them keeps state of its own. Most are pass-through
 * helpers that return their pointer argument unchanged. Construction goes through @new, which
 * hands back the address it was given, so objects are built in memory the caller already owns.
 * Sizes come from fixed strides: 16 bytes per proxy, 144 per element, 112 per bucket, and 4, 24,
 * 48 or 136 bytes per step in the iterator and indexing helpers. A few conversions sit alongside:
 * capability flags, native strings and a tolerance-based double comparison.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The allocator part is set up before ConstructGbBase runs on the base part.
	/// </summary>
	internal unsafe static std.HgStorage* ConstructHgStorage(std.HgStorage* self, std._Zero_then_variadic_args_t tag)
	{
		// Both calls receive the same address, so the allocator part and the base part both start
		// at the beginning of self.
		ConstructGpAllocator((std.GpAllocator*)self);
		ConstructGbBase((std.GbBase*)self);
		return self;
	}

	/// <summary>
	/// Copies the 8-byte pointer held in the slot at _Val2 into the first 8 bytes of self, so the
	/// store ends up holding the same result pointer as the caller's slot; the tag only selects
	/// this overload.
	/// </summary>
	internal unsafe static std.GiStore* ConstructGiStore(std.GiStore* self, std._Zero_then_variadic_args_t tag, ClrInterfaceCPP.CGETargetResult** _Val2)
	{
		*(long*)self = *(long*)ForwardTargetResult(_Val2);
		return self;
	}

	internal unsafe static std.GjTag* ForwardGjTag(std.GjTag* value)
	{
		// Returns its argument unchanged; like the other Forward, Pass, Relay and Move helpers
		// here, it only carries a pointer through a call, and the object behind it is neither read
		// nor copied.
		std.GjTag* result = value;
		return result;
	}

	internal unsafe static std.GiStore* ConstructGiStoreTagged(std.GiStore* self, std._One_then_variadic_args_t tag, std.GjTag* _Val1, ClrInterfaceCPP.CGETargetResult** _Val2)
	{
		// The returned tag pointer is discarded, so, as in ConstructGiStore, only the result
		// pointer from _Val2 is written into self.
		ForwardGjTag(_Val1);
		*(long*)self = *(long*)PassTargetResult(_Val2);
		return self;
	}

	internal unsafe static void* BlNodeAddress(std.BlNode* _It)
	{
		// The Address helpers cast a typed pointer to void* without changing its value, which
		// gives @new a raw address to construct at.
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.GhHelper* ForwardGhHelper(std.GhHelper* value)
	{
		std.GhHelper* result = value;
		return result;
	}

	internal unsafe static std.BlNode** ForwardBlNodeLink(std.BlNode** _Pnext)
	{
		std.BlNode** result = _Pnext;
		return result;
	}

	internal unsafe static void DeallocateProxy(std.GdAllocator* allocator, std._Container_proxy* _Ptr)
	{
		// Frees exactly one proxy by passing a count of 1, which DeallocateProxies turns into 16
		// bytes.
		DeallocateProxies(allocator, _Ptr, 1uL);
	}

	internal unsafe static double* UnfancyDouble(double** _Pdata)
	{
		// Reads through the pointer-to-pointer and returns the stored pointer; the double it
		// points to is not read.
		double* result = *_Pdata;
		return result;
	}

	internal unsafe static void* TargetAddress(ClrInterfaceCPP.CGETarget* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.GoNode* ForwardGoNode(std.GoNode* value)
	{
		std.GoNode* result = value;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CGETarget** ForwardTargetLink(ClrInterfaceCPP.CGETarget** _Pnext)
	{
		ClrInterfaceCPP.CGETarget** result = _Pnext;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CGETarget* UnfancyTarget(ClrInterfaceCPP.CGETarget** _Pdata)
	{
		ClrInterfaceCPP.CGETarget* result = *_Pdata;
		return result;
	}

	internal unsafe static std.IjPair* ConstructIjPair(std.IjPair* self, std.BlNode* _Other0)
	{
		InitIjPair(self, ForwardBlNode(_Other0));
		std.IjPair* result = self;
		return result;
	}

	internal unsafe static std.BjBase* ForwardBjBase(std.BjBase* value)
	{
		std.BjBase* result = value;
		return result;
	}

	internal unsafe static std.GpAllocator* ForwardGpAllocator(std.GpAllocator* value)
	{
		std.GpAllocator* result = value;
		return result;
	}

	internal unsafe static std.GaElement* ExchangeGaElement(std.GaElement** _Val, std.GaElement** _New_val)
	{
		std.GaElement* result;
		// The old pointer is saved before the overwrite; swapping the two steps would return the
		// new value instead of the previous one.
		std.GaElement* previous = *_Val;
		*(long*)_Val = *(long*)_New_val;
		result = previous;
		return result;
	}

	internal unsafe static void* FlIteratorAddress(std.FlIterator* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.GrBase* ForwardGrBase(std.GrBase* value)
	{
		std.GrBase* result = value;
		return result;
	}

	internal unsafe static std.FlIterator* UnfancyFlIterator(std.FlIterator** _Pdata)
	{
		std.FlIterator* result = *_Pdata;
		return result;
	}

	internal unsafe static void* FoIteratorAddress(std.FoIterator* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.GsBase* ForwardGsBase(std.GsBase* value)
	{
		std.GsBase* result = value;
		return result;
	}

	internal unsafe static std.FoIterator* UnfancyFoIterator(std.FoIterator** _Pdata)
	{
		std.FoIterator* result = *_Pdata;
		return result;
	}

	internal unsafe static std.GuTraits* ForwardGuTraits(std.GuTraits* value)
	{
		std.GuTraits* result = value;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CScanMeasurement* ForwardScanMeasurement(ClrInterfaceCPP.CScanMeasurement* value)
	{
		ClrInterfaceCPP.CScanMeasurement* result = value;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CScanMeasurement* UnfancyScanMeasurement(ClrInterfaceCPP.CScanMeasurement** _Pdata)
	{
		ClrInterfaceCPP.CScanMeasurement* result = *_Pdata;
		return result;
	}

	internal unsafe static std.BxBase* ForwardBxBase(std.BxBase* value)
	{
		std.BxBase* result = value;
		return result;
	}

	internal unsafe static std._Container_proxy* ForwardProxy(std._Container_proxy* _Val)
	{
		std._Container_proxy* result = _Val;
		return result;
	}

	internal unsafe static void* ProxyAddress(std._Container_proxy* _Proxy_ptr)
	{
		void* result = (void*)_Proxy_ptr;
		return result;
	}

	internal unsafe static std._Container_base12** ForwardContainerBase(std._Container_base12** value)
	{
		std._Container_base12** result = value;
		return result;
	}

	internal unsafe static std.GqComparer* ForwardGqComparer(std.GqComparer* value)
	{
		std.GqComparer* result = value;
		return result;
	}

	internal unsafe static std._One_then_variadic_args_t* ForwardOneArgsTag(std._One_then_variadic_args_t* value)
	{
		std._One_then_variadic_args_t* result = value;
		return result;
	}

	internal unsafe static std.GqComparer* PassGqComparer(std.GqComparer* value)
	{
		std.GqComparer* result = value;
		return result;
	}

	internal unsafe static std._Zero_then_variadic_args_t* ForwardZeroArgsTag(std._Zero_then_variadic_args_t* value)
	{
		std._Zero_then_variadic_args_t* result = value;
		return result;
	}

	internal unsafe static void VerifyFlRange(std.FlIterator** first, std.FlIterator** last)
	{
	}

	internal unsafe static std.GrBase* PassGrBase(std.GrBase* value)
	{
		std.GrBase* result = value;
		return result;
	}

	internal unsafe static void VerifyFoRange(std.FoIterator** first, std.FoIterator** last)
	{
	}

	internal unsafe static std.GsBase* PassGsBase(std.GsBase* value)
	{
		std.GsBase* result = value;
		return result;
	}

	internal unsafe static char** ForwardCharPtrPtr(char** _Val)
	{
		char** result = _Val;
		return result;
	}

	internal unsafe static void* CharPtrAddress(char** _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static char** PassCharPtrPtr(char** value)
	{
		char** result = value;
		return result;
	}

	internal unsafe static void ConstructGaElementPtr(std.GaElement** _Obj, std.GaElement** source)
	{
		*(long*)@new(8uL, GaElementPtrAddress(AddressOfGaElementPtr(_Obj))) = *(long*)PassGaElementPtr(source);
	}

	internal unsafe static ulong* ForwardULong(ulong* value)
	{
		ulong* result = value;
		return result;
	}

	internal unsafe static std.BzBase* ForwardBzBase(std.BzBase* value)
	{
		std.BzBase* result = value;
		return result;
	}

	internal unsafe static void DestroyGaElementPtr(std.GaElement** _Obj)
	{
	}

	internal unsafe static std.FqBucket* ForwardFqBucket(std.FqBucket* _Val)
	{
		std.FqBucket* result = _Val;
		return result;
	}

	internal unsafe static void DestroyFqBucket(std.GpAllocator* allocator, std.FqBucket* _Ptr)
	{
		// The allocator argument is not read, and flags of 0 tell DeleteFqBucket to keep the
		// 112-byte block.
		DeleteFqBucket(_Ptr, 0u);
	}

	internal unsafe static std.GaElement* ExchangeGaElementVoid(std.GaElement** _Val, void** _New_val)
	{
		std.GaElement* result;
		// Same exchange as ExchangeGaElement, except the new value comes from a void** slot and
		// its 8 bytes are copied as they are.
		std.GaElement* previous = *_Val;
		*(long*)_Val = *(long*)_New_val;
		result = previous;
		return result;
	}

	internal unsafe static std.BlNode* UnfancyBlNode(std.BlNode** _It)
	{
		std.BlNode* result = *_It;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CGETargetResult* ExchangeTargetResult(ClrInterfaceCPP.CGETargetResult** _Val, void** _New_val)
	{
		ClrInterfaceCPP.CGETargetResult* result;
		// Same read-then-overwrite order as the other exchange helpers, applied to a target-result
		// slot.
		ClrInterfaceCPP.CGETargetResult* previous = *_Val;
		*(long*)_Val = *(long*)_New_val;
		result = previous;
		return result;
	}

	/// <summary>
	/// The base part is set up before ConstructGlBase runs.
	/// </summary>
	internal unsafe static std.HaBase* ConstructHaBase(std.HaBase* self, std._Zero_then_variadic_args_t tag)
	{
		ConstructGmBase((std.GmBase*)self);
		ConstructGlBase((std.GlBase*)self);
		return self;
	}

	/// <summary>
	/// Converts an element count to a byte count at 144 bytes per element. The limit is the largest
	/// count whose product still fits in 64 bits: 128102389400760775 × 144 = 18446744073709551600,
	/// just under 2^64 − 1. A larger count is passed to ThrowArrayTooLong before the multiply, so the product
	/// cannot wrap.
	/// </summary>
	internal static ulong GetElementByteSize(ulong _Count)
	{
		ulong result;
		if (_Count > 128102389400760775uL)
		{
			ThrowArrayTooLong();
		}
		result = _Count * 144uL;
		return result;
	}

	/// <summary>
	/// Always runs FreeFqBucketKey first. The 112-byte block is freed only when bit 0 of the flags is set. With
	/// flags 0, as DestroyFqBucket passes, the object is torn down but its storage is kept, so the
	/// caller still owns the storage.
	/// </summary>
	internal unsafe static void* DeleteFqBucket(std.FqBucket* self, uint _Flags)
	{
		FreeFqBucketKey(self);
		if ((_Flags & 1u) != 0u)
		{
			delete((void*)self, 112uL);
		}
		// Self is returned even when bit 0 caused the delete, so in that case the returned value
		// points to freed storage and must not be read through.
		void* result = (void*)self;
		return result;
	}

	/// <summary>
	/// Each proxy takes 16 bytes, so the size passed to DeallocateBytes is the count times 16.
	/// </summary>
	internal unsafe static void DeallocateProxies(std.GdAllocator* allocator, std._Container_proxy* _Ptr, ulong _Count)
	{
		// The count is multiplied by 16 with no overflow check; for example, 3 proxies free 48
		// bytes.
		DeallocateBytes((void*)_Ptr, _Count * 16uL);
	}

	internal unsafe static std.GmBase* ConstructGmBase(std.GmBase* self)
	{
		// Returns self without writing any bytes, so this part adds no work to the construction
		// chains that call it.
		return self;
	}

	internal unsafe static void DeallocateGaElements(std.GpAllocator* allocator, std.GaElement* _Ptr, ulong _Count)
	{
		// Uses the same 144-byte stride that GetElementByteSize guards; for example, 2 elements
		// free 288 bytes.
		DeallocateBytes((void*)_Ptr, _Count * 144uL);
	}

	internal unsafe static std.GpAllocator* ConstructGpAllocator(std.GpAllocator* self)
	{
		// Writes nothing, so the first step of ConstructHgStorage leaves the storage unchanged.
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareBlNodes(std.GqComparer* comparer, std.BlNode* _Left, std.BlNode* _Right)
	{
		// The comparer argument is not read; the ordering comes entirely from IsLessBlNode.
		bool result = IsLessBlNode(_Left, _Right);
		return result;
	}

	internal unsafe static ulong CalculateGrowthL(std.NativeBlock24L* self, ulong _Newsize)
	{
		// The new capacity grows by half the current one, is capped at maxSize, and never falls
		// below _Newsize unless the cap applies.
		ulong result = default(ulong);
		ulong oldCapacity = GetCapacityL(self);
		ulong maxSize = GetMaxSizeL(self);
		// This tests whether adding half would pass maxSize without forming the sum, so the test
		// cannot overflow; with maxSize 100 and oldCapacity 70, 70 > 100 − 35 holds and the result
		// is 100. When the cap applies, _Newsize is not consulted.
		if (oldCapacity > maxSize - oldCapacity / 2uL)
		{
			result = maxSize;
		}
		else
		{
			ulong geometric = oldCapacity + oldCapacity / 2uL;
			// With oldCapacity 10 the geometric size is 15: a _Newsize of 12 yields 15, and a
			// _Newsize of 20 yields 20.
			if (geometric < _Newsize)
			{
				result = _Newsize;
			}
			else
			{
				result = geometric;
			}
		}
		return result;
	}

	/// <summary>
	/// Same growth rule as CalculateGrowthL, applied to the other block type through GetCapacityH and GetMaxSizeH.
	/// </summary>
	internal unsafe static ulong CalculateGrowthH(std.NativeBlock24H* self, ulong _Newsize)
	{
		ulong result = default(ulong);
		ulong oldCapacity = GetCapacityH(self);
		ulong maxSize = GetMaxSizeH(self);
		if (oldCapacity > maxSize - oldCapacity / 2uL)
		{
			result = maxSize;
		}
		else
		{
			// An empty block with oldCapacity 0 gives a geometric size of 0, so the result is
			// simply _Newsize.
			ulong geometric = oldCapacity + oldCapacity / 2uL;
			if (geometric < _Newsize)
			{
				result = _Newsize;
			}
			else
			{
				result = geometric;
			}
		}
		return result;
	}

	internal unsafe static ulong GnMaxSize(std.GnInfo* info)
	{
		// Returns a fixed limit; the info argument is not read.
		ulong result = 2305843009213693951uL;
		return result;
	}

	internal unsafe static ulong GuMaxSize(std.GuTraits* traits)
	{
		// Returns a fixed limit that does not depend on traits.
		ulong result = 288230376151711743uL;
		return result;
	}

	internal unsafe static std.GaElement** ForwardGaElementPtr(std.GaElement** value)
	{
		std.GaElement** result = value;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CGETargetResult** ForwardTargetResult(ClrInterfaceCPP.CGETargetResult** value)
	{
		ClrInterfaceCPP.CGETargetResult** result = value;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CGETargetResult** PassTargetResult(ClrInterfaceCPP.CGETargetResult** value)
	{
		ClrInterfaceCPP.CGETargetResult** result = value;
		return result;
	}

	internal unsafe static double* ForwardDouble(double* value)
	{
		double* result = value;
		return result;
	}

	internal unsafe static double* DereferenceDouble(double** _Pdata)
	{
		double* result = *_Pdata;
		return result;
	}

	internal unsafe static std.BlNode* FqBucketAsBlNode(std.FqBucket* _Val)
	{
		// This reinterprets the address with no offset, so the node part must sit at offset 0 of
		// the bucket.
		std.BlNode* result = (std.BlNode*)_Val;
		return result;
	}

	internal unsafe static std.GaElement** PassGaElementPtr(std.GaElement** value)
	{
		std.GaElement** result = value;
		return result;
	}

	internal unsafe static bool* ForwardBool(bool* value)
	{
		bool* result = value;
		return result;
	}

	internal unsafe static std.IjPair* InitIjPair(std.IjPair* self, std.BlNode* _This_arg)
	{
		// A fresh exact-args tag is built and the node is handed on; ConstructIjPair, this method
		// and ConstructIjPairExact together end with the node pointer stored in the pair's first 8
		// bytes.
		std._Exact_args_t exactTag = default(std._Exact_args_t);
		ConstructIjPairExact(self, exactTag, ForwardBlNode(_This_arg));
		return self;
	}

	internal unsafe static std.piecewise_construct_t* ForwardPiecewiseTag(std.piecewise_construct_t* value)
	{
		std.piecewise_construct_t* result = value;
		return result;
	}

	internal unsafe static std.IjPair* ForwardIjPair(std.IjPair* value)
	{
		std.IjPair* result = value;
		return result;
	}

	internal unsafe static std.BjBase* PassBjBase(std.BjBase* value)
	{
		std.BjBase* result = value;
		return result;
	}

	internal unsafe static void MoveConstructGaElementPtr(std.GaElement** _Obj, std.GaElement** source)
	{
		*(long*)@new(8uL, GaElementPtrAddress(AddressOfGaElementPtr(_Obj))) = *(long*)MoveGaElementPtr(source);
	}

	internal unsafe static std.GaElement** RelayGaElementPtr(std.GaElement** value)
	{
		std.GaElement** result = value;
		return result;
	}

	internal unsafe static std.FlIterator* DereferenceFlIterator(std.FlIterator** _Pdata)
	{
		std.FlIterator* result = *_Pdata;
		return result;
	}

	internal unsafe static std.FoIterator* DereferenceFoIterator(std.FoIterator** _Pdata)
	{
		std.FoIterator* result = *_Pdata;
		return result;
	}

	internal unsafe static std.FlIterator* ForwardFlIterator(std.FlIterator* value)
	{
		std.FlIterator* result = value;
		return result;
	}

	internal unsafe static std.FoIterator* ForwardFoIterator(std.FoIterator* value)
	{
		std.FoIterator* result = value;
		return result;
	}

	internal unsafe static std.GaElement** AddressOfGaElementPtr(std.GaElement** value)
	{
		std.GaElement** result = value;
		return result;
	}

	internal unsafe static void* GaElementPtrAddress(std.GaElement** _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.GaElement* CopyEgMapBucket(std.EgMap* self, std.FqBucket* _Src, std.EgMap._Copy_tag copyTag, std.TargetCopyTag targetTag)
	{
		// Neither tag is read; the tags only select this overload before the work passes to
		// CopyEgMapNodes.
		std.GaElement* result = CopyEgMapNodes(self, _Src);
		return result;
	}

	internal unsafe static std.FlIterator* PassFlIterator(std.FlIterator* value)
	{
		std.FlIterator* result = value;
		return result;
	}

	internal unsafe static std.FoIterator* PassFoIterator(std.FoIterator* value)
	{
		std.FoIterator* result = value;
		return result;
	}

	/// <summary>
	/// Strict ordering: true only when CompareBlNodeKeys returns a negative value, so equal nodes give false both
	/// ways.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessBlNode(std.BlNode* _Left, std.BlNode* _Right)
	{
		bool result = CompareBlNodeKeys(_Left, _Right) < 0;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CGETarget* ForwardTarget(ClrInterfaceCPP.CGETarget* value)
	{
		ClrInterfaceCPP.CGETarget* result = value;
		return result;
	}

	internal unsafe static void ConstructTarget(std.GoNode* allocator, ClrInterfaceCPP.CGETarget* _Ptr, ClrInterfaceCPP.CGETarget* _Val)
	{
		// @new yields _Ptr unchanged, so CopyTarget builds the copy of _Val in place at _Ptr,
		// which needs 120 bytes of room; nothing is allocated.
		CopyTarget((ClrInterfaceCPP.CGETarget*)@new(120uL, TargetAddress(_Ptr)), ForwardTarget(_Val));
	}

	internal unsafe static std.IjPair* ConstructIjPairExact(std.IjPair* self, std._Exact_args_t tag, std.BlNode* _Other0)
	{
		std._Exact_args_t exactTag = default(std._Exact_args_t);
		// The BjBase part's constructor writes nothing, so the only data stored is the node
		// pointer that ConstructIuBase places at offset 0.
		ConstructBjBase((std.BjBase*)self, exactTag);
		ConstructIuBase((std.IuBase*)self, ForwardBlNode(_Other0));
		return self;
	}

	internal unsafe static void* FqBucketAddress(std.FqBucket* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.GaElement** MoveGaElementPtr(std.GaElement** value)
	{
		std.GaElement** result = value;
		return result;
	}

	internal unsafe static std.FlIterator* RelayFlIterator(std.FlIterator* value)
	{
		std.FlIterator* result = value;
		return result;
	}

	internal unsafe static std.FoIterator* RelayFoIterator(std.FoIterator* value)
	{
		std.FoIterator* result = value;
		return result;
	}

	internal unsafe static void* ScanMeasurementAddress(ClrInterfaceCPP.CScanMeasurement* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CScanMeasurement* PassScanMeasurement(ClrInterfaceCPP.CScanMeasurement* value)
	{
		ClrInterfaceCPP.CScanMeasurement* result = value;
		return result;
	}

	/// <summary>
	/// The copy uses the map's two parts, read by GetEgMapAllocator and GetEgMapHead, together with the source bucket.
	/// </summary>
	internal unsafe static std.GaElement* CopyEgMapNodes(std.EgMap* self, std.FqBucket* _Src)
	{
		// The head is read as a raw 8-byte value and passed on without being dereferenced any
		// further.
		return NewGaElementNode(GetEgMapAllocator(self), *(long*)GetEgMapHead(self), PassFqBucket(_Src));
	}

	internal unsafe static std.FlIterator* MoveFlIterator(std.FlIterator* value)
	{
		std.FlIterator* result = value;
		return result;
	}

	internal unsafe static std.FoIterator* MoveFoIterator(std.FoIterator* value)
	{
		std.FoIterator* result = value;
		return result;
	}

	internal unsafe static int CompareChars(char* _First1, char* _First2, ulong _Count)
	{
		// wmemcmp compares _Count characters and returns a negative, zero or positive value; a
		// _Count of 0 gives 0.
		int result = wmemcmp(_First1, _First2, _Count);
		return result;
	}

	internal unsafe static void* DoubleAddress(double* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal unsafe static std.BjBase* ConstructBjBase(std.BjBase* self, std._Exact_args_t tag)
	{
		return self;
	}

	internal unsafe static std.IuBase* ConstructIuBase(std.IuBase* self, std.BlNode* _Arg)
	{
		*(long*)self = (long)ForwardBlNode(_Arg);
		return self;
	}

	internal unsafe static std.BlNode* GetIjPairFirst(std.IjPair* _Tuple)
	{
		std.BlNode* result = (std.BlNode*)*(long*)_Tuple;
		return result;
	}

	internal unsafe static std.FqBucket* PassFqBucket(std.FqBucket* value)
	{
		std.FqBucket* result = value;
		return result;
	}

	internal unsafe static std.IjPair* PassIjPair(std.IjPair* value)
	{
		std.IjPair* result = value;
		return result;
	}

	internal unsafe static void ConstructFqBucket(std.GpAllocator* allocator, std.FqBucket* _Ptr, std.FqBucket* _Val)
	{
		// The 112 bytes placed here match the size DeleteFqBucket frees when bit 0 of its flags is
		// set.
		CopyFqBucket((std.FqBucket*)@new(112uL, FqBucketAddress(_Ptr)), PassFqBucket(_Val));
	}

	internal unsafe static void DestroyLogicError(std.logic_error* self)
	{
		// The destructor chain runs from invalid_argument through logic_error to exception, and
		// each step only forwards to its base part.
		DestroyException((std.exception*)self);
	}

	internal unsafe static void DestroyInvalidArgument(std.invalid_argument* self)
	{
		DestroyLogicError((std.logic_error*)self);
	}

	internal unsafe static string MarshalString(std.SettingCopyTag tag, char* value)
	{
		// A null input maps to null; otherwise new string(char*) copies characters up to the first
		// null character, so the native buffer need not outlive this call.
		string result = ((value == null) ? null : new string(value));
		return result;
	}

	internal unsafe static void OnConfigProgress(ClrInterfaceCPP.ClrConfigChecker* self, int percentComplete, char* msg)
	{
	}

	internal unsafe static void OnConfigMessage(ClrInterfaceCPP.ClrConfigChecker* self, char* msg)
	{
	}

	internal unsafe static ClrInterfaceCPP.ClrConfigChecker* AssignConfigChecker(ClrInterfaceCPP.ClrConfigChecker* self, ClrInterfaceCPP.ClrConfigChecker* other)
	{
		ClrInterfaceCPP.ClrConfigChecker* result = self;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.ClrConfigChecker* CopyConfigChecker(ClrInterfaceCPP.ClrConfigChecker* self, ClrInterfaceCPP.ClrConfigChecker* other)
	{
		ClrInterfaceCPP.ClrConfigChecker* result = self;
		return result;
	}

	internal unsafe static void* @new(ulong size, void* _Where, g.__clr_placement_new_t tag = default)
	{
		// Size and tag are ignored and _Where is returned as given, so every construct helper here
		// writes into memory the caller already owns.
		void* result = _Where;
		return result;
	}

	internal static double abs(double _Xx)
	{
		// fabs clears the sign bit, so abs(-2.5) gives 2.5.
		double result = fabs(_Xx);
		return result;
	}

	internal static double QuietNaN()
	{
		// The 64-bit pattern is reinterpreted as a double bit for bit, with no numeric conversion.
		double result = BitConverter.Int64BitsToDouble(9221120237041090560L);
		return result;
	}

	internal unsafe static void DestroyEkBase(std.EkBase* self)
	{
		// Tearing down the EkBase means tidying the FzBase found at the same address.
		TidyFzBase((std.FzBase*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AreDoublesEqual(double d1, double d2)
	{
		// The tolerance is absolute, not relative: 1.0 and 1.000000005 compare equal, while 1e9
		// and 1e9 + 1 do not. A NaN operand gives false because every comparison with NaN is
		// false.
		bool result = abs(d1 - d2) < 1E-08;
		return result;
	}

	[SpecialName]
	internal unsafe static std.MiVector* AssignMiVector(std.MiVector* self, std.MiVector* other)
	{
		// Each Assign and Copy pair below casts both sides to their base part at the same address,
		// delegates to it, and returns self so calls can chain.
		AssignMjBase((std.MjBase*)self, (std.MjBase*)other);
		return self;
	}

	internal unsafe static void DestroyMpBase(std.MpBase* self)
	{
		DestroyOsBase((std.OsBase*)self);
	}

	internal unsafe static std.MiVector* CopyMiVector(std.MiVector* self, std.MiVector* other)
	{
		CopyMjBase((std.MjBase*)self, (std.MjBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.MqVector* AssignMqVector(std.MqVector* self, std.MqVector* other)
	{
		AssignMrBase((std.MrBase*)self, (std.MrBase*)other);
		return self;
	}

	internal unsafe static std.MqVector* CopyMqVector(std.MqVector* self, std.MqVector* other)
	{
		CopyMrBase((std.MrBase*)self, (std.MrBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.MuVector* AssignMuVector(std.MuVector* self, std.MuVector* other)
	{
		AssignMvBase((std.MvBase*)self, (std.MvBase*)other);
		return self;
	}

	internal unsafe static std.MuVector* CopyMuVector(std.MuVector* self, std.MuVector* other)
	{
		CopyMvBase((std.MvBase*)self, (std.MvBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NaVector* AssignNaVector(std.NaVector* self, std.NaVector* other)
	{
		AssignNbBase((std.NbBase*)self, (std.NbBase*)other);
		return self;
	}

	internal unsafe static std.NaVector* CopyNaVector(std.NaVector* self, std.NaVector* other)
	{
		CopyNbBase((std.NbBase*)self, (std.NbBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NeVector* AssignNeVector(std.NeVector* self, std.NeVector* other)
	{
		AssignNfBase((std.NfBase*)self, (std.NfBase*)other);
		return self;
	}

	internal unsafe static std.NeVector* CopyNeVector(std.NeVector* self, std.NeVector* other)
	{
		CopyNfBase((std.NfBase*)self, (std.NfBase*)other);
		return self;
	}

	internal unsafe static void DestroyNhVector(std.NhVector* self)
	{
		DestroyNiBase((std.NiBase*)self);
	}

	[SpecialName]
	internal unsafe static std.NhVector* AssignNhVector(std.NhVector* self, std.NhVector* other)
	{
		AssignNiBase((std.NiBase*)self, (std.NiBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NlVector* AssignNlVector(std.NlVector* self, std.NlVector* other)
	{
		// NlVector is treated as a NativeBlock24H at the same address, and its assign, copy and
		// destroy all go through the NativeBlock24H helpers.
		AssignNativeBlock24H((std.NativeBlock24H*)self, (std.NativeBlock24H*)other);
		return self;
	}

	internal unsafe static void DestroyNjBase(std.NjBase* self)
	{
		DestroyNkBase((std.NkBase*)self);
	}

	internal unsafe static void DestroyNlVector(std.NlVector* self)
	{
		FreeNativeBlock24H((std.NativeBlock24H*)self);
	}

	internal unsafe static std.NhVector* CopyNhVector(std.NhVector* self, std.NhVector* other)
	{
		CopyNiBase((std.NiBase*)self, (std.NiBase*)other);
		return self;
	}

	internal unsafe static std.NlVector* CopyNlVector(std.NlVector* self, std.NlVector* other)
	{
		CopyNativeBlock24H((std.NativeBlock24H*)self, (std.NativeBlock24H*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NnVector* AssignNnVector(std.NnVector* self, std.NnVector* other)
	{
		AssignNoBase((std.NoBase*)self, (std.NoBase*)other);
		return self;
	}

	internal unsafe static std.NnVector* CopyNnVector(std.NnVector* self, std.NnVector* other)
	{
		CopyNoBase((std.NoBase*)self, (std.NoBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NrVector* AssignNrVector(std.NrVector* self, std.NrVector* other)
	{
		AssignNsBase((std.NsBase*)self, (std.NsBase*)other);
		return self;
	}

	internal unsafe static std.NrVector* CopyNrVector(std.NrVector* self, std.NrVector* other)
	{
		CopyNsBase((std.NsBase*)self, (std.NsBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NvVector* AssignNvVector(std.NvVector* self, std.NvVector* other)
	{
		AssignNwBase((std.NwBase*)self, (std.NwBase*)other);
		return self;
	}

	internal unsafe static std.NvVector* CopyNvVector(std.NvVector* self, std.NvVector* other)
	{
		CopyNwBase((std.NwBase*)self, (std.NwBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.NyVector* AssignNyVector(std.NyVector* self, std.NyVector* other)
	{
		AssignNzBase((std.NzBase*)self, (std.NzBase*)other);
		return self;
	}

	internal unsafe static std.NyVector* CopyNyVector(std.NyVector* self, std.NyVector* other)
	{
		CopyNzBase((std.NzBase*)self, (std.NzBase*)other);
		return self;
	}

	[SpecialName]
	internal unsafe static std.ObVector* AssignObVector(std.ObVector* self, std.ObVector* other)
	{
		AssignObBase((std.ObBase*)self, (std.ObBase*)other);
		return self;
	}

	internal unsafe static std.ObVector* CopyObVector(std.ObVector* self, std.ObVector* other)
	{
		CopyObBase((std.ObBase*)self, (std.ObBase*)other);
		return self;
	}

	internal static ClrInterfaceCPP.HardwareCapabilities ToNativeHardwareCapabilities(NikonMetrology.LR.API.HardwareCapabilities hwCS)
	{
		// The native flags are built one bit at a time, starting from 0, so an input with none of
		// the tested flags maps to 0.
		int flags = 0;
		ClrInterfaceCPP.HardwareCapabilities result;
		checked
		{
			// Each test requires every bit of the managed flag to be present, and any managed flag
			// not tested here is dropped. For example, Laser and Video together give 0x1 | 0x400 =
			// 0x401.
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.AlCScales) == NikonMetrology.LR.API.HardwareCapabilities.AlCScales)
			{
				flags |= 0x10;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.Joystick) == NikonMetrology.LR.API.HardwareCapabilities.Joystick)
			{
				flags |= 8;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.Laser) == NikonMetrology.LR.API.HardwareCapabilities.Laser)
			{
				flags |= 1;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.Probe) == NikonMetrology.LR.API.HardwareCapabilities.Probe)
			{
				flags |= 0x20;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.LinearScales) == NikonMetrology.LR.API.HardwareCapabilities.LinearScales)
			{
				flags |= 0x80;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.RotCScales) == NikonMetrology.LR.API.HardwareCapabilities.RotCScales)
			{
				flags |= 0x100;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.Terminal) == NikonMetrology.LR.API.HardwareCapabilities.Terminal)
			{
				flags |= 0x200;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.Video) == NikonMetrology.LR.API.HardwareCapabilities.Video)
			{
				flags |= 0x400;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.LREnhanced) == NikonMetrology.LR.API.HardwareCapabilities.LREnhanced)
			{
				flags |= 0x800;
			}
			if ((hwCS & NikonMetrology.LR.API.HardwareCapabilities.LRSupportsVideo) == NikonMetrology.LR.API.HardwareCapabilities.LRSupportsVideo)
			{
				flags |= 0x1000;
			}
			// The int is cast straight to the native enum, so the bit values above must match that
			// enum's own definition.
			result = (ClrInterfaceCPP.HardwareCapabilities)flags;
		}
		return result;
	}

	[SpecialName]
	internal unsafe static std.OfVector* AssignOfVector(std.OfVector* self, std.OfVector* other)
	{
		AssignOgBase((std.OgBase*)self, (std.OgBase*)other);
		return self;
	}

	internal unsafe static std.OfVector* CopyOfVector(std.OfVector* self, std.OfVector* other)
	{
		CopyOgBase((std.OgBase*)self, (std.OgBase*)other);
		return self;
	}

	internal unsafe static void ToLowerChar(ClrInterfaceCPP.LowerCaseBuffer* buffer, char* character)
	{
		*character = (char)tolower(*character);
	}

	internal unsafe static void DestroyOjBase(std.OjBase* self)
	{
		FreeBlNodeKey((std.BlNode*)self);
	}

	internal unsafe static std.OmIterator* GetOmIterator(std.NativeBlock24F* self)
	{
		std.OmIterator* result = ToOmIterator((std.OuIterator*)self);
		return result;
	}

	internal unsafe static void OrphanMcmHeaders(std.NativeBlock24F* self, ClrInterfaceCPP.CMcmHeader* first, ClrInterfaceCPP.CMcmHeader* last)
	{
	}

	internal unsafe static void TidyNativeBlock24F(std.NativeBlock24F* self)
	{
		FreeNativeBlock24F(self);
	}

	internal unsafe static void DestroyJoBase(std.JoBase* self)
	{
		ReleaseOw((std.ow*)self);
	}

	internal unsafe static void DestroyJnBase(std.JnBase* self)
	{
		ReleaseOx((std.ox*)self);
	}

	internal unsafe static ClrInterfaceCPP.CScanLine* GetScanLineAt(std.NativeBlock24G* self, ulong _Pos)
	{
		// The first 8 bytes of the block hold the data start, and each index adds 136 bytes, so
		// _Pos 2 points 272 bytes in. _Pos is not checked against the size, so callers must keep
		// it in range.
		ClrInterfaceCPP.CScanLine* result = (ClrInterfaceCPP.CScanLine*)(*(long*)((std.RmBase*)self) + (long)(_Pos * 136uL));
		return result;
	}

	internal unsafe static int* DereferenceOoVector(std.OoVector* self)
	{
		int* result = DereferenceOpIterator((std.OpIterator*)self);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OpIteratorNotEqual(std.OpIterator* self, std.OpIterator* _Right)
	{
		bool result = !OpIteratorEqual(self, _Right);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OqIteratorNotEqual(std.OqIterator* self, std.OqIterator* _Right)
	{
		bool result = !OqIteratorEqual(self, _Right);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CAzElRangePair* DereferenceOqIterator(std.OqIterator* self)
	{
		// The iterator's first 8 bytes are the current element pointer, and this returns them as
		// they are.
		ClrInterfaceCPP.CAzElRangePair* result = (ClrInterfaceCPP.CAzElRangePair*)*(long*)self;
		return result;
	}

	internal unsafe static std.OoVector* BeginIntVector(std.NativeBlock24M* self, std.OoVector* iterator)
	{
		// The iterator is built from the block's first 8 bytes, which hold the data start,
		// together with the block itself as its owning container.
		ConstructOoVector(iterator, (int*)*(long*)(std.PsBase*)self, (std._Container_base0*)ForwardPs((std.PsBase*)self));
		std.OoVector* result = iterator;
		return result;
	}

	internal unsafe static void PushBackInt(std.NativeBlock24M* self, int* _Val)
	{
		EmplaceBackInt(self, _Val);
	}

	internal unsafe static void TidyNativeBlock24M(std.NativeBlock24M* self)
	{
		FreeNativeBlock24M(self);
	}

	internal unsafe static void DestroyOsBase(std.OsBase* self)
	{
		FreeOsBase(self);
	}

	internal unsafe static ClrInterfaceCPP.CLegacySVIGroupHelper* GetSviGroupHelper(std.JpBase* self)
	{
		ClrInterfaceCPP.CLegacySVIGroupHelper* result = (ClrInterfaceCPP.CLegacySVIGroupHelper*)*(long*)self;
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CAzElRange* GetAzElRangeAt(std.NativeBlock24A* self, ulong _Pos)
	{
		// Each element is 24 bytes from the stored data start, so _Pos 3 is 72 bytes in; there is
		// no bounds check.
		ClrInterfaceCPP.CAzElRange* result = (ClrInterfaceCPP.CAzElRange*)(*(long*)((std.PairProxyBase*)self) + (long)(_Pos * 24uL));
		return result;
	}

	internal unsafe static std.OqIterator* BeginRangePairVector(std.NativeBlock24B* self, std.OqIterator* iterator)
	{
		// Built the same way as BeginIntVector: the data start comes from the first 8 bytes, and
		// the block serves as the container.
		ConstructOqIterator(iterator, (ClrInterfaceCPP.CAzElRangePair*)*(long*)(std.IaBase*)self, (std._Container_base0*)ForwardIa((std.IaBase*)self));
		std.OqIterator* result = iterator;
		return result;
	}

	internal unsafe static void PushBackRangePair(std.NativeBlock24B* self, ClrInterfaceCPP.CAzElRangePair* _Val)
	{
		// ForwardRangePairArg passes the pointer unchanged; EmplaceBackRangePair does the actual
		// append.
		EmplaceBackRangePair(self, ForwardRangePairArg(_Val));
	}

	internal unsafe static std.EkBase* AssignEkBase(std.EkBase* self, std.EkBase* _Right)
	{
		AssignFzBase((std.FzBase*)self, (std.FzBase*)ForwardEk(_Right));
		return self;
	}

	internal unsafe static void TidyFzBase(std.FzBase* self)
	{
		// The node part and the pair part are passed together to FreeTree.
		FreeTree(ToNodeBase(self), ToPairBase(self));
	}

	internal unsafe static std.LzString* BeginBlString(std.BlNode* self, std.LzString* iterator)
	{
		// The node is reinterpreted as a BuString at offset 0, and the iterator starts at the data
		// pointer that GetBuStringData returns.
		ConstructLzString(iterator, ForwardCharPtr(GetBuStringData((std.BuString*)self)), (std._Container_base0*)ForwardBu((std.BuString*)self));
		std.LzString* result = iterator;
		return result;
	}

	internal unsafe static std.OoVector* ConstructOoVector(std.OoVector* self, int* _Parg, std._Container_base0* _Pvector)
	{
		ConstructOpIterator((std.OpIterator*)self, _Parg, _Pvector);
		return self;
	}

	internal unsafe static std.LzString* ConstructLzString(std.LzString* self, char* _Parg, std._Container_base0* _Pstring)
	{
		ConstructOvIterator((std.OvIterator*)self, _Parg, _Pstring);
		return self;
	}

	internal unsafe static std.OmIterator* ToOmIterator(std.OuIterator* self)
	{
		std.OmIterator* result = (std.OmIterator*)self;
		return result;
	}

	/// <summary>
	/// The raw pointer goes into the first 8 bytes before AdoptIterator receives the owning container.
	/// </summary>
	internal unsafe static std.OvIterator* ConstructOvIterator(std.OvIterator* self, char* _Parg, std._Container_base0* _Pstring)
	{
		*(long*)self = (long)_Parg;
		AdoptIterator((std._Iterator_base0*)self, (void*)_Pstring);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OpIteratorEqual(std.OpIterator* self, std.OpIterator* _Right)
	{
		// AssignOp runs on both iterators first; equality then depends only on the first 8 bytes,
		// the element pointers.
		AssignOp(self, _Right);
		bool result = *(long*)self == *(long*)_Right;
		return result;
	}

	internal unsafe static std.OpIterator* IncrementOpIterator(std.OpIterator* self)
	{
		*(long*)self = *(long*)self + 4L;
		std.OpIterator* result = self;
		return result;
	}

	internal unsafe static int* DereferenceOpIterator(std.OpIterator* self)
	{
		int* result = (int*)*(long*)self;
		return result;
	}

	internal unsafe static std.OpIterator* ConstructOpIterator(std.OpIterator* self, int* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		// The same pattern as ConstructOvIterator: the raw int pointer is stored first, then
		// AdoptIterator receives the vector.
		AdoptIterator((std._Iterator_base0*)self, (void*)_Pvector);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool OqIteratorEqual(std.OqIterator* self, std.OqIterator* _Right)
	{
		// As in OpIteratorEqual, AssignOq runs first and only the stored element pointers are
		// compared.
		AssignOq(self, _Right);
		bool result = *(long*)self == *(long*)_Right;
		return result;
	}

	internal unsafe static std.OqIterator* IncrementOqIterator(std.OqIterator* self)
	{
		*(long*)self = *(long*)self + 48L;
		std.OqIterator* result = self;
		return result;
	}

	internal unsafe static std.OqIterator* ConstructOqIterator(std.OqIterator* self, ClrInterfaceCPP.CAzElRangePair* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		AdoptIterator((std._Iterator_base0*)self, (void*)_Pvector);
		return self;
	}

	internal unsafe static std.OyIterator* GetOyIterator(std.NativeBlock24M* self)
	{
		// This is a plain cast with no offset, so the iterator view shares self's address.
		std.OyIterator* result = ToOyIterator((std.OzBase*)self);
		return result;
	}

	internal unsafe static void OrphanInts(std.NativeBlock24M* self, int* first, int* last)
	{
	}

	/// <summary>
	/// StoreOsBase is called with 0 to start the base part.
	/// </summary>
	internal unsafe static std.OsBase* ConstructOsBase(std.OsBase* self)
	{
		StoreOsBase(self, 0L);
		return self;
	}

	internal unsafe static std.GkIterator* GetGkIterator(std.NativeBlock24B* self)
	{
		// Also a cast with no offset, like GetOyIterator, for the range-pair block.
		std.GkIterator* result = ToGkIterator((std.GzBase*)self);
		return result;
	}

	internal unsafe static void OrphanRangePairs(std.NativeBlock24B* self, ClrInterfaceCPP.CAzElRangePair* first, ClrInterfaceCPP.CAzElRangePair* last)
	{
	}
}
