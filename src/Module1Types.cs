// Plain declarations of the MSVC run-time types that the C++/CLI Module1.cs names.
// They stand in for the native types of the mixed-mode assembly: nothing reads them;
// the program uses Module1.Sleep, the EPOMod_ and SGMod_ calls and Module1.uOldRMCRxCount.


internal struct FrameInfo { }
/// <summary>
/// Each of these structs declares no members, so its only value is default(T) and it carries no
/// data.
/// </summary>
internal struct HDC__ { }
internal struct HFONT__ { }
internal struct HGLRC__ { }
internal struct HINSTANCE__ { }
internal struct HWND__ { }
internal struct PMD { }
internal struct _Cvtvec { }
internal struct _Fac_node { }
internal struct _Fac_tidy_reg_t { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct __type_info_node { }
internal struct _s__CatchableType { }
internal struct _s__RTTIBaseClassDescriptor2 { }
internal struct _s__RTTIClassHierarchyDescriptor { }
internal struct _s__RTTICompleteObjectLocator { }
internal struct _s__ThrowInfo { }
internal struct _tiddata { }
internal struct bad_alloc { }
internal struct bi { }
internal struct bj { }
internal struct bk { }
internal struct bl { }
internal struct bm { }
internal struct bn { }
internal struct bo { }
internal struct bp { }
internal struct bq { }
internal struct br { }
internal struct bs { }
internal struct bt { }
internal struct bu { }
internal struct bv { }
internal struct bw { }
internal struct bx { }
internal struct bz { }
internal struct ca { }
internal struct fv { }
internal struct fw { }
internal struct fx { }
internal struct fy { }
internal struct fz { }
internal struct ga { }
internal struct gb { }
internal struct gc { }
internal struct gd { }
internal struct ge { }
internal struct gf { }
internal struct gg { }
internal struct gh { }
internal struct gl { }
internal struct ja { }
internal struct kh { }
internal struct kp { }
internal struct kq { }
internal struct kr { }
internal struct kt { }
internal struct kw { }
internal struct lconv { }
internal struct localeinfo_struct { }
internal struct lu { }
internal struct ly { }
internal struct oy { }
internal struct oz { }
internal struct pa { }
internal struct pb { }
internal struct pc { }
internal struct pd { }
internal struct pe { }
internal struct pf { }
internal struct qa { }
internal struct tagPIXELFORMATDESCRIPTOR { }
internal struct tm { }
internal struct _EXCEPTION_POINTERS { }

/// <summary>
/// The nested types are named locale.id, locale.facet and locale._Locimp; moving them out of locale
/// would change those names.
/// </summary>
internal struct locale
{
  internal struct id { }
  internal struct facet { }
  internal struct _Locimp { }
}

internal struct Progress
{
  /// <summary>
  /// An enum without members still has int underneath: default(Progress.State) is 0 and any int can
  /// be cast to it, but it has no named value.
  /// </summary>
  internal enum State { }
}

// The signal simulator's command and signal types (SpGenDLL imports of Module1).
public enum GPS_SIM_CMDTYPE { GSIM_SCN_SELECT, GSIM_SCN_RUN, GSIM_SCN_END, GSIM_SIG_MUTE }

/// <summary>
/// The members take implicit values in declaration order: GSIM_SIG_GPS 0, GSIM_SIG_GLONASS 1,
/// GSIM_SIG_BEIDOU 2. GPS_SIM_CMDTYPE above runs the same way from 0 to 3, so inserting or
/// reordering a member changes every later value.
/// </summary>
public enum GNSS_SIM_SIGTYPE { GSIM_SIG_GPS, GSIM_SIG_GLONASS, GSIM_SIG_BEIDOU }

namespace vc_attributes
{
  /// <summary>
  /// In namespace vc_attributes these are named vc_attributes.YesNoMaybe and
  /// vc_attributes.AccessType; like Progress.State they have no named members.
  /// </summary>
  internal enum YesNoMaybe { }
  internal enum AccessType { }
}
