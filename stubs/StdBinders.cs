// Stand-in for the C++ standard library binders behind the event handlers: each event is bound
// as { handler, tuple of its arguments }. A tuple stores its elements last-first, each at its
// natural alignment, so the trailing flag sits at offset 0. The handler's 8 bytes hold a
// function pointer, read from raw memory and cast where it is called.
using System;

internal partial class Module1
{
	// Tuple accessors: the address of one element.
	internal unsafe static ClrInterfaceCPP.CEventPosition** pkq(std.mk* self)
	{
		ClrInterfaceCPP.CEventPosition** result = (ClrInterfaceCPP.CEventPosition**)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* pkt(std.mk* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* pkv(std.mk* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* pkw(std.mk* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventPositionQuality** pla(std.ms* self)
	{
		ClrInterfaceCPP.CEventPositionQuality** result = (ClrInterfaceCPP.CEventPositionQuality**)((byte*)self + 40);
		return result;
	}

	internal unsafe static double* plc(std.ms* self)
	{
		double* result = (double*)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* pld(std.ms* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* ple(std.ms* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* plf(std.ms* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventTransformQuality** pli(std.mw* self)
	{
		ClrInterfaceCPP.CEventTransformQuality** result = (ClrInterfaceCPP.CEventTransformQuality**)((byte*)self + 64);
		return result;
	}

	internal unsafe static double* plk(std.mw* self)
	{
		double* result = (double*)((byte*)self + 56);
		return result;
	}

	internal unsafe static double* pll(std.mw* self)
	{
		double* result = (double*)((byte*)self + 48);
		return result;
	}

	internal unsafe static double* plm(std.mw* self)
	{
		double* result = (double*)((byte*)self + 40);
		return result;
	}

	internal unsafe static double* pln(std.mw* self)
	{
		double* result = (double*)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* plo(std.mw* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* plp(std.mw* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* plq(std.mw* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventVectorQuality** plt(std.nc* self)
	{
		ClrInterfaceCPP.CEventVectorQuality** result = (ClrInterfaceCPP.CEventVectorQuality**)((byte*)self + 64);
		return result;
	}

	internal unsafe static double* plv(std.nc* self)
	{
		double* result = (double*)((byte*)self + 56);
		return result;
	}

	internal unsafe static double* plw(std.nc* self)
	{
		double* result = (double*)((byte*)self + 48);
		return result;
	}

	internal unsafe static double* plx(std.nc* self)
	{
		double* result = (double*)((byte*)self + 40);
		return result;
	}

	internal unsafe static double* ply(std.nc* self)
	{
		double* result = (double*)((byte*)self + 32);
		return result;
	}

	internal unsafe static double* plz(std.nc* self)
	{
		double* result = (double*)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* pma(std.nc* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* pmb(std.nc* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventFocusLimits** pme(std.ng* self)
	{
		ClrInterfaceCPP.CEventFocusLimits** result = (ClrInterfaceCPP.CEventFocusLimits**)((byte*)self + 24);
		return result;
	}

	internal unsafe static double* pmg(std.ng* self)
	{
		double* result = (double*)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* pmh(std.ng* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventScan** pmk(std.NjBase* self)
	{
		ClrInterfaceCPP.CEventScan** result = (ClrInterfaceCPP.CEventScan**)((byte*)self + 32);
		return result;
	}

	internal unsafe static std.NativeBlock24H* pmm(std.NjBase* self)
	{
		std.NativeBlock24H* result = (std.NativeBlock24H*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventRedLaserIntensity** pmq(std.np* self)
	{
		ClrInterfaceCPP.CEventRedLaserIntensity** result = (ClrInterfaceCPP.CEventRedLaserIntensity**)((byte*)self + 8);
		return result;
	}

	internal unsafe static int* pms(std.np* self)
	{
		int* result = (int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventEnableRedLaserFocus** pmw(std.nt* self)
	{
		ClrInterfaceCPP.CEventEnableRedLaserFocus** result = (ClrInterfaceCPP.CEventEnableRedLaserFocus**)((byte*)self + 8);
		return result;
	}

	internal unsafe static bool* pmy(std.nt* self)
	{
		bool* result = (bool*)((byte*)self + 1);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventCameraFocus** pnb(std.nx* self)
	{
		ClrInterfaceCPP.CEventCameraFocus** result = (ClrInterfaceCPP.CEventCameraFocus**)((byte*)self + 16);
		return result;
	}

	internal unsafe static double* pnd(std.nx* self)
	{
		double* result = (double*)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventCameraAutoFocus** png(std.oa* self)
	{
		ClrInterfaceCPP.CEventCameraAutoFocus** result = (ClrInterfaceCPP.CEventCameraAutoFocus**)((byte*)self + 8);
		return result;
	}

	internal unsafe static bool* pni(std.oa* self)
	{
		bool* result = (bool*)((byte*)self + 1);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventFocusType** pnl(std.od* self)
	{
		ClrInterfaceCPP.CEventFocusType** result = (ClrInterfaceCPP.CEventFocusType**)((byte*)self + 8);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.ClrFocusType* pnn(std.od* self)
	{
		ClrInterfaceCPP.ClrFocusType* result = (ClrInterfaceCPP.ClrFocusType*)((byte*)self + 4);
		return result;
	}

	internal unsafe static ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** pnr(std.oh* self)
	{
		ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** result = (ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile**)((byte*)self + 8);
		return result;
	}

	/// <summary>
	/// Calls the position handler with the event and the values that the arguments point to. The
	/// invokers below do the same for their events; the scan handler gets the buffer's address.
	/// </summary>
	internal unsafe static void poa(a.pf* _Func, ClrInterfaceCPP.CEventPosition** _Event, double* _Arg1, double* _Arg2, double* _Arg3, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventPosition*, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Flag);
	}

	internal unsafe static void poc(a.pg* _Func, ClrInterfaceCPP.CEventPositionQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventPositionQuality*, double, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Arg4, *_Flag);
	}

	internal unsafe static void poe(a.ph* _Func, ClrInterfaceCPP.CEventTransformQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, double* _Arg5, double* _Arg6, double* _Arg7, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventTransformQuality*, double, double, double, double, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Arg4, *_Arg5, *_Arg6, *_Arg7, *_Flag);
	}

	internal unsafe static void pog(a.pi* _Func, ClrInterfaceCPP.CEventVectorQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, double* _Arg5, double* _Arg6, double* _Arg7, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventVectorQuality*, double, double, double, double, double, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Arg3, *_Arg4, *_Arg5, *_Arg6, *_Arg7, *_Flag);
	}

	internal unsafe static void poi(a.pj* _Func, ClrInterfaceCPP.CEventFocusLimits** _Event, double* _Arg1, double* _Arg2, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventFocusLimits*, double, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Arg2, *_Flag);
	}

	internal unsafe static void pol(a.pk* _Func, ClrInterfaceCPP.CEventScan** _Event, std.NativeBlock24H* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventScan*, std.NativeBlock24H*, bool, void>)(*(void**)_Func))(*_Event, _Arg1, *_Flag);
	}

	internal unsafe static void poo(a.pl* _Func, ClrInterfaceCPP.CEventRedLaserIntensity** _Event, int* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventRedLaserIntensity*, int, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void poq(a.pm* _Func, ClrInterfaceCPP.CEventEnableRedLaserFocus** _Event, bool* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventEnableRedLaserFocus*, bool, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void pos(a.pn* _Func, ClrInterfaceCPP.CEventCameraFocus** _Event, double* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventCameraFocus*, double, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void pou(a.po* _Func, ClrInterfaceCPP.CEventCameraAutoFocus** _Event, bool* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventCameraAutoFocus*, bool, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void pox(a.pp* _Func, ClrInterfaceCPP.CEventFocusType** _Event, ClrInterfaceCPP.ClrFocusType* _Arg1, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventFocusType*, ClrInterfaceCPP.ClrFocusType, bool, void>)(*(void**)_Func))(*_Event, *_Arg1, *_Flag);
	}

	internal unsafe static void poz(a.pq* _Func, ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** _Event, bool* _Flag)
	{
		((delegate*<ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile*, bool, void>)(*(void**)_Func))(*_Event, *_Flag);
	}

	/// <summary>
	/// Copies a binder of size bytes: the handler and its bound values.
	/// </summary>
	internal unsafe static void* CopyBinder(void* self, void* other, long size)
	{
		Buffer.MemoryCopy(other, self, size, size);
		return self;
	}

	// Binder copies and assignments; the values are plain, so an assignment is a copy.
	internal unsafe static std.MjBase* rvm(std.MjBase* self, std.MjBase* other)
	{
		std.MjBase* result = (std.MjBase*)CopyBinder(self, other, sizeof(std.MjBase));
		return result;
	}

	internal unsafe static std.MjBase* ogc(std.MjBase* self, std.MjBase* other)
	{
		std.MjBase* result = rvm(self, other);
		return result;
	}

	internal unsafe static std.MrBase* rvt(std.MrBase* self, std.MrBase* other)
	{
		std.MrBase* result = (std.MrBase*)CopyBinder(self, other, sizeof(std.MrBase));
		return result;
	}

	internal unsafe static std.MrBase* ogo(std.MrBase* self, std.MrBase* other)
	{
		std.MrBase* result = rvt(self, other);
		return result;
	}

	internal unsafe static std.MvBase* rvx(std.MvBase* self, std.MvBase* other)
	{
		std.MvBase* result = (std.MvBase*)CopyBinder(self, other, sizeof(std.MvBase));
		return result;
	}

	internal unsafe static std.MvBase* ogu(std.MvBase* self, std.MvBase* other)
	{
		std.MvBase* result = rvx(self, other);
		return result;
	}

	internal unsafe static std.NbBase* rwd(std.NbBase* self, std.NbBase* other)
	{
		std.NbBase* result = (std.NbBase*)CopyBinder(self, other, sizeof(std.NbBase));
		return result;
	}

	internal unsafe static std.NbBase* ohe(std.NbBase* self, std.NbBase* other)
	{
		std.NbBase* result = rwd(self, other);
		return result;
	}

	internal unsafe static std.NfBase* rwg(std.NfBase* self, std.NfBase* other)
	{
		std.NfBase* result = (std.NfBase*)CopyBinder(self, other, sizeof(std.NfBase));
		return result;
	}

	internal unsafe static std.NfBase* ohq(std.NfBase* self, std.NfBase* other)
	{
		std.NfBase* result = rwg(self, other);
		return result;
	}

	internal unsafe static std.NoBase* rwo(std.NoBase* self, std.NoBase* other)
	{
		std.NoBase* result = (std.NoBase*)CopyBinder(self, other, sizeof(std.NoBase));
		return result;
	}

	internal unsafe static std.NoBase* oih(std.NoBase* self, std.NoBase* other)
	{
		std.NoBase* result = rwo(self, other);
		return result;
	}

	internal unsafe static std.NsBase* rws(std.NsBase* self, std.NsBase* other)
	{
		std.NsBase* result = (std.NsBase*)CopyBinder(self, other, sizeof(std.NsBase));
		return result;
	}

	internal unsafe static std.NsBase* oin(std.NsBase* self, std.NsBase* other)
	{
		std.NsBase* result = rws(self, other);
		return result;
	}

	internal unsafe static std.NwBase* rww(std.NwBase* self, std.NwBase* other)
	{
		std.NwBase* result = (std.NwBase*)CopyBinder(self, other, sizeof(std.NwBase));
		return result;
	}

	internal unsafe static std.NwBase* oje(std.NwBase* self, std.NwBase* other)
	{
		std.NwBase* result = rww(self, other);
		return result;
	}

	internal unsafe static std.NzBase* rwz(std.NzBase* self, std.NzBase* other)
	{
		std.NzBase* result = (std.NzBase*)CopyBinder(self, other, sizeof(std.NzBase));
		return result;
	}

	internal unsafe static std.NzBase* ojj(std.NzBase* self, std.NzBase* other)
	{
		std.NzBase* result = rwz(self, other);
		return result;
	}

	internal unsafe static std.ObBase* rxc(std.ObBase* self, std.ObBase* other)
	{
		std.ObBase* result = (std.ObBase*)CopyBinder(self, other, sizeof(std.ObBase));
		return result;
	}

	internal unsafe static std.ObBase* ojx(std.ObBase* self, std.ObBase* other)
	{
		std.ObBase* result = rxc(self, other);
		return result;
	}

	internal unsafe static std.OgBase* rxg(std.OgBase* self, std.OgBase* other)
	{
		std.OgBase* result = (std.OgBase*)CopyBinder(self, other, sizeof(std.OgBase));
		return result;
	}

	internal unsafe static std.OgBase* okn(std.OgBase* self, std.OgBase* other)
	{
		std.OgBase* result = rxg(self, other);
		return result;
	}

	/// <summary>
	/// Copies the scan binder: the buffer at offset 16 gets storage of its own through rui, never
	/// shared with other.
	/// </summary>
	internal unsafe static std.NiBase* rwj(std.NiBase* self, std.NiBase* other)
	{
		CopyBinder(self, other, sizeof(std.NiBase));
		rui((std.NativeBlock24H*)((byte*)self + 16), (std.NativeBlock24H*)((byte*)other + 16));
		return self;
	}

	/// <summary>
	/// Assigns the scan binder: the buffer through nfm, then the handler, the flag and the event.
	/// </summary>
	internal unsafe static std.NiBase* ohx(std.NiBase* self, std.NiBase* other)
	{
		nfm((std.NativeBlock24H*)((byte*)self + 16), (std.NativeBlock24H*)((byte*)other + 16));
		CopyBinder(self, other, 16L);
		*(long*)((byte*)self + 40) = *(long*)((byte*)other + 40);
		return self;
	}

	// Scan teardown: the binder's buffer is at offset 16, the tuple's at offset 8.
	internal unsafe static void oib(std.NiBase* self)
	{
		nfl((std.NativeBlock24H*)((byte*)self + 16));
	}

	internal unsafe static void oid(std.NkBase* self)
	{
		nfl((std.NativeBlock24H*)((byte*)self + 8));
	}
}
