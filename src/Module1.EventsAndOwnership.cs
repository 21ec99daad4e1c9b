/*
 * Unsafe helpers over raw native memory laid out as fixed-size blocks, mostly reached through
 * pointer casts that reinterpret one struct pointer as another at the same address without
 * copying. Event tuples are unpacked element by element through the typed GetTupleArg and
 * PassTupleArg pass-throughs. The Store methods then hand those element pointers, unchanged and in
 * order, to the matching Invoke handler, and each tuple's trailing flag is read from the tuple's
 * own start address. A Win32 mutex wrapper pairs AcquireLockGuard, which stores the mutex in the
 * guard and then waits, with ReleaseLockGuard, which releases through that stored pointer. The
 * Destroy helpers release contents first and free the block only when bit 0 of their flags is set,
 * and the Exchange helpers store a new pointer and return the old one to the caller.
 */
using System.Windows.Forms;
using System.Security;
using System.Runtime.CompilerServices;
#pragma warning disable 8981

internal partial class Module1
{
    /// <summary>
    /// Reinterprets the std.it pointer as std.BlNode* at the same address; nothing is read or
    /// copied, so the memory must already have the std.BlNode layout for the result to be usable.
    /// </summary>
    internal static unsafe std.BlNode* ToBlPointer(std.it* _Val)
    {
        std.BlNode* result = (std.BlNode*)_Val;
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged. Like the other Identity and Forward helpers here, it only
    /// passes a pointer through, so the value reaching the next call is the one the caller
    /// supplied.
    /// </summary>
    internal static unsafe std.hu** IdentityHuPointer(std.hu** _Arg)
    {
        std.hu** result = _Arg;
        return result;
    }

    internal static unsafe void ConstructItFromOj(std.gx* _underscore, std.it* _Ptr, std.OjBase* x)
    {
        CopyItFromOj((std.it*)@new(40uL, GetRawPointer(_Ptr)), PassOjPtr(x));
    }

    internal static unsafe void ConstructHuPointer(std.hu** _Obj, std.hu** x)
    {
        *(std.hu**)@new(8uL, HuPtrPtrToVoid(ForwardHuPointer(_Obj))) = *IdentityHuPointer(x);
    }

    internal static unsafe std.hu** ForwardHuPointer(std.hu** _Arg)
    {
        std.hu** result = _Arg;
        return result;
    }

    internal static unsafe std.GwBase* IdentityGw(std.GwBase* _Val)
    {
        std.GwBase* result = _Val;
        return result;
    }

    /// <summary>
    /// Reinterprets a std base pointer as an a.p* type at the same address. This cast and the
    /// ToP*Pointer casts that follow produce the a.p* types the Apply*Tuple methods take as __obj,
    /// for example a.pf* for ApplyPositionTuple and a.pq* for ApplyLoadAngleCalibrationTuple.
    /// </summary>
    internal static unsafe a.pq* ToPqPointer(std.OgBase* x)
    {
        a.pq* result = (a.pq*)x;
        return result;
    }

    internal static unsafe a.pp* ToPpPointer(std.ObBase* x)
    {
        a.pp* result = (a.pp*)x;
        return result;
    }

    internal static unsafe a.po* ToPoPointer(std.NzBase* x)
    {
        a.po* result = (a.po*)x;
        return result;
    }

    internal static unsafe a.pn* ToPnPointer(std.NwBase* x)
    {
        a.pn* result = (a.pn*)x;
        return result;
    }

    internal static unsafe a.pm* ToPmPointer(std.NsBase* x)
    {
        a.pm* result = (a.pm*)x;
        return result;
    }

    internal static unsafe a.pl* ToPlPointer(std.NoBase* x)
    {
        a.pl* result = (a.pl*)x;
        return result;
    }

    internal static unsafe a.pk* ToPkPointer(std.NiBase* x)
    {
        a.pk* result = (a.pk*)x;
        return result;
    }

    internal static unsafe a.pj* ToPjPointer(std.NfBase* x)
    {
        a.pj* result = (a.pj*)x;
        return result;
    }

    internal static unsafe a.pi* ToPiPointer(std.NbBase* x)
    {
        a.pi* result = (a.pi*)x;
        return result;
    }

    internal static unsafe a.ph* ToPhPointer(std.MvBase* x)
    {
        a.ph* result = (a.ph*)x;
        return result;
    }

    internal static unsafe a.pg* ToPgPointer(std.MrBase* x)
    {
        a.pg* result = (a.pg*)x;
        return result;
    }

    internal static unsafe a.pf* ToPfPointer(std.MjBase* x)
    {
        a.pf* result = (a.pf*)x;
        return result;
    }

    /// <summary>
    /// Unpacks the tuple into per-element pointers and passes them in order to StorePositionEvent:
    /// the event pointer, then three doubles, then the flag. Each element goes through GetTupleArg,
    /// which returns its pointer as given, so no value is copied here. The two tag arguments only
    /// select this overload, and _Ut is routed along but never dereferenced.
    /// </summary>
    internal static unsafe void ApplyPositionTuple(std.mc _underscore, std.mb _underscore2, a.pf* __obj, std.mk* _Tpl, std.BjBase* _Ut)
    {
        // The flag comes from ToBoolPointer(_Tpl), which is the tuple's start address, so the bool
        // must sit at offset 0 of the tuple layout while the other elements are reached through
        // their own getters.
        StorePositionEvent(__obj, GetTupleArg(GetPositionTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionTupleArg2(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionTupleArg3(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// Same unpacking as ApplyPositionTuple, with four doubles between the event pointer and the
    /// flag, all handed to StorePositionQualityEvent.
    /// </summary>
    internal static unsafe void ApplyPositionQualityTuple(std.mc _underscore, std.md _underscore2, a.pg* __obj, std.ms* _Tpl, std.BjBase* _Ut)
    {
        StorePositionQualityEvent(__obj, GetTupleArg(GetPositionQualityTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionQualityTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionQualityTupleArg2(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionQualityTupleArg3(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetPositionQualityTupleArg4(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// Passes the event pointer, seven doubles and the flag, in that order, to
    /// StoreTransformQualityEvent. The order of the Arg1 to Arg7 getters is the order in which the
    /// handler receives them, so reordering the calls changes which value lands in which parameter.
    /// </summary>
    internal static unsafe void ApplyTransformQualityTuple(std.mc _underscore, std.me _underscore2, a.ph* __obj, std.mw* _Tpl, std.BjBase* _Ut)
    {
        StoreTransformQualityEvent(__obj, GetTupleArg(GetTransformQualityTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg2(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg3(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg4(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg5(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg6(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetTransformQualityTupleArg7(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// Same shape as ApplyTransformQualityTuple (event, seven doubles, flag), but for the vector
    /// quality event and StoreVectorQualityEvent.
    /// </summary>
    internal static unsafe void ApplyVectorQualityTuple(std.mc _underscore, std.me _underscore2, a.pi* __obj, std.nc* _Tpl, std.BjBase* _Ut)
    {
        StoreVectorQualityEvent(__obj, GetTupleArg(GetVectorQualityTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg2(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg3(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg4(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg5(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg6(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetVectorQualityTupleArg7(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// Two doubles sit between the event pointer and the flag, and all of them go to
    /// StoreFocusLimitsEvent.
    /// </summary>
    internal static unsafe void ApplyFocusLimitsTuple(std.mc _underscore, std.mf _underscore2, a.pj* __obj, std.ng* _Tpl, std.BjBase* _Ut)
    {
        StoreFocusLimitsEvent(__obj, GetTupleArg(GetFocusLimitsTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetFocusLimitsTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetFocusLimitsTupleArg2(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// The scan tuple's single argument is a std.NativeBlock24H buffer. Only its address is passed
    /// on, so the handler works on the buffer stored in the tuple rather than on a copy.
    /// </summary>
    internal static unsafe void ApplyScanTuple(std.mc _underscore, std.mg _underscore2, a.pk* __obj, std.NjBase* _Tpl, std.BjBase* _Ut)
    {
        StoreScanEvent(__obj, GetTupleArg(GetScanTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetScanTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// One int argument, obtained through the int* overload of GetTupleArg.
    /// </summary>
    internal static unsafe void ApplyRedLaserIntensityTuple(std.mc _underscore, std.mg _underscore2, a.pl* __obj, std.np* _Tpl, std.BjBase* _Ut)
    {
        StoreRedLaserIntensityEvent(__obj, GetTupleArg(GetRedLaserIntensityTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetRedLaserIntensityTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// The single bool argument comes from its own getter and is separate from the trailing flag
    /// read at the tuple's start.
    /// </summary>
    internal static unsafe void ApplyEnableRedLaserFocusTuple(std.mc _underscore, std.mg _underscore2, a.pm* __obj, std.nt* _Tpl, std.BjBase* _Ut)
    {
        StoreEnableRedLaserFocusEvent(__obj, GetTupleArg(GetEnableRedLaserFocusTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetEnableRedLaserFocusTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// One double argument, then the flag.
    /// </summary>
    internal static unsafe void ApplyCameraFocusTuple(std.mc _underscore, std.mg _underscore2, a.pn* __obj, std.nx* _Tpl, std.BjBase* _Ut)
    {
        StoreCameraFocusEvent(__obj, GetTupleArg(GetCameraFocusTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetCameraFocusTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// One bool argument, then the flag, handed to StoreCameraAutoFocusEvent.
    /// </summary>
    internal static unsafe void ApplyCameraAutoFocusTuple(std.mc _underscore, std.mg _underscore2, a.po* __obj, std.oa* _Tpl, std.BjBase* _Ut)
    {
        StoreCameraAutoFocusEvent(__obj, GetTupleArg(GetCameraAutoFocusTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetCameraAutoFocusTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// One ClrFocusType argument, obtained through the ClrFocusType* overload of GetTupleArg, then
    /// the flag.
    /// </summary>
    internal static unsafe void ApplyFocusTypeTuple(std.mc _underscore, std.mg _underscore2, a.pp* __obj, std.od* _Tpl, std.BjBase* _Ut)
    {
        StoreFocusTypeEvent(__obj, GetTupleArg(GetFocusTypeTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(GetFocusTypeTupleArg1(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// There are no value arguments here: only the event pointer and the flag reach
    /// StoreLoadAngleCalibrationEvent.
    /// </summary>
    internal static unsafe void ApplyLoadAngleCalibrationTuple(std.mc _underscore, std.mh _underscore2, a.pq* __obj, std.oh* _Tpl, std.BjBase* _Ut)
    {
        StoreLoadAngleCalibrationEvent(__obj, GetTupleArg(GetLoadAngleCalibrationTupleEvent(_Tpl), IdentityUt(_Ut)), GetTupleArg(ToBoolPointer(_Tpl), IdentityUt(_Ut)));
    }

    /// <summary>
    /// Writes the bool read through _Arg into the first byte of x and returns x, so the caller can
    /// use the result as the constructed value.
    /// </summary>
    internal static unsafe std.rg* ConstructBoolValue(std.rg* x, bool* _Arg)
    {
        *(bool*)x = *ForwardBool(_Arg);
        return x;
    }

    /// <summary>
    /// Same pattern as ConstructBoolValue for a ClrFocusType, which is copied by value into the
    /// start of x.
    /// </summary>
    internal static unsafe std.rh* ConstructFocusTypeValue(std.rh* x, ClrInterfaceCPP.ClrFocusType* _Arg)
    {
        *(ClrInterfaceCPP.ClrFocusType*)x = *PassClrFocusTypePtr(_Arg);
        return x;
    }

    /// <summary>
    /// Copies the double at _Arg into the first 8 bytes of x and returns x.
    /// </summary>
    internal static unsafe std.ri* ConstructDoubleValue(std.ri* x, double* _Arg)
    {
        *(double*)x = *ForwardDouble(_Arg);
        return x;
    }

    /// <summary>
    /// Copies the int at _Arg into the first 4 bytes of x and returns x.
    /// </summary>
    internal static unsafe std.rj* ConstructIntValue(std.rj* x, int* _Arg)
    {
        *(int*)x = *ForwardInt(_Arg);
        return x;
    }

    /// <summary>
    /// Unlike the scalar versions, the buffer is constructed through CopyNativeBlock24H from the source buffer
    /// rather than by a raw byte copy.
    /// </summary>
    internal static unsafe std.NlVector* ConstructScanValue(std.NlVector* x, std.NativeBlock24H* _Arg)
    {
        // x is viewed as a std.NativeBlock24H and filled from the source buffer that ForwardDv
        // returns for _Arg.
        CopyNativeBlock24H((std.NativeBlock24H*)x, ForwardDv(_Arg));
        return x;
    }

    /// <summary>
    /// The body is identical to ConstructDoubleValue: the double at _Arg is written into x and x is
    /// returned.
    /// </summary>
    internal static unsafe std.ri* ConstructDoubleValueAlt(std.ri* x, double* _Arg)
    {
        *(double*)x = *ForwardDouble(_Arg);
        return x;
    }

    internal static unsafe void* GetRawPointer(std.it* _It)
    {
        void* result = (void*)_It;
        return result;
    }

    /// <summary>
    /// Returns _Arg unchanged. Every Apply*Tuple call routes _Ut through this method, although no
    /// method it reaches dereferences it.
    /// </summary>
    internal static unsafe std.BjBase* IdentityUt(std.BjBase* _Arg)
    {
        std.BjBase* result = _Arg;
        return result;
    }

    /// <summary>
    /// Each GetTupleArg overload hands the element pointer to the PassTupleArg overload of the same
    /// type, which returns it unchanged, so the result is always the _Tid pointer that came in.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CEventPosition** GetTupleArg(ClrInterfaceCPP.CEventPosition** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventPosition** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe double* GetTupleArg(double* _Tid, std.BjBase* _Ut)
    {
        double* result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    /// <summary>
    /// Casts the tuple's own address to bool*. There is one such overload per tuple type, all with
    /// the same body, so the flag is always read at offset 0.
    /// </summary>
    internal static unsafe bool* ToBoolPointer(std.mk* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    internal static unsafe bool* GetTupleArg(bool* _Tid, std.BjBase* _Ut)
    {
        bool* result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    /// <summary>
    /// Passes all six pointers straight to InvokePositionHandler in the order received; each
    /// Store*Event method below does the same for its own handler.
    /// </summary>
    internal static unsafe void StorePositionEvent(a.pf* _Func, ClrInterfaceCPP.CEventPosition** _Event, double* _Arg1, double* _Arg2, double* _Arg3, bool* _Flag)
    {
        InvokePositionHandler(_Func, _Event, _Arg1, _Arg2, _Arg3, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventPositionQuality** GetTupleArg(ClrInterfaceCPP.CEventPositionQuality** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventPositionQuality** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.ms* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    /// <summary>
    /// Forwards the event pointer, four doubles and the flag to InvokePositionQualityHandler
    /// unchanged.
    /// </summary>
    internal static unsafe void StorePositionQualityEvent(a.pg* _Func, ClrInterfaceCPP.CEventPositionQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, bool* _Flag)
    {
        InvokePositionQualityHandler(_Func, _Event, _Arg1, _Arg2, _Arg3, _Arg4, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventTransformQuality** GetTupleArg(ClrInterfaceCPP.CEventTransformQuality** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventTransformQuality** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.mw* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    /// <summary>
    /// Forwards the event pointer, seven doubles and the flag to InvokeTransformQualityHandler
    /// unchanged.
    /// </summary>
    internal static unsafe void StoreTransformQualityEvent(a.ph* _Func, ClrInterfaceCPP.CEventTransformQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, double* _Arg5, double* _Arg6, double* _Arg7, bool* _Flag)
    {
        InvokeTransformQualityHandler(_Func, _Event, _Arg1, _Arg2, _Arg3, _Arg4, _Arg5, _Arg6, _Arg7, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventVectorQuality** GetTupleArg(ClrInterfaceCPP.CEventVectorQuality** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventVectorQuality** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.nc* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    /// <summary>
    /// Forwards to InvokeVectorQualityHandler in the same order as StoreTransformQualityEvent.
    /// </summary>
    internal static unsafe void StoreVectorQualityEvent(a.pi* _Func, ClrInterfaceCPP.CEventVectorQuality** _Event, double* _Arg1, double* _Arg2, double* _Arg3, double* _Arg4, double* _Arg5, double* _Arg6, double* _Arg7, bool* _Flag)
    {
        InvokeVectorQualityHandler(_Func, _Event, _Arg1, _Arg2, _Arg3, _Arg4, _Arg5, _Arg6, _Arg7, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventFocusLimits** GetTupleArg(ClrInterfaceCPP.CEventFocusLimits** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventFocusLimits** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.ng* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    internal static unsafe void StoreFocusLimitsEvent(a.pj* _Func, ClrInterfaceCPP.CEventFocusLimits** _Event, double* _Arg1, double* _Arg2, bool* _Flag)
    {
        InvokeFocusLimitsHandler(_Func, _Event, _Arg1, _Arg2, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventScan** GetTupleArg(ClrInterfaceCPP.CEventScan** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventScan** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe std.NativeBlock24H* GetTupleArg(std.NativeBlock24H* _Tid, std.BjBase* _Ut)
    {
        std.NativeBlock24H* result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.NjBase* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    /// <summary>
    /// The buffer pointer goes to InvokeScanHandler as received, so the handler sees the tuple's
    /// own storage.
    /// </summary>
    internal static unsafe void StoreScanEvent(a.pk* _Func, ClrInterfaceCPP.CEventScan** _Event, std.NativeBlock24H* _Arg1, bool* _Flag)
    {
        InvokeScanHandler(_Func, _Event, _Arg1, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventRedLaserIntensity** GetTupleArg(ClrInterfaceCPP.CEventRedLaserIntensity** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventRedLaserIntensity** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe int* GetTupleArg(int* _Tid, std.BjBase* _Ut)
    {
        int* result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.np* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    internal static unsafe void StoreRedLaserIntensityEvent(a.pl* _Func, ClrInterfaceCPP.CEventRedLaserIntensity** _Event, int* _Arg1, bool* _Flag)
    {
        InvokeRedLaserIntensityHandler(_Func, _Event, _Arg1, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventEnableRedLaserFocus** GetTupleArg(ClrInterfaceCPP.CEventEnableRedLaserFocus** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventEnableRedLaserFocus** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.nt* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    /// <summary>
    /// Both bools, the event argument and the flag, are passed as separate pointers and must not be
    /// swapped.
    /// </summary>
    internal static unsafe void StoreEnableRedLaserFocusEvent(a.pm* _Func, ClrInterfaceCPP.CEventEnableRedLaserFocus** _Event, bool* _Arg1, bool* _Flag)
    {
        InvokeEnableRedLaserFocusHandler(_Func, _Event, _Arg1, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventCameraFocus** GetTupleArg(ClrInterfaceCPP.CEventCameraFocus** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventCameraFocus** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.nx* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    internal static unsafe void StoreCameraFocusEvent(a.pn* _Func, ClrInterfaceCPP.CEventCameraFocus** _Event, double* _Arg1, bool* _Flag)
    {
        InvokeCameraFocusHandler(_Func, _Event, _Arg1, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventCameraAutoFocus** GetTupleArg(ClrInterfaceCPP.CEventCameraAutoFocus** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventCameraAutoFocus** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.oa* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    internal static unsafe void StoreCameraAutoFocusEvent(a.po* _Func, ClrInterfaceCPP.CEventCameraAutoFocus** _Event, bool* _Arg1, bool* _Flag)
    {
        InvokeCameraAutoFocusHandler(_Func, _Event, _Arg1, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventFocusType** GetTupleArg(ClrInterfaceCPP.CEventFocusType** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventFocusType** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe ClrInterfaceCPP.ClrFocusType* GetTupleArg(ClrInterfaceCPP.ClrFocusType* _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.ClrFocusType* result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.od* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    internal static unsafe void StoreFocusTypeEvent(a.pp* _Func, ClrInterfaceCPP.CEventFocusType** _Event, ClrInterfaceCPP.ClrFocusType* _Arg1, bool* _Flag)
    {
        InvokeFocusTypeHandler(_Func, _Event, _Arg1, _Flag);
    }

    internal static unsafe ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** GetTupleArg(ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** _Tid, std.BjBase* _Ut)
    {
        ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** result = PassTupleArg(_Tid, IdentityUt(_Ut));
        return result;
    }

    internal static unsafe bool* ToBoolPointer(std.oh* _Tuple)
    {
        bool* result = (bool*)_Tuple;
        return result;
    }

    /// <summary>
    /// Only the event pointer and the flag are forwarded, since this event carries no values.
    /// </summary>
    internal static unsafe void StoreLoadAngleCalibrationEvent(a.pq* _Func, ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** _Event, bool* _Flag)
    {
        InvokeLoadAngleCalibrationHandler(_Func, _Event, _Flag);
    }

    /// <summary>
    /// The PassTupleArg overloads end the chain: each returns _Tid and ignores the std.BjBase
    /// argument, so a null there is accepted and nothing is read through it.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CEventPosition** PassTupleArg(ClrInterfaceCPP.CEventPosition** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventPosition** result = _Tid;
        return result;
    }

    internal static unsafe double* PassTupleArg(double* _Tid, std.BjBase* _underscore)
    {
        double* result = _Tid;
        return result;
    }

    internal static unsafe bool* PassTupleArg(bool* _Tid, std.BjBase* _underscore)
    {
        bool* result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventPositionQuality** PassTupleArg(ClrInterfaceCPP.CEventPositionQuality** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventPositionQuality** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventTransformQuality** PassTupleArg(ClrInterfaceCPP.CEventTransformQuality** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventTransformQuality** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventVectorQuality** PassTupleArg(ClrInterfaceCPP.CEventVectorQuality** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventVectorQuality** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventFocusLimits** PassTupleArg(ClrInterfaceCPP.CEventFocusLimits** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventFocusLimits** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventScan** PassTupleArg(ClrInterfaceCPP.CEventScan** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventScan** result = _Tid;
        return result;
    }

    /// <summary>
    /// For the scan buffer, the pointer is likewise returned as is, and the 24 bytes it points to
    /// are not touched.
    /// </summary>
    internal static unsafe std.NativeBlock24H* PassTupleArg(std.NativeBlock24H* _Tid, std.BjBase* _underscore)
    {
        std.NativeBlock24H* result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventRedLaserIntensity** PassTupleArg(ClrInterfaceCPP.CEventRedLaserIntensity** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventRedLaserIntensity** result = _Tid;
        return result;
    }

    internal static unsafe int* PassTupleArg(int* _Tid, std.BjBase* _underscore)
    {
        int* result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventEnableRedLaserFocus** PassTupleArg(ClrInterfaceCPP.CEventEnableRedLaserFocus** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventEnableRedLaserFocus** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventCameraFocus** PassTupleArg(ClrInterfaceCPP.CEventCameraFocus** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventCameraFocus** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventCameraAutoFocus** PassTupleArg(ClrInterfaceCPP.CEventCameraAutoFocus** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventCameraAutoFocus** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventFocusType** PassTupleArg(ClrInterfaceCPP.CEventFocusType** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventFocusType** result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.ClrFocusType* PassTupleArg(ClrInterfaceCPP.ClrFocusType* _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.ClrFocusType* result = _Tid;
        return result;
    }

    internal static unsafe ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** PassTupleArg(ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** _Tid, std.BjBase* _underscore)
    {
        ClrInterfaceCPP.CEventLoadAngleCalibrationParameterFile** result = _Tid;
        return result;
    }

    /// <summary>
    /// Both copy-tag arguments are dropped and the node is built through BuildNode, so every tag
    /// value gives the same result.
    /// </summary>
    internal static unsafe std.hu* BuildNodeWithTag(std.FzBase* x, std.it* _Val, std.FzBase._Copy_tag _underscore, std.TargetCopyTag _underscore2)
    {
        std.hu* result = BuildNode(x, _Val);
        return result;
    }

    internal static unsafe std.hu* BuildNode(std.FzBase* x, std.it* _Val)
    {
        // Reads the 8 bytes at ToNodeBase(x) as a long and passes that value, not its address, to
        // NewHuNode, together with ToPairBase(x) and the value pointer; the result is whatever
        // NewHuNode returns.
        std.hu* result = NewHuNode(ToPairBase(x), *(long*)ToNodeBase(x), ForwardItPointer(_Val));
        return result;
    }

    internal static unsafe std.it* ForwardItPointer(std.it* _Arg)
    {
        std.it* result = _Arg;
        return result;
    }

    /// <summary>
    /// Same 40-byte placement construction as ConstructItFromOj, but copies from another node value
    /// through CopyItFromIt.
    /// </summary>
    internal static unsafe void ConstructItFromIt(std.gx* _underscore, std.it* _Ptr, std.it* x)
    {
        // The source goes through ForwardItPointer, which returns it unchanged, so CopyItFromIt
        // receives x itself.
        CopyItFromIt((std.it*)@new(40uL, GetRawPointer(_Ptr)), ForwardItPointer(x));
    }

    /// <summary>
    /// Closes the handle stored in the mutex's first pointer-sized slot, but only when that slot is
    /// non-null, so a mutex that never got a handle is left alone. The slot is not cleared
    /// afterwards.
    /// </summary>
    internal static unsafe void CloseMutexHandle(ClrInterfaceCPP.CClrMutex* x)
    {
        if (*(void**)x != null)
        {
            CloseHandle(*(void**)x);
        }
    }

    internal static unsafe void WaitMutex(ClrInterfaceCPP.CClrMutex* x)
    {
        // 4294967295u is the Win32 INFINITE timeout, so this blocks until the wait returns. The
        // wait's return value is not examined.
        WaitForSingleObject(*(void**)x, 4294967295u);
    }

    internal static unsafe void ReleaseMutexLock(ClrInterfaceCPP.CClrMutex* x)
    {
        // A Win32 mutex belongs to the thread that acquired it, so this must run on the thread
        // that called WaitMutex.
        ReleaseMutex(*(void**)x);
    }

    /// <summary>
    /// Stores the mutex pointer in the guard's first slot, then waits on it, and returns x.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CClrLockGuard* AcquireLockGuard(ClrInterfaceCPP.CClrLockGuard* x, ClrInterfaceCPP.CClrMutex* mutex)
    {
        *(void**)x = mutex;
        // The pointer is stored before the wait so that ReleaseLockGuard, which reads it back from
        // the same slot, releases the same mutex. The guard never closes the handle, so the mutex
        // outlives it.
        WaitMutex((ClrInterfaceCPP.CClrMutex*)*(void**)x);
        return x;
    }

    /// <summary>
    /// Pairs with one AcquireLockGuard on the same guard. The stored pointer is not cleared, so a
    /// second call would issue a second ReleaseMutex on it.
    /// </summary>
    internal static unsafe void ReleaseLockGuard(ClrInterfaceCPP.CClrLockGuard* x)
    {
        ReleaseMutexLock((ClrInterfaceCPP.CClrMutex*)*(void**)x);
    }

    internal static unsafe void DestroyRefCountBase(std._Ref_count_base* x)
    {
    }

    /// <summary>
    /// Views x as std.ow, resets it through ResetOw and returns x.
    /// </summary>
    internal static unsafe std.JoBase* ResetJoState(std.JoBase* x)
    {
        ResetOw((std.ow*)x);
        return x;
    }

    /// <summary>
    /// Views x as std.ox, resets it through ResetOx and returns x.
    /// </summary>
    internal static unsafe std.JnBase* ResetJnState(std.JnBase* x)
    {
        ResetOx((std.ox*)x);
        return x;
    }

    /// <summary>
    /// Releases the group helper held in the first slot, then frees the 8-byte block only if bit 0
    /// of _Flags is set. For example, _Flags 1 or 3 frees, while 0 or 2 only releases the contents.
    /// The pointer is returned either way, so after a free the caller must not dereference it.
    /// </summary>
    internal static unsafe void* DestroyJpStorage(std.JpBase* x, uint _Flags)
    {
        ReleaseJpGroup(x);
        if ((_Flags & 1u) > 0u)
        {
            delete((void*)x, 8uL);
        }
        void* result = (void*)x;
        return result;
    }

    /// <summary>
    /// Same pattern for a 24-byte buffer: FreeNativeBlock24H tears down the contents first, and the block is freed
    /// only when bit 0 of _Flags is set.
    /// </summary>
    internal static unsafe void* DestroyDvStorage(std.NativeBlock24H* x, uint _Flags)
    {
        FreeNativeBlock24H(x);
        if ((_Flags & 1u) > 0u)
        {
            delete((void*)x, 24uL);
        }
        void* result = (void*)x;
        return result;
    }

    /// <summary>
    /// Same pattern for 16-byte storage; ReleaseJnBase runs before the optional free so the contents are
    /// never touched after the memory is released.
    /// </summary>
    internal static unsafe void* DestroyJnStorage(std.JnBase* x, uint _Flags)
    {
        ReleaseJnBase(x);
        if ((_Flags & 1u) > 0u)
        {
            delete((void*)x, 16uL);
        }
        void* result = (void*)x;
        return result;
    }

    /// <summary>
    /// Same pattern for 16-byte storage, with ReleaseJoBase as the content teardown.
    /// </summary>
    internal static unsafe void* DestroyJoStorage(std.JoBase* x, uint _Flags)
    {
        ReleaseJoBase(x);
        if ((_Flags & 1u) > 0u)
        {
            delete((void*)x, 16uL);
        }
        void* result = (void*)x;
        return result;
    }

    /// <summary>
    /// Tears down the forwarder's contents, then frees its 1960 bytes when bit 0 of _Flags is set.
    /// The teardown runs first so that no contents are reached after the free.
    /// </summary>
    internal static unsafe void* DestroyEventForwarder(ClrInterfaceCPP.CClrEventForwarder* x, uint _Flags)
    {
        TearDownEventForwarder(x);
        if ((_Flags & 1u) > 0u)
        {
            delete((void*)x, 1960uL);
        }
        void* result = (void*)x;
        return result;
    }

    /// <summary>
    /// Reads the pointer stored in the first slot of x without changing it, so ownership stays with
    /// x.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CGEAlignmentResult* GetAlignmentResult(std.sz* x)
    {
        ClrInterfaceCPP.CGEAlignmentResult* result = (ClrInterfaceCPP.CGEAlignmentResult*)*(void**)x;
        return result;
    }

    /// <summary>
    /// Deletes the alignment result only when the slot is non-null, handing DeleteAlignmentResult
    /// the ToTbPointer view of x, which is the same address. The slot keeps its old value
    /// afterwards.
    /// </summary>
    internal static unsafe void ReleaseSzHandle(std.sz* x)
    {
        if (*(void**)x != null)
        {
            DeleteAlignmentResult(ToTbPointer((std.ta*)x), (ClrInterfaceCPP.CGEAlignmentResult*)*(void**)x);
        }
    }

    /// <summary>
    /// Reads the stored environment pointer; x keeps holding it.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.ClrEnvironment* GetEnvironmentPointer(std.NativeBlock8F* x)
    {
        ClrInterfaceCPP.ClrEnvironment* result = (ClrInterfaceCPP.ClrEnvironment*)*(void**)x;
        return result;
    }

    /// <summary>
    /// The null check means an empty holder returns without calling DeleteEnvironment.
    /// </summary>
    internal static unsafe void ReleaseEnvironment(std.NativeBlock8F* x)
    {
        if (*(void**)x != null)
        {
            DeleteEnvironment(ToTePointer((std.tc*)x), (ClrInterfaceCPP.ClrEnvironment*)*(void**)x);
        }
    }

    /// <summary>
    /// Both this check and the one inside DeleteGroupHelper guard against null, so a null slot
    /// returns before any teardown.
    /// </summary>
    internal static unsafe void ReleaseJpGroup(std.JpBase* x)
    {
        if (*(void**)x != null)
        {
            DeleteGroupHelper(ToTgPointer((std.tf*)x), (ClrInterfaceCPP.CLegacySVIGroupHelper*)*(void**)x);
        }
    }

    /// <summary>
    /// The current contents are reset before TakeOverOx takes over _Other, so whatever x held before is
    /// released rather than overwritten.
    /// </summary>
    internal static unsafe std.JnBase* AssignJn(std.JnBase* x, std.JnBase* _Other)
    {
        ResetOx((std.ox*)x);
        TakeOverOx((std.ox*)x, _Other);
        return x;
    }

    /// <summary>
    /// Same order as AssignJn: reset through ResetOw first, then take over _Other through TakeOverOw.
    /// </summary>
    internal static unsafe std.JoBase* AssignJo(std.JoBase* x, std.JoBase* _Other)
    {
        ResetOw((std.ow*)x);
        TakeOverOw((std.ow*)x, _Other);
        return x;
    }

    internal static unsafe void ResetFu(std.NativeBlock24B* x)
    {
        FreeNativeBlock24B(x);
    }

    /// <summary>
    /// Reads the progress pointer held in the first slot of x without clearing or transferring it.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CGEProgressBase* GetProgressBasePointer(std.hb* x)
    {
        ClrInterfaceCPP.CGEProgressBase* result = (ClrInterfaceCPP.CGEProgressBase*)*(void**)x;
        return result;
    }

    /// <summary>
    /// Appends one double to the 24-byte value buffer through EmplaceBackDouble.
    /// </summary>
    internal static unsafe void AppendDouble(std.NativeBlock24L* x, double* _Val)
    {
        EmplaceBackDouble(x, IdentityDouble(_Val));
    }

    /// <summary>
    /// Appends one scan measurement to the buffer; EmplaceScanMeasurement below passes the pointer
    /// straight to PushBackScanMeasurement instead.
    /// </summary>
    internal static unsafe void AppendScanMeasurement(std.NativeBlock24H* x, ClrInterfaceCPP.CScanMeasurement* _Val)
    {
        EmplaceBackScanMeasurement(x, IdentityScanMeasurement(_Val));
    }

    internal static unsafe void EmplaceScanMeasurement(std.NativeBlock24H* x, ClrInterfaceCPP.CScanMeasurement* _Val)
    {
        PushBackScanMeasurement(x, _Val);
    }

    /// <summary>
    /// Returns the 8-byte count stored at the start of x, with no unit conversion.
    /// </summary>
    internal static unsafe long ReadChronoValue(std.chrono.ChronoBlock8B* x)
    {
        long result = *(long*)x;
        return result;
    }

    /// <summary>
    /// Same address as x, viewed as std.tb; GetSzDeleter and ReleaseSzHandle both rely on this
    /// cast.
    /// </summary>
    internal static unsafe std.tb* ToTbPointer(std.ta* x)
    {
        std.tb* result = (std.tb*)x;
        return result;
    }

    internal static unsafe std.te* ToTePointer(std.tc* x)
    {
        std.te* result = (std.te*)x;
        return result;
    }

    /// <summary>
    /// Calls delete with size 120 on _Ptr and does nothing else. x is not read, and no null check
    /// is made here; ReleaseEnvironment makes that check before calling.
    /// </summary>
    internal static unsafe void DeleteEnvironment(std.te* x, ClrInterfaceCPP.ClrEnvironment* _Ptr)
    {
        delete((void*)_Ptr, 120uL);
    }

    internal static unsafe std.tg* ToTgPointer(std.tf* x)
    {
        std.tg* result = (std.tg*)x;
        return result;
    }

    /// <summary>
    /// Checks for null first, then calls DestroyGroupHelper with flags 1, which both tears the
    /// object down and frees its 64 bytes.
    /// </summary>
    internal static unsafe void DeleteGroupHelper(std.tg* x, ClrInterfaceCPP.CLegacySVIGroupHelper* _Ptr)
    {
        if (_Ptr != null)
        {
            DestroyGroupHelper(_Ptr, 1u);
        }
    }

    /// <summary>
    /// No work is done per element for doubles, so the range bounds are never read and any range,
    /// including an empty one, is accepted.
    /// </summary>
    internal static unsafe void DestroyDoubleRange(std.NativeBlock24L* x, double* _Val, double* _underscore)
    {
    }

    /// <summary>
    /// As in DestroyDoubleRange, nothing is done for the measurements in the range.
    /// </summary>
    internal static unsafe void DestroyScanRange(std.NativeBlock24H* x, ClrInterfaceCPP.CScanMeasurement* _Val, ClrInterfaceCPP.CScanMeasurement* _underscore)
    {
    }

    /// <summary>
    /// Tears down first and frees the 64 bytes only when bit 0 of _Flags is set; DeleteGroupHelper
    /// always passes 1.
    /// </summary>
    internal static unsafe void* DestroyGroupHelper(ClrInterfaceCPP.CLegacySVIGroupHelper* x, uint _Flags)
    {
        TearDownGroupHelper(x);
        if ((_Flags & 1u) > 0u)
        {
            delete((void*)x, 64uL);
        }
        void* result = (void*)x;
        return result;
    }

    /// <summary>
    /// Copies the long at _Val into the first 8 bytes of x and returns x; ReadChronoCount reads the
    /// same slot back.
    /// </summary>
    internal static unsafe std.chrono.ChronoBlock8A* SetChronoCount(std.chrono.ChronoBlock8A* x, long* _Val)
    {
        *(long*)x = *_Val;
        return x;
    }

    /// <summary>
    /// Zero-initialises x, viewed as std.tf, through ZeroInitInt64Holder; the default tag only
    /// selects that overload. Returns x.
    /// </summary>
    internal static unsafe std.JpBase* ConstructJp(std.JpBase* x)
    {
        std._Zero_then_variadic_args_t tag = default(std._Zero_then_variadic_args_t);
        ZeroInitInt64Holder((std.tf*)x, tag);
        return x;
    }

    internal static unsafe std.sz* IdentitySz(std.sz* _Arg)
    {
        std.sz* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns the old pointer and stores the new one. *_New_val is read but left unchanged, so
    /// afterwards both slots hold the new pointer: with *_Val = A and *_New_val = B, the result is
    /// A, *_Val becomes B and *_New_val is still B. The old pointer is not released here.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.ClrEnvironment* ExchangeEnvironment(ClrInterfaceCPP.ClrEnvironment** _Val, void** _New_val)
    {
        // The old value is read before the write; reading it afterwards would return the new
        // pointer and lose A.
        ClrInterfaceCPP.ClrEnvironment* result = (ClrInterfaceCPP.ClrEnvironment*)*(void**)_Val;
        *(void**)_Val = *(void**)_New_val;
        return result;
    }

    /// <summary>
    /// Same exchange as ExchangeEnvironment, for a group helper pointer, with the new value passed
    /// as a typed double pointer.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CLegacySVIGroupHelper* ExchangeGroupHelper(ClrInterfaceCPP.CLegacySVIGroupHelper** _Val, ClrInterfaceCPP.CLegacySVIGroupHelper** _New_val)
    {
        ClrInterfaceCPP.CLegacySVIGroupHelper* result = (ClrInterfaceCPP.CLegacySVIGroupHelper*)*(void**)_Val;
        *(void**)_Val = *(void**)_New_val;
        return result;
    }

    /// <summary>
    /// Prepares the iterator part first, then initialises the rest through ClearIaBase.
    /// </summary>
    internal static unsafe std.GzBase* InitGz(std.GzBase* x, std._Zero_then_variadic_args_t _underscore)
    {
        ForwardGkIterator((std.GkIterator*)x);
        ClearIaBase((std.IaBase*)x);
        return x;
    }

    /// <summary>
    /// Same exchange for the progress pointer: the old value is returned, and the new one is copied
    /// in from *_New_val.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CGEProgressBase* ExchangeProgressBase(ClrInterfaceCPP.CGEProgressBase** _Val, void** _New_val)
    {
        ClrInterfaceCPP.CGEProgressBase* result = (ClrInterfaceCPP.CGEProgressBase*)*(void**)_Val;
        *(void**)_Val = *(void**)_New_val;
        return result;
    }

    /// <summary>
    /// Pass-through that AppendDouble uses before EmplaceBackDouble.
    /// </summary>
    internal static unsafe double* IdentityDouble(double* _Arg)
    {
        double* result = _Arg;
        return result;
    }

    internal static unsafe void ConstructDouble(std.GnInfo* _underscore, double* _Ptr, double* x)
    {
        *(double*)@new(8uL, DoubleAddress(_Ptr)) = *ForwardDouble(x);
    }

    internal static unsafe ClrInterfaceCPP.CScanMeasurement* IdentityScanMeasurement(ClrInterfaceCPP.CScanMeasurement* _Arg)
    {
        ClrInterfaceCPP.CScanMeasurement* result = _Arg;
        return result;
    }

    /// <summary>
    /// Returns x viewed as std.tb at the same address; ReleaseSzHandle applies the same cast for
    /// its deleter.
    /// </summary>
    internal static unsafe std.tb* GetSzDeleter(std.sz* x)
    {
        std.tb* result = ToTbPointer((std.ta*)x);
        return result;
    }

    /// <summary>
    /// Unlike AssignJn, x is not reset first, and _Other is passed as std.ox to ShareOx; CopyJo
    /// mirrors this with ShareOw.
    /// </summary>
    internal static unsafe void CopyJn(std.JnBase* x, std.JnBase* _Other)
    {
        ShareOx((std.ox*)x, (std.ox*)_Other);
    }

    internal static unsafe void CopyJo(std.JoBase* x, std.JoBase* _Other)
    {
        ShareOw((std.ow*)x, (std.ow*)_Other);
    }

    /// <summary>
    /// Returns x without reading or writing through it.
    /// </summary>
    internal static unsafe std.GkIterator* ForwardGkIterator(std.GkIterator* x)
    {
        return x;
    }

    /// <summary>
    /// Copies the doubles from _First up to _Last to _Dest through CopyDoubles, passing the GnInfo
    /// that GetGnInfo gives for x, and returns whatever CopyDoubles returns.
    /// </summary>
    internal static unsafe double* CopyDoubleRange(std.NativeBlock24L* x, double* _First, double* _Last, double* _Dest)
    {
        double* result = CopyDoubles(_First, _Last, _Dest, GetGnInfo(x));
        return result;
    }

    /// <summary>
    /// Same as CopyDoubleRange, for scan measurements, passing the buffer as viewed through
    /// ViewAsGuFromDv.
    /// </summary>
    internal static unsafe ClrInterfaceCPP.CScanMeasurement* CopyScanRange(std.NativeBlock24H* __unnamed0, ClrInterfaceCPP.CScanMeasurement* _First, ClrInterfaceCPP.CScanMeasurement* _Last, ClrInterfaceCPP.CScanMeasurement* _Dest)
    {
        ClrInterfaceCPP.CScanMeasurement* result = CopyScanMeasurements(_First, _Last, _Dest, ViewAsGuFromDv(__unnamed0));
        return result;
    }

    /// <summary>
    /// Reads back the count that SetChronoCount stores in the first 8 bytes of x.
    /// </summary>
    internal static unsafe long ReadChronoCount(std.chrono.ChronoBlock8A* x)
    {
        long result = *(long*)x;
        return result;
    }
}
