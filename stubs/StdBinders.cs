// Stand-in for the C++ standard library binders behind the event handlers: each event is bound
// as { handler, tuple of its arguments }. A tuple stores its elements last-first, each at its
// natural alignment, so the trailing flag sits at offset 0. The handler's 8 bytes hold a
// function pointer, read from raw memory and cast where it is called.
using System;

internal partial class Module1
{
	// Tuple accessors: the address of one element.
	internal unsafe static ClrInterfaceCPP.CEventPosition** GetPositionTupleEvent(std.mk* self)
	{
		ClrInterfaceCPP.CEventPosition** result = (ClrInterfaceCPP.CEventPosition**)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* GetPositionTupleArg1(std.mk* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* GetPositionTupleArg2(std.mk* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* GetPositionTupleArg3(std.mk* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventPositionQuality** GetPositionQualityTupleEvent(std.ms* self)
	{
		ClrInterfaceCPP.CEventPositionQuality** result = (ClrInterfaceCPP.CEventPositionQuality**)((byte*)self + 40);
		return result;
	}

	internal unsafe static double* GetPositionQualityTupleArg1(std.ms* self)
	{
		double* result = (double*)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* GetPositionQualityTupleArg2(std.ms* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* GetPositionQualityTupleArg3(std.ms* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* GetPositionQualityTupleArg4(std.ms* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventTransformQuality** GetTransformQualityTupleEvent(std.mw* self)
	{
		ClrInterfaceCPP.CEventTransformQuality** result = (ClrInterfaceCPP.CEventTransformQuality**)((byte*)self + 64);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg1(std.mw* self)
	{
		double* result = (double*)((byte*)self + 56);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg2(std.mw* self)
	{
		double* result = (double*)((byte*)self + 48);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg3(std.mw* self)
	{
		double* result = (double*)((byte*)self + 40);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg4(std.mw* self)
	{
		double* result = (double*)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg5(std.mw* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg6(std.mw* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* GetTransformQualityTupleArg7(std.mw* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventVectorQuality** GetVectorQualityTupleEvent(std.nc* self)
	{
		ClrInterfaceCPP.CEventVectorQuality** result = (ClrInterfaceCPP.CEventVectorQuality**)((byte*)self + 64);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg1(std.nc* self)
	{
		double* result = (double*)((byte*)self + 56);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg2(std.nc* self)
	{
		double* result = (double*)((byte*)self + 48);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg3(std.nc* self)
	{
		double* result = (double*)((byte*)self + 40);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg4(std.nc* self)
	{
		double* result = (double*)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg5(std.nc* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg6(std.nc* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* GetVectorQualityTupleArg7(std.nc* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventFocusLimits** GetFocusLimitsTupleEvent(std.ng* self)
	{
		ClrInterfaceCPP.CEventFocusLimits** result = (ClrInterfaceCPP.CEventFocusLimits**)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* GetFocusLimitsTupleArg1(std.ng* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* GetFocusLimitsTupleArg2(std.ng* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventScan** GetScanTupleEvent(std.NjBase* self)
	{
		ClrInterfaceCPP.CEventScan** result = (ClrInterfaceCPP.CEventScan**)((byte*)self + 32);
		return result;
	}

	internal unsafe static std.NativeBlock24H* GetScanTupleArg1(std.NjBase* self)
	{
		std.NativeBlock24H* result = (std.NativeBlock24H*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventRedLaserIntensity** GetRedLaserIntensityTupleEvent(std.np* self)
	{
		ClrInterfaceCPP.CEventRedLaserIntensity** result = (ClrInterfaceCPP.CEventRedLaserIntensity**)((byte*)self + 8);
		return result;
	}

	internal unsafe static int* GetRedLaserIntensityTupleArg1(std.np* self)
	{
		int* result = (int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventEnableRedLaserFocus** GetEnableRedLaserFocusTupleEvent(std.nt* self)
	{
		ClrInterfaceCPP.CEventEnableRedLaserFocus** result = (ClrInterfaceCPP.CEventEnableRedLaserFocus**)((byte*)self + 8);
		return result;
	}

	internal unsafe static bool* GetEnableRedLaserFocusTupleArg1(std.nt* self)
	{
		bool* result = (bool*)((byte*)self + 1);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventCameraFocus** GetCameraFocusTupleEvent(std.nx* self)
	{
		ClrInterfaceCPP.CEventCameraFocus** result = (ClrInterfaceCPP.CEventCameraFocus**)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* GetCameraFocusTupleArg1(std.nx* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventCameraAutoFocus** GetCameraAutoFocusTupleEvent(std.oa* self)
	{
		ClrInterfaceCPP.CEventCameraAutoFocus** result = (ClrInterfaceCPP.CEventCameraAutoFocus**)((byte*)self + 8);
		return result;
	}

	internal unsafe static bool* GetCameraAutoFocusTupleArg1(std.oa* self)
	{
		bool* result = (bool*)((byte*)self + 1);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventFocusType** GetFocusTypeTupleEvent(std.od* self)
	{
		ClrInterfaceCPP.CEventFocusType** result = (ClrInterfaceCPP.CEventFocusType**)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.ClrFocusType* GetFocusTypeTupleArg1(std.od* self)
	{
		ClrInterfaceCPP.ClrFocusType* result = (ClrInterfaceCPP.ClrFocusType*)((byte*)self + 4);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** GetLoadAngleCalibrationTupleEvent(std.oh* self)
	{
		ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** result = (ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile**)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// Calls the position handler with the event and the values that the arguments point to. The
	/// invokers below do the same for their events; the scan handler gets the buffer's address.
	/// </summary>
	internal unsafe static void InvokePositionHandler(a.pf* _Func, ClrInterfaceCPP.CEventPosition** _Event, double* _Arg1, double* _Arg2, double* _Arg3, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventPosition*, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Flag);
	}

	internal unsafe static void InvokePositionQualityHandler(a.pg* _Func, ClrInterfaceCPP.CEventPositionQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventPositionQuality*, double, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Arg4, *_Flag);
	}

	internal unsafe static void InvokeTransformQualityHandler(a.ph* _Func, ClrInterfaceCPP.CEventTransformQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, double* _Arg5, double* _Arg6, double* _Arg7, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventTransformQuality*, double, double, double, double, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Arg4, *_Arg5, *_Arg6, *_Arg7, *_Flag);
	}

	internal unsafe static void InvokeVectorQualityHandler(a.pi* _Func, ClrInterfaceCPP.CEventVectorQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, double* _Arg5, double* _Arg6, double* _Arg7, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventVectorQuality*, double, double, double, double, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Arg4, *_Arg5, *_Arg6, *_Arg7, *_Flag);
	}

	internal unsafe static void InvokeFocusLimitsHandler(a.pj* _Func, ClrInterfaceCPP.CEventFocusLimits** _Event, double* _Arg1, double* _Arg2, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventFocusLimits*, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Flag);
	}

	internal unsafe static void InvokeScanHandler(a.pk* _Func, ClrInterfaceCPP.CEventScan** _Event, std.NativeBlock24H* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventScan*, std.NativeBlock24H*, bool, void>)(*(void**)_Func))(*_Event, _Arg1, *_Flag);
	}

	internal unsafe static void InvokeRedLaserIntensityHandler(a.pl* _Func, ClrInterfaceCPP.CEventRedLaserIntensity** _Event, int* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventRedLaserIntensity*, int, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void InvokeEnableRedLaserFocusHandler(a.pm* _Func, ClrInterfaceCPP.CEventEnableRedLaserFocus** _Event, bool* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventEnableRedLaserFocus*, bool, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void InvokeCameraFocusHandler(a.pn* _Func, ClrInterfaceCPP.CEventCameraFocus** _Event, double* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventCameraFocus*, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void InvokeCameraAutoFocusHandler(a.po* _Func, ClrInterfaceCPP.CEventCameraAutoFocus** _Event, bool* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventCameraAutoFocus*, bool, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void InvokeFocusTypeHandler(a.pp* _Func, ClrInterfaceCPP.CEventFocusType** _Event, ClrInterfaceCPP.ClrFocusType* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventFocusType*, ClrInterfaceCPP.ClrFocusType, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void InvokeLoadAngleCalibrationHandler(a.pq* _Func, ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** _Event, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile*, bool, void>)(*(void**)_Func))(*_Event, *_Flag);
	}

	/// <summary>
	/// Copies a binder of size bytes: the handler and its bound values.
	/// </summary>
	internal unsafe static void* CopyBinder(void* self, void* other, long size)
	{
		// This is a raw byte copy. A C++ binder copy runs each element's copy constructor. This
		// stub does that only for the scan buffer, through CopyNativeBlock24H below.
		Buffer.MemoryCopy(other, self, size, size);
		return self;
	}

	// Binder copies and assignments; the values are plain, so an assignment is a copy.
	internal unsafe static std.MjBase* CopyMjBase(std.MjBase* self, std.MjBase* other)
	{
		std.MjBase* result = (std.MjBase*)CopyBinder(self, other, sizeof(std.MjBase));
		return result;
	}

	internal unsafe static std.MjBase* AssignMjBase(std.MjBase* self, std.MjBase* other)
	{
		std.MjBase* result = CopyMjBase(self, other);
		return result;
	}

	internal unsafe static std.MrBase* CopyMrBase(std.MrBase* self, std.MrBase* other)
	{
		std.MrBase* result = (std.MrBase*)CopyBinder(self, other, sizeof(std.MrBase));
		return result;
	}

	internal unsafe static std.MrBase* AssignMrBase(std.MrBase* self, std.MrBase* other)
	{
		std.MrBase* result = CopyMrBase(self, other);
		return result;
	}

	internal unsafe static std.MvBase* CopyMvBase(std.MvBase* self, std.MvBase* other)
	{
		std.MvBase* result = (std.MvBase*)CopyBinder(self, other, sizeof(std.MvBase));
		return result;
	}

	internal unsafe static std.MvBase* AssignMvBase(std.MvBase* self, std.MvBase* other)
	{
		std.MvBase* result = CopyMvBase(self, other);
		return result;
	}

	internal unsafe static std.NbBase* CopyNbBase(std.NbBase* self, std.NbBase* other)
	{
		std.NbBase* result = (std.NbBase*)CopyBinder(self, other, sizeof(std.NbBase));
		return result;
	}

	internal unsafe static std.NbBase* AssignNbBase(std.NbBase* self, std.NbBase* other)
	{
		std.NbBase* result = CopyNbBase(self, other);
		return result;
	}

	internal unsafe static std.NfBase* CopyNfBase(std.NfBase* self, std.NfBase* other)
	{
		std.NfBase* result = (std.NfBase*)CopyBinder(self, other, sizeof(std.NfBase));
		return result;
	}

	internal unsafe static std.NfBase* AssignNfBase(std.NfBase* self, std.NfBase* other)
	{
		std.NfBase* result = CopyNfBase(self, other);
		return result;
	}

	internal unsafe static std.NoBase* CopyNoBase(std.NoBase* self, std.NoBase* other)
	{
		std.NoBase* result = (std.NoBase*)CopyBinder(self, other, sizeof(std.NoBase));
		return result;
	}

	internal unsafe static std.NoBase* AssignNoBase(std.NoBase* self, std.NoBase* other)
	{
		std.NoBase* result = CopyNoBase(self, other);
		return result;
	}

	internal unsafe static std.NsBase* CopyNsBase(std.NsBase* self, std.NsBase* other)
	{
		std.NsBase* result = (std.NsBase*)CopyBinder(self, other, sizeof(std.NsBase));
		return result;
	}

	internal unsafe static std.NsBase* AssignNsBase(std.NsBase* self, std.NsBase* other)
	{
		std.NsBase* result = CopyNsBase(self, other);
		return result;
	}

	internal unsafe static std.NwBase* CopyNwBase(std.NwBase* self, std.NwBase* other)
	{
		std.NwBase* result = (std.NwBase*)CopyBinder(self, other, sizeof(std.NwBase));
		return result;
	}

	internal unsafe static std.NwBase* AssignNwBase(std.NwBase* self, std.NwBase* other)
	{
		std.NwBase* result = CopyNwBase(self, other);
		return result;
	}

	internal unsafe static std.NzBase* CopyNzBase(std.NzBase* self, std.NzBase* other)
	{
		std.NzBase* result = (std.NzBase*)CopyBinder(self, other, sizeof(std.NzBase));
		return result;
	}

	internal unsafe static std.NzBase* AssignNzBase(std.NzBase* self, std.NzBase* other)
	{
		std.NzBase* result = CopyNzBase(self, other);
		return result;
	}

	internal unsafe static std.ObBase* CopyObBase(std.ObBase* self, std.ObBase* other)
	{
		std.ObBase* result = (std.ObBase*)CopyBinder(self, other, sizeof(std.ObBase));
		return result;
	}

	internal unsafe static std.ObBase* AssignObBase(std.ObBase* self, std.ObBase* other)
	{
		std.ObBase* result = CopyObBase(self, other);
		return result;
	}

	internal unsafe static std.OgBase* CopyOgBase(std.OgBase* self, std.OgBase* other)
	{
		std.OgBase* result = (std.OgBase*)CopyBinder(self, other, sizeof(std.OgBase));
		return result;
	}

	internal unsafe static std.OgBase* AssignOgBase(std.OgBase* self, std.OgBase* other)
	{
		std.OgBase* result = CopyOgBase(self, other);
		return result;
	}

	/// <summary>
	/// Copies the scan binder: the buffer at offset 16 gets storage of its own through CopyNativeBlock24H, never
	/// shared with other.
	/// </summary>
	internal unsafe static std.NiBase* CopyNiBase(std.NiBase* self, std.NiBase* other)
	{
		CopyBinder(self, other, sizeof(std.NiBase));
		CopyNativeBlock24H((std.NativeBlock24H*)((byte*)self + 16), (std.NativeBlock24H*)((byte*)other + 16));
		return self;
	}

	/// <summary>
	/// Assigns the scan binder: the buffer through AssignNativeBlock24H, then the handler, the flag and the event.
	/// </summary>
	internal unsafe static std.NiBase* AssignNiBase(std.NiBase* self, std.NiBase* other)
	{
		AssignNativeBlock24H((std.NativeBlock24H*)((byte*)self + 16), (std.NativeBlock24H*)((byte*)other + 16));
		CopyBinder(self, other, 16L);
		*(long*)((byte*)self + 40) = *(long*)((byte*)other + 40);
		return self;
	}

	// Scan teardown: the binder's buffer is at offset 16, the tuple's at offset 8.
	internal unsafe static void DestroyNiBase(std.NiBase* self)
	{
		FreeNativeBlock24H((std.NativeBlock24H*)((byte*)self + 16));
	}

	internal unsafe static void DestroyNkBase(std.NkBase* self)
	{
		FreeNativeBlock24H((std.NativeBlock24H*)((byte*)self + 8));
	}
}
