// Stand-in for the C++ standard library types (namespace std) and the C++/CLI runtime tag
// (namespace g) that the helpers (Module1, in src/) name: layouts only.
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeBlock8F { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OsBase { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct JnBase { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct JoBase { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Container_proxy { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Ref_count_base { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct np { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct nt { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct oa { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct od { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct oh { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ow { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ox { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24A { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24B { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24F { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24G { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24H { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24L { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24M { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NoBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NsBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NzBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ObBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct OgBase { }
	/// <summary>
	/// exception here is a 24-byte blank with no what() member, unlike the C++ std::exception,
	/// which is polymorphic and exposes what().
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct exception { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct invalid_argument { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct logic_error { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct nx { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct BlNode { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct BuString { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct NwBase { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ng { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct NfBase { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct NjBase { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct OjBase { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct it { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct mk { }
	[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct MjBase { }
	[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct NiBase { }
	[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct ms { }
	[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct MrBase { }
	[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct hu { }
	[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct mw { }
	[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct nc { }
	[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct MvBase { }
	[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct NbBase { }
	[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct FqBucket { }
	[StructLayout(LayoutKind.Sequential, Size = 144)] internal struct GaElement { }
	internal struct EgMap { internal struct _Copy_tag { } }
	internal struct FzBase { internal struct _Copy_tag { } }
	internal struct BjBase { } internal struct BxBase { } internal struct BzBase { } internal struct EkBase { } internal struct FlIterator { } internal struct FoIterator { }
	internal struct GbBase { } internal struct GdAllocator { } internal struct GhHelper { } internal struct GiStore { } internal struct GjTag { } internal struct GkIterator { }
	internal struct GlBase { } internal struct GmBase { } internal struct GnInfo { } internal struct GoNode { } internal struct GpAllocator { } internal struct GqComparer { }
	internal struct GrBase { } internal struct GsBase { } internal struct GuTraits { } internal struct GwBase { } internal struct GzBase { } internal struct HaBase { }
	internal struct HgStorage { } internal struct IaBase { } internal struct IjPair { } internal struct IuBase { } internal struct JpBase { } internal struct LzString { }
	internal struct MiVector { } internal struct MpBase { } internal struct MqVector { } internal struct MuVector { } internal struct NaVector { } internal struct NeVector { }
	internal struct NhVector { } internal struct NkBase { } internal struct NlVector { } internal struct NnVector { } internal struct NrVector { } internal struct NvVector { }
	internal struct NyVector { } internal struct ObVector { } internal struct OfVector { } internal struct OmIterator { } internal struct OoVector { } internal struct OpIterator { }
	internal struct OqIterator { } internal struct OuIterator { } internal struct OvIterator { } internal struct OyIterator { } internal struct OzBase { } internal struct PairProxyBase { }
	/// <summary>
	/// _Container_base12 is an empty struct here, while the C++ standard library class of that name
	/// holds a pointer to its _Container_proxy, so code that reads that pointer finds nothing in
	/// this stub.
	/// </summary>
	internal struct PsBase { } internal struct RmBase { } internal struct SettingCopyTag { } internal struct TargetCopyTag { } internal struct _Container_base0 { } internal struct _Container_base12 { }
	internal struct _Exact_args_t { } internal struct _Iterator_base0 { } internal struct _One_then_variadic_args_t { } internal struct _Zero_then_variadic_args_t { } internal struct gx { } internal struct hb { }
	internal struct mb { } internal struct mc { } internal struct md { } internal struct me { } internal struct mf { } internal struct mg { }
	internal struct mh { } internal struct piecewise_construct_t { } internal struct rg { } internal struct rh { } internal struct ri { } internal struct rj { }
	internal struct sz { } internal struct ta { } internal struct tb { } internal struct tc { } internal struct te { } internal struct tf { }
	internal struct tg { }
}

namespace std.chrono
{
	internal struct ChronoBlock8A { }
	internal struct ChronoBlock8B { }
}

namespace g
{
	internal struct __clr_placement_new_t { }
}
