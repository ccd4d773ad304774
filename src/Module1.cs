/*
 * Declares process-wide native state and the native entry points that use it, all as static
 * members of one managed type. Every field carries FixedAddressValueType, so its value stays at
 * one address for its whole lifetime and a pointer taken to it survives garbage collections. Each
 * field starts at its default (zero, false, null, or an enum's zero member) until other code
 * writes it. Each extern method binds to a DLL export on first call, covering the C run time,
 * kernel, GDI, USER, shell, OpenGL, GLU and the EPOMod_ and SGMod_ exports. Calls that share
 * native state need an order: a current rendering context before drawing, and an initialized
 * critical section before entry.
 */
using Microsoft.VisualC;
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using PriraLor;
using vc_attributes;

internal partial class Module1
{
  /// <summary>
  /// FixedAddressValueType makes the address of each static value below stable: the runtime keeps
  /// the value in one pinned place, so code may take its address, hand it to native code and keep
  /// using it. Remove the attribute from a field whose address escapes and a collection may move
  /// the value, leaving native code writing through a stale pointer.
  /// </summary>
  [FixedAddressValueType]
  internal static double qc;

  [FixedAddressValueType]
  internal static double qe;

  /// <summary>
  /// A long run of records typed as RTTI complete object locators starts here, followed by class
  /// hierarchy descriptors and then base class descriptor records. Keep each field's declared type.
  /// A different record type has a different size and layout, and native code reading the record
  /// through a pointer taken from its fixed address would then read the wrong bytes.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rc;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator re;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rg;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ri;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rk;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rm;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ro;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rq;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rs;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ru;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator rw;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ry;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator sa;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator sc;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator se;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator sg;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator si;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator sk;

  /// <summary>
  /// This run switches to hierarchy descriptor records. Like every static here, each is a single
  /// instance shared by all threads of the application domain, and nothing in these declarations
  /// synchronizes writes to it.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor sm;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor so;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor sq;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ss;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor su;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor sw;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor sy;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ta;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tc;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor te;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tg;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ti;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tk;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tn;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tp;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tr;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tt;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor tv;

  /// <summary>
  /// The fields from here to the next descriptor run use short-named value types. A value-type
  /// static is read and written in place through its fixed address; copying it into a local and
  /// changing the copy leaves the static unchanged. Code that must update the shared instance has
  /// to use the field directly or a ref or pointer to it.
  /// </summary>
  [FixedAddressValueType]
  internal static bi tx;

  [FixedAddressValueType]
  internal static bi tz;

  [FixedAddressValueType]
  internal static bi ub;

  [FixedAddressValueType]
  internal static bj ud;

  [FixedAddressValueType]
  internal static bi uf;

  [FixedAddressValueType]
  internal static bi uh;

  [FixedAddressValueType]
  internal static bi uj;

  [FixedAddressValueType]
  internal static bi ul;

  [FixedAddressValueType]
  internal static bj un;

  [FixedAddressValueType]
  internal static bk up;

  [FixedAddressValueType]
  internal static bj ur;

  [FixedAddressValueType]
  internal static bi ut;

  [FixedAddressValueType]
  internal static bj uv;

  [FixedAddressValueType]
  internal static bj ux;

  [FixedAddressValueType]
  internal static bi uz;

  [FixedAddressValueType]
  internal static bj vb;

  [FixedAddressValueType]
  internal static bj vd;

  [FixedAddressValueType]
  internal static bk vf;

  /// <summary>
  /// Another run of base class descriptor records starts here. They are kept apart from the locator
  /// and hierarchy runs only by declaration order, which has no effect on managed behavior.
  /// Reordering the declarations is harmless; renaming or retyping one means updating every place
  /// that takes its address.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vh;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vj;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vl;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vn;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vp;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vr;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vt;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vv;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vx;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 vz;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wb;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wd;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wf;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wh;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wj;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wl;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wn;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 wp;

  /// <summary>
  /// From here up to the first int field the declarations mix many short-named struct types, with
  /// some types repeated in scattered places. Each field is still a separate pinned instance: two
  /// fields of the same type share no storage, and writing one never changes the other.
  /// </summary>
  [FixedAddressValueType]
  internal static bl wr;

  [FixedAddressValueType]
  internal static bm wt;

  [FixedAddressValueType]
  internal static bn wv;

  [FixedAddressValueType]
  internal static bo wx;

  [FixedAddressValueType]
  internal static bp wz;

  [FixedAddressValueType]
  internal static bp xb;

  [FixedAddressValueType]
  internal static bq xd;

  [FixedAddressValueType]
  internal static bp xf;

  [FixedAddressValueType]
  internal static bl xh;

  [FixedAddressValueType]
  internal static br xj;

  [FixedAddressValueType]
  internal static bq xl;

  [FixedAddressValueType]
  internal static bs xn;

  [FixedAddressValueType]
  internal static bt xp;

  [FixedAddressValueType]
  internal static bu xr;

  [FixedAddressValueType]
  internal static bv xt;

  [FixedAddressValueType]
  internal static bw xv;

  [FixedAddressValueType]
  internal static bo xx;

  [FixedAddressValueType]
  internal static bw xz;

  /// <summary>
  /// A long run of fields of one struct type begins here, broken once by a field of another type.
  /// They are independent values that happen to share a type. A loop cannot walk them as an array,
  /// because the language gives no guarantee that statics are contiguous or in declaration order in
  /// memory.
  /// </summary>
  [FixedAddressValueType]
  internal static bz yb;

  [FixedAddressValueType]
  internal static bz yd;

  [FixedAddressValueType]
  internal static bz yf;

  [FixedAddressValueType]
  internal static bz yh;

  [FixedAddressValueType]
  internal static bz yj;

  [FixedAddressValueType]
  internal static bz yl;

  [FixedAddressValueType]
  internal static bz yn;

  [FixedAddressValueType]
  internal static bz yp;

  [FixedAddressValueType]
  internal static bz yr;

  [FixedAddressValueType]
  internal static ca yt;

  [FixedAddressValueType]
  internal static bz yv;

  [FixedAddressValueType]
  internal static bz yx;

  [FixedAddressValueType]
  internal static bz yz;

  [FixedAddressValueType]
  internal static bz zb;

  [FixedAddressValueType]
  internal static bz zd;

  [FixedAddressValueType]
  internal static bz zf;

  [FixedAddressValueType]
  internal static bz zh;

  [FixedAddressValueType]
  internal static bz zj;

  /// <summary>
  /// Plain numeric statics start here. An int holds -2147483648 through 2147483647 and, outside a
  /// checked context, wraps on overflow: 2147483647 + 1 becomes -2147483648 without any exception.
  /// </summary>
  [FixedAddressValueType]
  internal static int zl;

  [FixedAddressValueType]
  internal static int zn;

  /// <summary>
  /// Six doubles, each starting at 0.0. Equality tests on computed doubles are fragile: 0.1 + 0.2
  /// yields 0.30000000000000004, not 0.3, so comparisons against these values need a tolerance
  /// rather than ==.
  /// </summary>
  [FixedAddressValueType]
  internal static double aey;

  [FixedAddressValueType]
  internal static double afa;

  [FixedAddressValueType]
  internal static double afc;

  [FixedAddressValueType]
  internal static double afe;

  [FixedAddressValueType]
  internal static double afg;

  [FixedAddressValueType]
  internal static double afi;

  /// <summary>
  /// A second, larger block of RTTI locator, hierarchy and base class records starts here and runs
  /// to the short-named fields further down. The same rule applies: the address of each record is
  /// stable, and any pointer stored into one record that refers to another stays valid only because
  /// both are fixed.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahe;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahg;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahi;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahk;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahm;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aho;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahq;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahs;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahu;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahw;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ahy;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aia;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aic;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aie;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aig;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aii;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aik;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aim;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aio;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aiq;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ais;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aiu;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aiw;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aiy;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator aja;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ajc;

  /// <summary>
  /// Hierarchy descriptor records again, twenty-seven in a row. A record left at its default
  /// contents holds only zero bytes, so nothing that reads one should treat it as filled in until
  /// some other code has written it.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aje;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajg;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aji;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajk;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajm;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajo;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajq;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajs;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aju;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajw;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ajy;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aka;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor akc;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ake;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor akg;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aki;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor akk;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor akm;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ako;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor akq;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aks;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aku;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor akw;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor aky;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ala;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor alc;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ale;

  /// <summary>
  /// A mixed run of short-named struct types begins here, interleaving fv, bk, bi and bj fields. As
  /// with the earlier runs, the field name is the only handle other code has on each instance, so
  /// the type and name together must stay as declared.
  /// </summary>
  [FixedAddressValueType]
  internal static fv alg;

  [FixedAddressValueType]
  internal static bk ali;

  [FixedAddressValueType]
  internal static fv alk;

  [FixedAddressValueType]
  internal static bi alm;

  [FixedAddressValueType]
  internal static fv alo;

  [FixedAddressValueType]
  internal static bi alq;

  [FixedAddressValueType]
  internal static bk als;

  [FixedAddressValueType]
  internal static fv alv;

  [FixedAddressValueType]
  internal static bi alx;

  [FixedAddressValueType]
  internal static bi alz;

  [FixedAddressValueType]
  internal static bi amb;

  [FixedAddressValueType]
  internal static bj amd;

  [FixedAddressValueType]
  internal static bi amf;

  [FixedAddressValueType]
  internal static bi amh;

  [FixedAddressValueType]
  internal static bj amj;

  [FixedAddressValueType]
  internal static bj aml;

  [FixedAddressValueType]
  internal static bk amn;

  [FixedAddressValueType]
  internal static fv amp;

  [FixedAddressValueType]
  internal static fv amr;

  [FixedAddressValueType]
  internal static bk amt;

  [FixedAddressValueType]
  internal static bi amv;

  [FixedAddressValueType]
  internal static fv amx;

  [FixedAddressValueType]
  internal static fv amz;

  [FixedAddressValueType]
  internal static bk anb;

  [FixedAddressValueType]
  internal static bi ane;

  [FixedAddressValueType]
  internal static bj ang;

  [FixedAddressValueType]
  internal static bk ani;

  /// <summary>
  /// Base class descriptor records, thirty-three in a row. Their fixed addresses let records
  /// elsewhere in this block point at them; a record moved by a collection would silently break
  /// every such link.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ank;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 anm;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ano;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 anq;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ans;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 anu;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 anw;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 any;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoa;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoc;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoe;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aog;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoi;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aok;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aom;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoo;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoq;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aos;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aou;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aow;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aoy;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apa;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apc;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ape;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apg;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 api;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apk;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apm;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apo;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apq;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 aps;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apu;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 apw;

  /// <summary>
  /// Another mixed run of short-named struct types starts here and continues until the facet
  /// pointers. It repeats several types seen earlier; repeating a type creates a new, separate
  /// instance rather than an alias of the earlier field.
  /// </summary>
  [FixedAddressValueType]
  internal static fw apy;

  [FixedAddressValueType]
  internal static fx aqa;

  [FixedAddressValueType]
  internal static fy aqc;

  [FixedAddressValueType]
  internal static fw aqe;

  [FixedAddressValueType]
  internal static bn aqg;

  [FixedAddressValueType]
  internal static bq aqi;

  [FixedAddressValueType]
  internal static bw aqk;

  [FixedAddressValueType]
  internal static bt aqm;

  [FixedAddressValueType]
  internal static bw aqo;

  [FixedAddressValueType]
  internal static bt aqq;

  [FixedAddressValueType]
  internal static bo aqs;

  [FixedAddressValueType]
  internal static bn aqu;

  [FixedAddressValueType]
  internal static bp aqw;

  [FixedAddressValueType]
  internal static bp aqy;

  [FixedAddressValueType]
  internal static bn ara;

  [FixedAddressValueType]
  internal static fx arc;

  [FixedAddressValueType]
  internal static fx are;

  [FixedAddressValueType]
  internal static fz arh;

  [FixedAddressValueType]
  internal static ga arj;

  [FixedAddressValueType]
  internal static fw arl;

  [FixedAddressValueType]
  internal static fw arn;

  [FixedAddressValueType]
  internal static fx arp;

  [FixedAddressValueType]
  internal static fy arr;

  [FixedAddressValueType]
  internal static bw art;

  [FixedAddressValueType]
  internal static bu arv;

  [FixedAddressValueType]
  internal static gb arx;

  [FixedAddressValueType]
  internal static bx arz;

  [FixedAddressValueType]
  internal static gc asb;

  [FixedAddressValueType]
  internal static bx asd;

  [FixedAddressValueType]
  internal static gb asf;

  [FixedAddressValueType]
  internal static bx ash;

  [FixedAddressValueType]
  internal static bz asj;

  [FixedAddressValueType]
  internal static bz asl;

  [FixedAddressValueType]
  internal static gd asn;

  [FixedAddressValueType]
  internal static ge asp;

  [FixedAddressValueType]
  internal static gf asr;

  [FixedAddressValueType]
  internal static gf ast;

  [FixedAddressValueType]
  internal static ge asv;

  [FixedAddressValueType]
  internal static bx asx;

  [FixedAddressValueType]
  internal static gg asz;

  [FixedAddressValueType]
  internal static gg atb;

  [FixedAddressValueType]
  internal static ca atd;

  [FixedAddressValueType]
  internal static bx atf;

  [FixedAddressValueType]
  internal static bx ath;

  [FixedAddressValueType]
  internal static gb atj;

  [FixedAddressValueType]
  internal static bx atl;

  [FixedAddressValueType]
  internal static gb atn;

  [FixedAddressValueType]
  internal static bx atp;

  [FixedAddressValueType]
  internal static gc atr;

  [FixedAddressValueType]
  internal static bx att;

  [FixedAddressValueType]
  internal static gb atv;

  [FixedAddressValueType]
  internal static bx atx;

  [FixedAddressValueType]
  internal static gb atz;

  [FixedAddressValueType]
  internal static bx aub;

  [FixedAddressValueType]
  internal static gc aud;

  [FixedAddressValueType]
  internal static bx auf;

  [FixedAddressValueType]
  internal static bx auh;

  /// <summary>
  /// Three unmanaged pointers to locale facets. A pointer static defaults to null, so dereferencing
  /// one before it is assigned causes an access violation rather than a NullReferenceException.
  /// Because the field itself has a fixed address, native code may be given the field's address and
  /// store a facet pointer into it.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe locale.facet* auj;

  [FixedAddressValueType]
  internal static unsafe locale.facet* aul;

  [FixedAddressValueType]
  internal static unsafe locale.facet* aun;

  /// <summary>
  /// _s__ThrowInfo is the record type that the _CxxThrowException binding near the end takes as its
  /// second argument. The fixed address is what makes the address of this field a pointer that
  /// stays valid for the whole call, including the native unwinding the call starts.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__ThrowInfo aup;

  [FixedAddressValueType]
  internal static gh aur;

  /// <summary>
  /// _s__CatchableType records sit beside the throw records declared just above. Keep each one
  /// typed as declared; a record reached through a pointer must have the layout its reader expects.
  /// </summary>
  [FixedAddressValueType]
  internal static _s__CatchableType aut;

  [FixedAddressValueType]
  internal static _s__ThrowInfo auv;

  [FixedAddressValueType]
  internal static gh aux;

  [FixedAddressValueType]
  internal static _s__CatchableType auz;

  /// <summary>
  /// As a uint, this field wraps instead of turning negative. A difference taken in unchecked uint
  /// arithmetic survives one wrap: a later value of 5 minus a stored value of 4294967294 gives 7.
  /// </summary>
  [FixedAddressValueType]
  internal static uint uOldRMCRxCount;

  [FixedAddressValueType]
  internal static _s__ThrowInfo avc;

  [FixedAddressValueType]
  internal static gl ave;

  [FixedAddressValueType]
  internal static _s__CatchableType avg;

  [FixedAddressValueType]
  internal static _s__CatchableType avi;

  /// <summary>
  /// Two more short-named struct fields, followed by another throw record and its catchable
  /// records. Each has its own fixed address, even when it has the same type as a field declared
  /// earlier.
  /// </summary>
  [FixedAddressValueType]
  internal static bp avk;

  [FixedAddressValueType]
  internal static bq avm;

  [FixedAddressValueType]
  internal static _s__ThrowInfo axh;

  [FixedAddressValueType]
  internal static gh axj;

  [FixedAddressValueType]
  internal static _s__CatchableType axl;

  [FixedAddressValueType]
  internal static _s__CatchableType axn;

  /// <summary>
  /// From here ints and doubles mostly come in pairs. Converting an int to a double is always
  /// exact. Casting a double back to an int truncates toward zero, so (int)-2.7 is -2 and (int)2.7
  /// is 2; a double outside the int range gives an unspecified result in unchecked code.
  /// </summary>
  [FixedAddressValueType]
  internal static int axp;

  [FixedAddressValueType]
  internal static int axr;

  [FixedAddressValueType]
  internal static double axt;

  [FixedAddressValueType]
  internal static double axv;

  [FixedAddressValueType]
  internal static int axx;

  [FixedAddressValueType]
  internal static int axz;

  [FixedAddressValueType]
  internal static double ayb;

  [FixedAddressValueType]
  internal static double ayd;

  [FixedAddressValueType]
  internal static int ayf;

  [FixedAddressValueType]
  internal static int ayh;

  [FixedAddressValueType]
  internal static double ayj;

  [FixedAddressValueType]
  internal static double ayl;

  [FixedAddressValueType]
  internal static int ayn;

  [FixedAddressValueType]
  internal static int ayp;

  /// <summary>
  /// Three GCHandle values. The default GCHandle is unallocated and IsAllocated is false for it.
  /// Once GCHandle.Alloc fills one, it keeps its target alive, and pinned too if it was allocated
  /// as Pinned, until Free is called. Calling Free twice, or reading Target after Free, throws
  /// InvalidOperationException.
  /// </summary>
  [FixedAddressValueType]
  internal static GCHandle ayr;

  [FixedAddressValueType]
  internal static GCHandle ays;

  [FixedAddressValueType]
  internal static GCHandle ayt;

  /// <summary>
  /// The int and double pairs resume and run through many fields. Every one is written and read
  /// with no locking. On any platform a double or an int write is atomic on its own, but a pair of
  /// fields updated together can be seen half-updated by another thread.
  /// </summary>
  [FixedAddressValueType]
  internal static double ayu;

  [FixedAddressValueType]
  internal static double ayw;

  [FixedAddressValueType]
  internal static int ayy;

  [FixedAddressValueType]
  internal static int aza;

  [FixedAddressValueType]
  internal static double azc;

  [FixedAddressValueType]
  internal static double aze;

  [FixedAddressValueType]
  internal static int azg;

  [FixedAddressValueType]
  internal static int azi;

  [FixedAddressValueType]
  internal static double azk;

  [FixedAddressValueType]
  internal static double azm;

  [FixedAddressValueType]
  internal static int azo;

  [FixedAddressValueType]
  internal static int azq;

  [FixedAddressValueType]
  internal static double azs;

  [FixedAddressValueType]
  internal static double azu;

  [FixedAddressValueType]
  internal static double azw;

  [FixedAddressValueType]
  internal static double azy;

  [FixedAddressValueType]
  internal static int baa;

  [FixedAddressValueType]
  internal static int bac;

  [FixedAddressValueType]
  internal static double bae;

  [FixedAddressValueType]
  internal static double bag;

  [FixedAddressValueType]
  internal static double bai;

  [FixedAddressValueType]
  internal static double bak;

  [FixedAddressValueType]
  internal static double bam;

  [FixedAddressValueType]
  internal static double bao;

  [FixedAddressValueType]
  internal static double baq;

  [FixedAddressValueType]
  internal static double bas;

  [FixedAddressValueType]
  internal static double bau;

  [FixedAddressValueType]
  internal static double baw;

  [FixedAddressValueType]
  internal static double bay;

  [FixedAddressValueType]
  internal static double bba;

  [FixedAddressValueType]
  internal static double bbc;

  [FixedAddressValueType]
  internal static double bbe;

  [FixedAddressValueType]
  internal static double bbg;

  [FixedAddressValueType]
  internal static double bbi;

  [FixedAddressValueType]
  internal static double bbk;

  [FixedAddressValueType]
  internal static double bbm;

  [FixedAddressValueType]
  internal static int bbo;

  [FixedAddressValueType]
  internal static int bbq;

  [FixedAddressValueType]
  internal static double bbs;

  [FixedAddressValueType]
  internal static double bbu;

  [FixedAddressValueType]
  internal static double bbw;

  [FixedAddressValueType]
  internal static double bby;

  [FixedAddressValueType]
  internal static double bca;

  [FixedAddressValueType]
  internal static double bcc;

  /// <summary>
  /// Signed and unsigned ints mix here. Assigning a uint above int.MaxValue to an int with an
  /// unchecked cast gives a negative number: 3000000000 becomes -1294967296. Comparing an int with
  /// a uint promotes both to long, so -1 &lt; 0u is true.
  /// </summary>
  [FixedAddressValueType]
  internal static int bce;

  [FixedAddressValueType]
  internal static int bcf;

  [FixedAddressValueType]
  internal static int bcg;

  [FixedAddressValueType]
  internal static uint bch;

  [FixedAddressValueType]
  internal static int bci;

  [FixedAddressValueType]
  internal static uint bcj;

  [FixedAddressValueType]
  internal static int bck;

  [FixedAddressValueType]
  internal static int bcm;

  [FixedAddressValueType]
  internal static double bco;

  [FixedAddressValueType]
  internal static double bcq;

  [FixedAddressValueType]
  internal static int bcs;

  [FixedAddressValueType]
  internal static int bcu;

  [FixedAddressValueType]
  internal static double bcw;

  [FixedAddressValueType]
  internal static double bcy;

  /// <summary>
  /// Two bytes holding 0 through 255. Arithmetic on them is done in int, so storing a result back
  /// needs a cast that wraps: (byte)(255 + 1) is 0.
  /// </summary>
  [FixedAddressValueType]
  internal static byte bdo;

  [FixedAddressValueType]
  internal static byte bdp;

  [FixedAddressValueType]
  internal static int bdq;

  [FixedAddressValueType]
  internal static int bdr;

  [FixedAddressValueType]
  internal static int bds;

  [FixedAddressValueType]
  internal static uint bdt;

  [FixedAddressValueType]
  internal static int bdu;

  [FixedAddressValueType]
  internal static int bdw;

  [FixedAddressValueType]
  internal static double bdy;

  [FixedAddressValueType]
  internal static double bea;

  /// <summary>
  /// A bool static starts as false. A managed bool occupies one byte in memory, so native code
  /// writing into it through its fixed address must write a single byte of 0 or 1, not a four-byte
  /// BOOL.
  /// </summary>
  [FixedAddressValueType]
  internal static bool beu;

  [FixedAddressValueType]
  internal static uint bev;

  [FixedAddressValueType]
  internal static int bew;

  [FixedAddressValueType]
  internal static int bey;

  [FixedAddressValueType]
  internal static double bfa;

  [FixedAddressValueType]
  internal static double bfc;

  [FixedAddressValueType]
  internal static double bfe;

  [FixedAddressValueType]
  internal static double bfg;

  [FixedAddressValueType]
  internal static int bfi;

  [FixedAddressValueType]
  internal static int bfk;

  [FixedAddressValueType]
  internal static double bfm;

  [FixedAddressValueType]
  internal static double bfo;

  [FixedAddressValueType]
  internal static double bfq;

  [FixedAddressValueType]
  internal static double bfs;

  [FixedAddressValueType]
  internal static double bfu;

  [FixedAddressValueType]
  internal static double bfw;

  [FixedAddressValueType]
  internal static int bfy;

  [FixedAddressValueType]
  internal static int bga;

  [FixedAddressValueType]
  internal static double bgc;

  [FixedAddressValueType]
  internal static double bge;

  [FixedAddressValueType]
  internal static int bgg;

  [FixedAddressValueType]
  internal static int bgi;

  [FixedAddressValueType]
  internal static double bgk;

  [FixedAddressValueType]
  internal static double bgm;

  [FixedAddressValueType]
  internal static int bgo;

  [FixedAddressValueType]
  internal static int bgq;

  [FixedAddressValueType]
  internal static double bgs;

  [FixedAddressValueType]
  internal static double bgu;

  [FixedAddressValueType]
  internal static double bgw;

  [FixedAddressValueType]
  internal static double bgy;

  [FixedAddressValueType]
  internal static int bha;

  [FixedAddressValueType]
  internal static int bhc;

  [FixedAddressValueType]
  internal static double bhe;

  [FixedAddressValueType]
  internal static double bhg;

  [FixedAddressValueType]
  internal static int bhi;

  [FixedAddressValueType]
  internal static int bhk;

  [FixedAddressValueType]
  internal static double bhm;

  [FixedAddressValueType]
  internal static double bho;

  [FixedAddressValueType]
  internal static int bhq;

  [FixedAddressValueType]
  internal static int bhs;

  [FixedAddressValueType]
  internal static double bhu;

  [FixedAddressValueType]
  internal static double bhw;

  [FixedAddressValueType]
  internal static double bhy;

  [FixedAddressValueType]
  internal static double bia;

  [FixedAddressValueType]
  internal static double bic;

  [FixedAddressValueType]
  internal static double bie;

  [FixedAddressValueType]
  internal static int big;

  [FixedAddressValueType]
  internal static int bii;

  [FixedAddressValueType]
  internal static double bik;

  [FixedAddressValueType]
  internal static double bim;

  [FixedAddressValueType]
  internal static int bio;

  [FixedAddressValueType]
  internal static int biq;

  [FixedAddressValueType]
  internal static double bis;

  [FixedAddressValueType]
  internal static double biu;

  [FixedAddressValueType]
  internal static int biw;

  [FixedAddressValueType]
  internal static int biy;

  [FixedAddressValueType]
  internal static double bja;

  [FixedAddressValueType]
  internal static double bjc;

  [FixedAddressValueType]
  internal static int bje;

  [FixedAddressValueType]
  internal static int bjg;

  [FixedAddressValueType]
  internal static double bji;

  [FixedAddressValueType]
  internal static double bjk;

  [FixedAddressValueType]
  internal static int bjm;

  [FixedAddressValueType]
  internal static int bjo;

  [FixedAddressValueType]
  internal static double bjq;

  [FixedAddressValueType]
  internal static double bjs;

  [FixedAddressValueType]
  internal static int bju;

  [FixedAddressValueType]
  internal static int bjw;

  [FixedAddressValueType]
  internal static double bjy;

  [FixedAddressValueType]
  internal static double bka;

  [FixedAddressValueType]
  internal static int bkc;

  [FixedAddressValueType]
  internal static int bke;

  [FixedAddressValueType]
  internal static double bkg;

  [FixedAddressValueType]
  internal static double bki;

  [FixedAddressValueType]
  internal static int bkk;

  [FixedAddressValueType]
  internal static int bkm;

  [FixedAddressValueType]
  internal static double bko;

  [FixedAddressValueType]
  internal static double bkq;

  [FixedAddressValueType]
  internal static int bks;

  [FixedAddressValueType]
  internal static int bku;

  [FixedAddressValueType]
  internal static double bkw;

  [FixedAddressValueType]
  internal static double bky;

  [FixedAddressValueType]
  internal static double bla;

  [FixedAddressValueType]
  internal static double blc;

  [FixedAddressValueType]
  internal static double ble;

  [FixedAddressValueType]
  internal static double blg;

  /// <summary>
  /// Fields typed with the AccessType and YesNoMaybe enumerations, which resolve through the
  /// vc_attributes import, start at their enumeration's zero value. They are ordinary values that
  /// code can read and set; assigning an integer not named by the enumeration is allowed by a cast
  /// and is stored unchanged.
  /// </summary>
  [FixedAddressValueType]
  internal static AccessType bli;

  [FixedAddressValueType]
  internal static AccessType blj;

  [FixedAddressValueType]
  internal static AccessType bll;

  [FixedAddressValueType]
  internal static YesNoMaybe bln;

  [FixedAddressValueType]
  internal static YesNoMaybe blq;

  [FixedAddressValueType]
  internal static int blr;

  [FixedAddressValueType]
  internal static AccessType bls;

  [FixedAddressValueType]
  internal static YesNoMaybe blt;

  [FixedAddressValueType]
  internal static int blx;

  [FixedAddressValueType]
  internal static int blz;

  [FixedAddressValueType]
  internal static double bmb;

  [FixedAddressValueType]
  internal static double bmd;

  [FixedAddressValueType]
  internal static int bmf;

  [FixedAddressValueType]
  internal static double bmi;

  [FixedAddressValueType]
  internal static AccessType bmj;

  /// <summary>
  /// Progress.State values start at that enumeration's zero member. A switch over one of these
  /// fields should keep a default branch, since an enum field can hold any value of its underlying
  /// type.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress.State bml;

  [FixedAddressValueType]
  internal static double bmn;

  [FixedAddressValueType]
  internal static AccessType bmo;

  [FixedAddressValueType]
  internal static AccessType bmq;

  [FixedAddressValueType]
  internal static bool bms;

  [FixedAddressValueType]
  internal static YesNoMaybe bmu;

  [FixedAddressValueType]
  internal static YesNoMaybe bmy;

  [FixedAddressValueType]
  internal static AccessType bna;

  [FixedAddressValueType]
  internal static YesNoMaybe bnb;

  [FixedAddressValueType]
  internal static Progress.State bnc;

  [FixedAddressValueType]
  internal static int bne;

  [FixedAddressValueType]
  internal static Progress.State bnh;

  [FixedAddressValueType]
  internal static Progress.State bnl;

  /// <summary>
  /// From here to the large block of enum-typed statics, struct records, throw records and numeric
  /// fields are interleaved in no grouped order. Each still follows the rules above: pinned,
  /// default-initialized, shared by all threads, unsynchronized.
  /// </summary>
  [FixedAddressValueType]
  internal static bq bnv;

  [FixedAddressValueType]
  internal static kp bnw;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor bnx;

  [FixedAddressValueType]
  internal static _s__CatchableType bnz;

  [FixedAddressValueType]
  internal static _s__ThrowInfo boa;

  [FixedAddressValueType]
  internal static _s__ThrowInfo bob;

  [FixedAddressValueType]
  internal static double bod;

  [FixedAddressValueType]
  internal static kq boe;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 bog;

  [FixedAddressValueType]
  internal static AccessType boi;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor bok;

  [FixedAddressValueType]
  internal static _s__CatchableType bol;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 bon;

  [FixedAddressValueType]
  internal static kh boo;

  [FixedAddressValueType]
  internal static ca bop;

  [FixedAddressValueType]
  internal static double bor;

  [FixedAddressValueType]
  internal static gh bos;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator bou;

  [FixedAddressValueType]
  internal static AccessType bov;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator box;

  [FixedAddressValueType]
  internal static AccessType boy;

  [FixedAddressValueType]
  internal static YesNoMaybe bpa;

  [FixedAddressValueType]
  internal static bj bpb;

  [FixedAddressValueType]
  internal static _s__ThrowInfo bpd;

  [FixedAddressValueType]
  internal static gh bpg;

  [FixedAddressValueType]
  internal static YesNoMaybe bpi;

  [FixedAddressValueType]
  internal static _s__CatchableType bpk;

  [FixedAddressValueType]
  internal static _s__CatchableType bpm;

  [FixedAddressValueType]
  internal static AccessType bpn;

  [FixedAddressValueType]
  internal static YesNoMaybe bpp;

  [FixedAddressValueType]
  internal static ca bpt;

  [FixedAddressValueType]
  internal static kr bpu;

  [FixedAddressValueType]
  internal static bj bpw;

  [FixedAddressValueType]
  internal static AccessType bqj;

  [FixedAddressValueType]
  internal static AccessType bqk;

  [FixedAddressValueType]
  internal static AccessType bqm;

  [FixedAddressValueType]
  internal static YesNoMaybe bqo;

  [FixedAddressValueType]
  internal static YesNoMaybe bqr;

  [FixedAddressValueType]
  internal static AccessType bqs;

  [FixedAddressValueType]
  internal static YesNoMaybe bqt;

  [FixedAddressValueType]
  internal static AccessType bqx;

  [FixedAddressValueType]
  internal static AccessType bqy;

  [FixedAddressValueType]
  internal static AccessType bra;

  [FixedAddressValueType]
  internal static YesNoMaybe brc;

  [FixedAddressValueType]
  internal static YesNoMaybe brf;

  [FixedAddressValueType]
  internal static AccessType brg;

  [FixedAddressValueType]
  internal static YesNoMaybe brh;

  [FixedAddressValueType]
  internal static AccessType brl;

  [FixedAddressValueType]
  internal static AccessType brm;

  [FixedAddressValueType]
  internal static AccessType bro;

  [FixedAddressValueType]
  internal static YesNoMaybe brq;

  [FixedAddressValueType]
  internal static YesNoMaybe brt;

  [FixedAddressValueType]
  internal static AccessType bru;

  [FixedAddressValueType]
  internal static YesNoMaybe brv;

  [FixedAddressValueType]
  internal static AccessType brz;

  [FixedAddressValueType]
  internal static AccessType bsa;

  [FixedAddressValueType]
  internal static AccessType bsc;

  [FixedAddressValueType]
  internal static YesNoMaybe bse;

  [FixedAddressValueType]
  internal static YesNoMaybe bsh;

  [FixedAddressValueType]
  internal static AccessType bsi;

  [FixedAddressValueType]
  internal static YesNoMaybe bsj;

  [FixedAddressValueType]
  internal static bk bso;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator bsq;

  [FixedAddressValueType]
  internal static bx bss;

  [FixedAddressValueType]
  internal static AccessType bst;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor bsu;

  [FixedAddressValueType]
  internal static AccessType bsv;

  [FixedAddressValueType]
  internal static AccessType bsx;

  [FixedAddressValueType]
  internal static YesNoMaybe bsz;

  [FixedAddressValueType]
  internal static YesNoMaybe btc;

  [FixedAddressValueType]
  internal static AccessType bte;

  [FixedAddressValueType]
  internal static YesNoMaybe btf;

  [FixedAddressValueType]
  internal static kt bth;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 btm;

  /// <summary>
  /// A single node-typed static with a fixed address. Any structure that links back to a static
  /// head needs that head to stay put, which this attribute guarantees.
  /// </summary>
  [FixedAddressValueType]
  internal static __type_info_node __type_info_root_node;

  [FixedAddressValueType]
  internal static AccessType bto;

  [FixedAddressValueType]
  internal static AccessType btp;

  [FixedAddressValueType]
  internal static AccessType btr;

  [FixedAddressValueType]
  internal static YesNoMaybe btt;

  [FixedAddressValueType]
  internal static YesNoMaybe btw;

  [FixedAddressValueType]
  internal static AccessType btx;

  [FixedAddressValueType]
  internal static YesNoMaybe bty;

  [FixedAddressValueType]
  internal static AccessType buc;

  [FixedAddressValueType]
  internal static AccessType bud;

  [FixedAddressValueType]
  internal static AccessType buf;

  [FixedAddressValueType]
  internal static YesNoMaybe buh;

  [FixedAddressValueType]
  internal static YesNoMaybe buk;

  [FixedAddressValueType]
  internal static AccessType bul;

  [FixedAddressValueType]
  internal static YesNoMaybe bum;

  [FixedAddressValueType]
  internal static AccessType buq;

  [FixedAddressValueType]
  internal static AccessType bur;

  [FixedAddressValueType]
  internal static AccessType but;

  [FixedAddressValueType]
  internal static YesNoMaybe buv;

  [FixedAddressValueType]
  internal static YesNoMaybe buy;

  [FixedAddressValueType]
  internal static AccessType buz;

  [FixedAddressValueType]
  internal static YesNoMaybe bva;

  [FixedAddressValueType]
  internal static AccessType bve;

  [FixedAddressValueType]
  internal static AccessType bvf;

  [FixedAddressValueType]
  internal static AccessType bvh;

  [FixedAddressValueType]
  internal static YesNoMaybe bvj;

  [FixedAddressValueType]
  internal static YesNoMaybe bvm;

  [FixedAddressValueType]
  internal static AccessType bvn;

  [FixedAddressValueType]
  internal static YesNoMaybe bvo;

  [FixedAddressValueType]
  internal static AccessType bvs;

  [FixedAddressValueType]
  internal static AccessType bvt;

  [FixedAddressValueType]
  internal static AccessType bvv;

  [FixedAddressValueType]
  internal static YesNoMaybe bvx;

  [FixedAddressValueType]
  internal static YesNoMaybe bwa;

  [FixedAddressValueType]
  internal static AccessType bwb;

  [FixedAddressValueType]
  internal static YesNoMaybe bwc;

  [FixedAddressValueType]
  internal static AccessType bwg;

  [FixedAddressValueType]
  internal static AccessType bwh;

  [FixedAddressValueType]
  internal static AccessType bwj;

  [FixedAddressValueType]
  internal static YesNoMaybe bwl;

  [FixedAddressValueType]
  internal static YesNoMaybe bwo;

  [FixedAddressValueType]
  internal static AccessType bwp;

  [FixedAddressValueType]
  internal static YesNoMaybe bwq;

  [FixedAddressValueType]
  internal static AccessType bwu;

  [FixedAddressValueType]
  internal static AccessType bwv;

  [FixedAddressValueType]
  internal static AccessType bwx;

  [FixedAddressValueType]
  internal static YesNoMaybe bwz;

  [FixedAddressValueType]
  internal static YesNoMaybe bxc;

  [FixedAddressValueType]
  internal static AccessType bxd;

  [FixedAddressValueType]
  internal static YesNoMaybe bxe;

  [FixedAddressValueType]
  internal static kw bxi;

  [FixedAddressValueType]
  internal static double bxk;

  [FixedAddressValueType]
  internal static AccessType bxl;

  /// <summary>
  /// A 64-bit long. In a 32-bit process, reads and writes of a long are not atomic, so another
  /// thread can see half of an update. Shared use should go through Interlocked.Read and
  /// Interlocked.Exchange.
  /// </summary>
  [FixedAddressValueType]
  internal static long bxn;

  [FixedAddressValueType]
  internal static bool bxp;

  [FixedAddressValueType]
  internal static double bxr;

  [FixedAddressValueType]
  internal static AccessType bxs;

  [FixedAddressValueType]
  internal static AccessType bxu;

  [FixedAddressValueType]
  internal static YesNoMaybe bxw;

  [FixedAddressValueType]
  internal static YesNoMaybe bya;

  [FixedAddressValueType]
  internal static int byb;

  [FixedAddressValueType]
  internal static AccessType byd;

  [FixedAddressValueType]
  internal static YesNoMaybe bye;

  [FixedAddressValueType]
  internal static ja byh;

  [FixedAddressValueType]
  internal static AccessType byk;

  [FixedAddressValueType]
  internal static AccessType byl;

  [FixedAddressValueType]
  internal static AccessType byn;

  [FixedAddressValueType]
  internal static YesNoMaybe byp;

  [FixedAddressValueType]
  internal static YesNoMaybe bys;

  [FixedAddressValueType]
  internal static AccessType byt;

  [FixedAddressValueType]
  internal static YesNoMaybe byu;

  /// <summary>
  /// locale.id statics begin appearing here, interleaved with other records. Each is a distinct
  /// instance at its own fixed address, so two ids are never equal by sharing storage.
  /// </summary>
  [FixedAddressValueType]
  internal static locale.id bze;

  [FixedAddressValueType]
  internal static bw bzg;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 bzi;

  [FixedAddressValueType]
  internal static bx bzk;

  [FixedAddressValueType]
  internal static locale.id bzl;

  [FixedAddressValueType]
  internal static double bzn;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 bzo;

  [FixedAddressValueType]
  internal static AccessType bzp;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor bzr;

  /// <summary>
  /// A _Fac_tidy_reg_t record, followed by a _Fac_node pointer and _Locimp pointers further on. The
  /// pointer fields start as null and are unmanaged. The garbage collector does not track what they
  /// point to, so memory they reference must be released through whatever native routine allocated
  /// it.
  /// </summary>
  [FixedAddressValueType]
  internal static _Fac_tidy_reg_t bzs;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator bzu;

  [FixedAddressValueType]
  internal static bool bzx;

  [FixedAddressValueType]
  internal static bx bzy;

  [FixedAddressValueType]
  internal static double caa;

  [FixedAddressValueType]
  internal static unsafe _Fac_node* cab;

  [FixedAddressValueType]
  internal static unsafe locale._Locimp* cad;

  [FixedAddressValueType]
  internal static AccessType cae;

  [FixedAddressValueType]
  internal static AccessType cag;

  [FixedAddressValueType]
  internal static YesNoMaybe cai;

  [FixedAddressValueType]
  internal static bj caj;

  [FixedAddressValueType]
  internal static bx cak;

  /// <summary>
  /// A whole locale value stored by value. Changing the static means changing this fixed instance
  /// in place, not replacing a reference.
  /// </summary>
  [FixedAddressValueType]
  internal static locale cal;

  [FixedAddressValueType]
  internal static bj can;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cap;

  [FixedAddressValueType]
  internal static YesNoMaybe cau;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cav;

  [FixedAddressValueType]
  internal static unsafe locale._Locimp* cax;

  [FixedAddressValueType]
  internal static bj caz;

  [FixedAddressValueType]
  internal static locale.id cbb;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cbd;

  [FixedAddressValueType]
  internal static AccessType cbe;

  [FixedAddressValueType]
  internal static locale.id cbg;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cbi;

  [FixedAddressValueType]
  internal static bt cbk;

  [FixedAddressValueType]
  internal static YesNoMaybe cbl;

  [FixedAddressValueType]
  internal static uint cbm;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cbp;

  [FixedAddressValueType]
  internal static bo cbr;

  [FixedAddressValueType]
  internal static int cbx;

  [FixedAddressValueType]
  internal static locale.id cbz;

  [FixedAddressValueType]
  internal static bo ccv;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor ccw;

  [FixedAddressValueType]
  internal static lu ccy;

  [FixedAddressValueType]
  internal static bj cda;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cdc;

  /// <summary>
  /// bad_alloc values held as statics. They are plain value records here; storing one in a field
  /// does not throw anything by itself.
  /// </summary>
  [FixedAddressValueType]
  internal static bad_alloc cdd;

  [FixedAddressValueType]
  internal static double cde;

  [FixedAddressValueType]
  internal static gg cdf;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cdg;

  [FixedAddressValueType]
  internal static lu cdh;

  [FixedAddressValueType]
  internal static AccessType cdj;

  [FixedAddressValueType]
  internal static bj cdk;

  [FixedAddressValueType]
  internal static bi cdl;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cdo;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cdp;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cdr;

  [FixedAddressValueType]
  internal static gd cdt;

  [FixedAddressValueType]
  internal static uint cdv;

  [FixedAddressValueType]
  internal static locale.id cdw;

  [FixedAddressValueType]
  internal static double cdy;

  [FixedAddressValueType]
  internal static AccessType cdz;

  [FixedAddressValueType]
  internal static AccessType ceb;

  [FixedAddressValueType]
  internal static YesNoMaybe ced;

  [FixedAddressValueType]
  internal static bj cee;

  [FixedAddressValueType]
  internal static uint ceg;

  [FixedAddressValueType]
  internal static YesNoMaybe cek;

  [FixedAddressValueType]
  internal static AccessType cen;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ceq;

  [FixedAddressValueType]
  internal static unsafe locale.facet* ces;

  [FixedAddressValueType]
  internal static YesNoMaybe ceu;

  [FixedAddressValueType]
  internal static bp cev;

  [FixedAddressValueType]
  internal static ly cew;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cez;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cfb;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cfd;

  [FixedAddressValueType]
  internal static ge cfh;

  [FixedAddressValueType]
  internal static bad_alloc cfi;

  [FixedAddressValueType]
  internal static locale.id cfj;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cfl;

  [FixedAddressValueType]
  internal static locale.id cfn;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cfp;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cfs;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cfx;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cfz;

  [FixedAddressValueType]
  internal static locale.id cgb;

  [FixedAddressValueType]
  internal static _s__ThrowInfo cgd;

  [FixedAddressValueType]
  internal static _s__CatchableType cge;

  [FixedAddressValueType]
  internal static kr cgg;

  [FixedAddressValueType]
  internal static kr cgi;

  [FixedAddressValueType]
  internal static _s__CatchableType cgk;

  [FixedAddressValueType]
  internal static double cgm;

  [FixedAddressValueType]
  internal static AccessType cgn;

  [FixedAddressValueType]
  internal static double cgq;

  [FixedAddressValueType]
  internal static AccessType cgr;

  [FixedAddressValueType]
  internal static AccessType cgt;

  [FixedAddressValueType]
  internal static YesNoMaybe cgv;

  [FixedAddressValueType]
  internal static kr cgw;

  [FixedAddressValueType]
  internal static YesNoMaybe chb;

  [FixedAddressValueType]
  internal static _s__CatchableType chc;

  [FixedAddressValueType]
  internal static _s__ThrowInfo chd;

  [FixedAddressValueType]
  internal static AccessType chg;

  [FixedAddressValueType]
  internal static YesNoMaybe chh;

  [FixedAddressValueType]
  internal static _s__ThrowInfo chi;

  [FixedAddressValueType]
  internal static AccessType chn;

  [FixedAddressValueType]
  internal static uint cho;

  [FixedAddressValueType]
  internal static AccessType chp;

  [FixedAddressValueType]
  internal static AccessType chr;

  [FixedAddressValueType]
  internal static YesNoMaybe chu;

  [FixedAddressValueType]
  internal static YesNoMaybe chx;

  [FixedAddressValueType]
  internal static AccessType chy;

  [FixedAddressValueType]
  internal static YesNoMaybe chz;

  [FixedAddressValueType]
  internal static bad_alloc cib;

  /// <summary>
  /// The uint here and the two delegate*&lt;void&gt;* fields nearby, __onexitbegin_app_domain and
  /// __onexitend_app_domain, are untyped counts and raw pointers into blocks of parameterless
  /// function pointers. Pointer subtraction end - begin counts entries, not bytes. Calling through
  /// a null delegate*&lt;void&gt; entry faults.
  /// </summary>
  [FixedAddressValueType]
  internal static uint __exit_list_size_app_domain;

  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;

  [FixedAddressValueType]
  internal static AccessType cie;

  [FixedAddressValueType]
  internal static AccessType cif;

  [FixedAddressValueType]
  internal static AccessType cih;

  [FixedAddressValueType]
  internal static YesNoMaybe cij;

  [FixedAddressValueType]
  internal static YesNoMaybe cim;

  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;

  [FixedAddressValueType]
  internal static AccessType cin;

  [FixedAddressValueType]
  internal static YesNoMaybe cio;

  /// <summary>
  /// An untyped void* starts as null. It must be cast to a concrete pointer type before it can be
  /// dereferenced or indexed, and nothing records what type it was stored as.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* ciq;

  [FixedAddressValueType]
  internal static int cir;

  [FixedAddressValueType]
  internal static AccessType ciu;

  [FixedAddressValueType]
  internal static AccessType civ;

  [FixedAddressValueType]
  internal static AccessType cix;

  [FixedAddressValueType]
  internal static YesNoMaybe ciz;

  [FixedAddressValueType]
  internal static YesNoMaybe cjc;

  [FixedAddressValueType]
  internal static AccessType cjd;

  [FixedAddressValueType]
  internal static YesNoMaybe cje;

  [FixedAddressValueType]
  internal static AccessType cji;

  [FixedAddressValueType]
  internal static AccessType cjj;

  [FixedAddressValueType]
  internal static AccessType cjl;

  [FixedAddressValueType]
  internal static YesNoMaybe cjn;

  [FixedAddressValueType]
  internal static YesNoMaybe cjq;

  [FixedAddressValueType]
  internal static AccessType cjr;

  [FixedAddressValueType]
  internal static YesNoMaybe cjs;

  /// <summary>
  /// From here on, facet pointers, locale ids, RTTI records and short-named structs are thoroughly
  /// interleaved. None of the declarations depends on its neighbours. The facet pointer fields in
  /// this stretch all start as null.
  /// </summary>
  [FixedAddressValueType]
  internal static oy clj;

  [FixedAddressValueType]
  internal static locale.id clk;

  [FixedAddressValueType]
  internal static oz clm;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 clo;

  [FixedAddressValueType]
  internal static bi clr;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator clt;

  [FixedAddressValueType]
  internal static fv clu;

  [FixedAddressValueType]
  internal static pa clv;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator clx;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cly;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cma;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cmb;

  [FixedAddressValueType]
  internal static bi cme;

  [FixedAddressValueType]
  internal static pb cmf;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cmg;

  [FixedAddressValueType]
  internal static locale.id cmh;

  [FixedAddressValueType]
  internal static pc cmj;

  [FixedAddressValueType]
  internal static locale.id cml;

  [FixedAddressValueType]
  internal static bj cmn;

  [FixedAddressValueType]
  internal static br cmo;

  [FixedAddressValueType]
  internal static bp cmq;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cms;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cmu;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cmw;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cmy;

  [FixedAddressValueType]
  internal static bz cmz;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cnb;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cnc;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cnd;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cne;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cng;

  [FixedAddressValueType]
  internal static bj cnh;

  [FixedAddressValueType]
  internal static pa cni;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cnj;

  [FixedAddressValueType]
  internal static bi cnl;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cnn;

  [FixedAddressValueType]
  internal static ca cnp;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cnq;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cnr;

  [FixedAddressValueType]
  internal static gg cnu;

  [FixedAddressValueType]
  internal static pd cnv;

  [FixedAddressValueType]
  internal static double cnw;

  [FixedAddressValueType]
  internal static pe cnx;

  [FixedAddressValueType]
  internal static bo cnz;

  [FixedAddressValueType]
  internal static bj coa;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cob;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cod;

  [FixedAddressValueType]
  internal static bj cof;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cog;

  [FixedAddressValueType]
  internal static unsafe locale.facet* coi;

  [FixedAddressValueType]
  internal static bp cok;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 con;

  [FixedAddressValueType]
  internal static pa coo;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cop;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 coq;

  [FixedAddressValueType]
  internal static locale.id cor;

  [FixedAddressValueType]
  internal static oz cou;

  [FixedAddressValueType]
  internal static AccessType cov;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cow;

  [FixedAddressValueType]
  internal static bj cox;

  [FixedAddressValueType]
  internal static pa coy;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator coz;

  [FixedAddressValueType]
  internal static pe cpa;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cpb;

  [FixedAddressValueType]
  internal static bj cpd;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cpe;

  [FixedAddressValueType]
  internal static pf cph;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cpi;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cpl;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cpn;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cpo;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cpp;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cpr;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cpu;

  [FixedAddressValueType]
  internal static bl cpw;

  [FixedAddressValueType]
  internal static lu cpz;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cqb;

  [FixedAddressValueType]
  internal static oy cqd;

  [FixedAddressValueType]
  internal static bj cqe;

  [FixedAddressValueType]
  internal static ly cqf;

  [FixedAddressValueType]
  internal static locale.id cqg;

  [FixedAddressValueType]
  internal static pa cqj;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cqk;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cqm;

  [FixedAddressValueType]
  internal static locale.id cqp;

  [FixedAddressValueType]
  internal static gg cqs;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cqv;

  [FixedAddressValueType]
  internal static fv cqw;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cqx;

  [FixedAddressValueType]
  internal static bp cqy;

  [FixedAddressValueType]
  internal static pb cra;

  [FixedAddressValueType]
  internal static pe crc;

  [FixedAddressValueType]
  internal static double cre;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor crf;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor crg;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cri;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor crl;

  [FixedAddressValueType]
  internal static pf crm;

  [FixedAddressValueType]
  internal static ca cro;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 crq;

  [FixedAddressValueType]
  internal static pa crs;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator crt;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 crv;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 crw;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor crx;

  [FixedAddressValueType]
  internal static AccessType crz;

  [FixedAddressValueType]
  internal static AccessType csb;

  [FixedAddressValueType]
  internal static locale.id csd;

  [FixedAddressValueType]
  internal static bi csf;

  [FixedAddressValueType]
  internal static unsafe locale.facet* csg;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor csi;

  [FixedAddressValueType]
  internal static unsafe locale.facet* csk;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 csn;

  [FixedAddressValueType]
  internal static bi csp;

  [FixedAddressValueType]
  internal static YesNoMaybe csq;

  [FixedAddressValueType]
  internal static pe csr;

  [FixedAddressValueType]
  internal static locale.id cst;

  [FixedAddressValueType]
  internal static pd csx;

  [FixedAddressValueType]
  internal static gd csz;

  [FixedAddressValueType]
  internal static locale.id ctb;

  [FixedAddressValueType]
  internal static bs cte;

  [FixedAddressValueType]
  internal static locale.id cth;

  [FixedAddressValueType]
  internal static locale.id ctj;

  [FixedAddressValueType]
  internal static lu ctl;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ctm;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ctn;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ctp;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ctr;

  [FixedAddressValueType]
  internal static ge ctt;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cty;

  [FixedAddressValueType]
  internal static bj cub;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cue;

  [FixedAddressValueType]
  internal static YesNoMaybe cuf;

  [FixedAddressValueType]
  internal static locale.id cug;

  [FixedAddressValueType]
  internal static bj cuj;

  [FixedAddressValueType]
  internal static ly cum;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cuo;

  [FixedAddressValueType]
  internal static bi cuq;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cus;

  [FixedAddressValueType]
  internal static bz cuu;

  [FixedAddressValueType]
  internal static locale.id cuv;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cux;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cuz;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cva;

  [FixedAddressValueType]
  internal static ge cvb;

  [FixedAddressValueType]
  internal static bj cve;

  [FixedAddressValueType]
  internal static pc cvf;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cvg;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cvi;

  [FixedAddressValueType]
  internal static AccessType cvk;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cvm;

  [FixedAddressValueType]
  internal static locale.id cvn;

  [FixedAddressValueType]
  internal static bp cvr;

  [FixedAddressValueType]
  internal static fv cvs;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cvv;

  [FixedAddressValueType]
  internal static ca cvx;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cvy;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cwb;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cwe;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cwg;

  [FixedAddressValueType]
  internal static YesNoMaybe cwi;

  [FixedAddressValueType]
  internal static ca cwk;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cwl;

  [FixedAddressValueType]
  internal static bj cwm;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 cwn;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cwq;

  [FixedAddressValueType]
  internal static locale.id cwu;

  [FixedAddressValueType]
  internal static bj cwx;

  [FixedAddressValueType]
  internal static locale.id cwy;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cxa;

  [FixedAddressValueType]
  internal static bj cxc;

  [FixedAddressValueType]
  internal static locale.id cxi;

  [FixedAddressValueType]
  internal static gd cxl;

  [FixedAddressValueType]
  internal static bo cxn;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cxo;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cxq;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cxu;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cxx;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cya;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cyc;

  [FixedAddressValueType]
  internal static fv cyf;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator cyh;

  [FixedAddressValueType]
  internal static bj cyj;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cyk;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cym;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cyo;

  [FixedAddressValueType]
  internal static locale.id cyq;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor cyw;

  [FixedAddressValueType]
  internal static unsafe locale.facet* cza;

  [FixedAddressValueType]
  internal static locale.id czh;

  [FixedAddressValueType]
  internal static locale.id czm;

  [FixedAddressValueType]
  internal static locale.id czo;

  [FixedAddressValueType]
  internal static bl czu;

  [FixedAddressValueType]
  internal static locale.id czw;

  [FixedAddressValueType]
  internal static unsafe locale.facet* czy;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dad;

  [FixedAddressValueType]
  internal static unsafe locale.facet* daf;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dag;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dah;

  [FixedAddressValueType]
  internal static bj dbe;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dbf;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dbg;

  [FixedAddressValueType]
  internal static bj dbi;

  [FixedAddressValueType]
  internal static gg dbj;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dbk;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator dbm;

  [FixedAddressValueType]
  internal static bz dbo;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dbq;

  [FixedAddressValueType]
  internal static pe dbs;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dbu;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dbw;

  [FixedAddressValueType]
  internal static fv dby;

  [FixedAddressValueType]
  internal static pa dca;

  [FixedAddressValueType]
  internal static pf dcb;

  [FixedAddressValueType]
  internal static bj dcc;

  [FixedAddressValueType]
  internal static double dcd;

  [FixedAddressValueType]
  internal static pa dce;

  [FixedAddressValueType]
  internal static AccessType dcf;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dcg;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator dci;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dcj;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dcl;

  [FixedAddressValueType]
  internal static bj dcn;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dcp;

  [FixedAddressValueType]
  internal static bi dcr;

  [FixedAddressValueType]
  internal static bp dct;

  [FixedAddressValueType]
  internal static ca dcv;

  [FixedAddressValueType]
  internal static locale.id dcx;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dcz;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ddb;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ddc;

  [FixedAddressValueType]
  internal static double ddd;

  [FixedAddressValueType]
  internal static AccessType ddg;

  [FixedAddressValueType]
  internal static AccessType ddj;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ddl;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ddm;

  [FixedAddressValueType]
  internal static YesNoMaybe ddo;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 ddp;

  /// <summary>
  /// Still more facet pointers and locale ids, interleaved with the records. Reading a facet
  /// pointer is a plain load with no memory barrier, so a value one thread publishes may not be
  /// visible to another without a lock or a volatile read.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe locale.facet* ddr;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator ddt;

  [FixedAddressValueType]
  internal static locale.id ddv;

  [FixedAddressValueType]
  internal static bi ddx;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator dec;

  [FixedAddressValueType]
  internal static YesNoMaybe dee;

  [FixedAddressValueType]
  internal static ca deg;

  [FixedAddressValueType]
  internal static pe deh;

  [FixedAddressValueType]
  internal static bl dei;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor del;

  [FixedAddressValueType]
  internal static fv den;

  [FixedAddressValueType]
  internal static unsafe locale.facet* deo;

  [FixedAddressValueType]
  internal static unsafe locale.facet* deq;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor des;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator dev;

  [FixedAddressValueType]
  internal static pc dew;

  [FixedAddressValueType]
  internal static AccessType dey;

  [FixedAddressValueType]
  internal static bi dez;

  [FixedAddressValueType]
  internal static bl dfb;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dfe;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dfg;

  [FixedAddressValueType]
  internal static YesNoMaybe dfi;

  [FixedAddressValueType]
  internal static _s__RTTICompleteObjectLocator dfj;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dfk;

  [FixedAddressValueType]
  internal static bs dfn;

  [FixedAddressValueType]
  internal static locale.id dfr;

  [FixedAddressValueType]
  internal static pf dft;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dfv;

  [FixedAddressValueType]
  internal static pd dfx;

  [FixedAddressValueType]
  internal static locale.id dfz;

  [FixedAddressValueType]
  internal static _s__RTTIBaseClassDescriptor2 dgc;

  [FixedAddressValueType]
  internal static pc dgg;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dgh;

  [FixedAddressValueType]
  internal static locale.id dgj;

  [FixedAddressValueType]
  internal static locale.id dgl;

  [FixedAddressValueType]
  internal static pa dgo;

  [FixedAddressValueType]
  internal static _s__RTTIClassHierarchyDescriptor dgw;

  [FixedAddressValueType]
  internal static locale.id dgy;

  [FixedAddressValueType]
  internal static unsafe locale.facet* dgz;

  [FixedAddressValueType]
  internal static locale.id dha;

  [FixedAddressValueType]
  internal static double dhi;

  [FixedAddressValueType]
  internal static AccessType dhj;

  [FixedAddressValueType]
  internal static double dhl;

  [FixedAddressValueType]
  internal static AccessType dhm;

  [FixedAddressValueType]
  internal static AccessType dho;

  [FixedAddressValueType]
  internal static YesNoMaybe dhq;

  /// <summary>
  /// Short-named qa records appear here among runs of doubles and enum fields. The doubles start at
  /// 0.0 and the enum fields at zero, like every other field in this block.
  /// </summary>
  [FixedAddressValueType]
  internal static qa dhr;

  [FixedAddressValueType]
  internal static YesNoMaybe dhv;

  [FixedAddressValueType]
  internal static AccessType dhw;

  [FixedAddressValueType]
  internal static YesNoMaybe dhx;

  [FixedAddressValueType]
  internal static qa dhz;

  [FixedAddressValueType]
  internal static double die;

  [FixedAddressValueType]
  internal static AccessType dif;

  [FixedAddressValueType]
  internal static double dih;

  [FixedAddressValueType]
  internal static AccessType dii;

  [FixedAddressValueType]
  internal static AccessType dik;

  [FixedAddressValueType]
  internal static YesNoMaybe dim;

  [FixedAddressValueType]
  internal static YesNoMaybe diq;

  [FixedAddressValueType]
  internal static AccessType dis;

  [FixedAddressValueType]
  internal static YesNoMaybe dit;

  [FixedAddressValueType]
  internal static double dix;

  [FixedAddressValueType]
  internal static AccessType diy;

  [FixedAddressValueType]
  internal static double dja;

  [FixedAddressValueType]
  internal static AccessType djb;

  [FixedAddressValueType]
  internal static AccessType djd;

  [FixedAddressValueType]
  internal static YesNoMaybe djf;

  [FixedAddressValueType]
  internal static YesNoMaybe djj;

  [FixedAddressValueType]
  internal static AccessType djk;

  [FixedAddressValueType]
  internal static YesNoMaybe djl;

  [FixedAddressValueType]
  internal static double djp;

  [FixedAddressValueType]
  internal static AccessType djq;

  [FixedAddressValueType]
  internal static double djs;

  [FixedAddressValueType]
  internal static AccessType djt;

  [FixedAddressValueType]
  internal static AccessType djv;

  [FixedAddressValueType]
  internal static YesNoMaybe djx;

  [FixedAddressValueType]
  internal static qa djy;

  [FixedAddressValueType]
  internal static YesNoMaybe dkc;

  [FixedAddressValueType]
  internal static AccessType dkd;

  [FixedAddressValueType]
  internal static YesNoMaybe dke;

  [FixedAddressValueType]
  internal static qa dkg;

  [FixedAddressValueType]
  internal static double dkl;

  [FixedAddressValueType]
  internal static AccessType dkm;

  [FixedAddressValueType]
  internal static double dko;

  [FixedAddressValueType]
  internal static AccessType dkp;

  [FixedAddressValueType]
  internal static AccessType dkr;

  [FixedAddressValueType]
  internal static YesNoMaybe dkt;

  [FixedAddressValueType]
  internal static YesNoMaybe dkx;

  [FixedAddressValueType]
  internal static AccessType dky;

  [FixedAddressValueType]
  internal static YesNoMaybe dkz;

  [FixedAddressValueType]
  internal static double dld;

  [FixedAddressValueType]
  internal static AccessType dle;

  [FixedAddressValueType]
  internal static double dlg;

  [FixedAddressValueType]
  internal static AccessType dlh;

  [FixedAddressValueType]
  internal static AccessType dlj;

  [FixedAddressValueType]
  internal static YesNoMaybe dll;

  [FixedAddressValueType]
  internal static YesNoMaybe dlp;

  [FixedAddressValueType]
  internal static AccessType dlq;

  [FixedAddressValueType]
  internal static YesNoMaybe dlr;

  [FixedAddressValueType]
  internal static double dlv;

  [FixedAddressValueType]
  internal static AccessType dlw;

  [FixedAddressValueType]
  internal static double dly;

  [FixedAddressValueType]
  internal static AccessType dlz;

  [FixedAddressValueType]
  internal static AccessType dmb;

  [FixedAddressValueType]
  internal static YesNoMaybe dmd;

  [FixedAddressValueType]
  internal static YesNoMaybe dmh;

  [FixedAddressValueType]
  internal static AccessType dmi;

  [FixedAddressValueType]
  internal static YesNoMaybe dmj;

  [FixedAddressValueType]
  internal static AccessType dmn;

  [FixedAddressValueType]
  internal static AccessType dmo;

  [FixedAddressValueType]
  internal static AccessType dmq;

  [FixedAddressValueType]
  internal static YesNoMaybe dms;

  [FixedAddressValueType]
  internal static YesNoMaybe dmv;

  [FixedAddressValueType]
  internal static AccessType dmw;

  [FixedAddressValueType]
  internal static YesNoMaybe dmx;

  [FixedAddressValueType]
  internal static double dnb;

  [FixedAddressValueType]
  internal static AccessType dnc;

  [FixedAddressValueType]
  internal static double dne;

  [FixedAddressValueType]
  internal static AccessType dnf;

  [FixedAddressValueType]
  internal static AccessType dnh;

  [FixedAddressValueType]
  internal static YesNoMaybe dnj;

  [FixedAddressValueType]
  internal static YesNoMaybe dnn;

  [FixedAddressValueType]
  internal static AccessType dno;

  [FixedAddressValueType]
  internal static YesNoMaybe dnp;

  [FixedAddressValueType]
  internal static AccessType dnt;

  [FixedAddressValueType]
  internal static AccessType dnu;

  [FixedAddressValueType]
  internal static AccessType dnw;

  [FixedAddressValueType]
  internal static YesNoMaybe dny;

  [FixedAddressValueType]
  internal static YesNoMaybe dob;

  [FixedAddressValueType]
  internal static AccessType doc;

  [FixedAddressValueType]
  internal static YesNoMaybe dod;

  [FixedAddressValueType]
  internal static AccessType doh;

  [FixedAddressValueType]
  internal static AccessType doi;

  [FixedAddressValueType]
  internal static AccessType dok;

  [FixedAddressValueType]
  internal static YesNoMaybe dom;

  [FixedAddressValueType]
  internal static YesNoMaybe dop;

  [FixedAddressValueType]
  internal static AccessType doq;

  [FixedAddressValueType]
  internal static YesNoMaybe dor;

  [FixedAddressValueType]
  internal static AccessType dov;

  [FixedAddressValueType]
  internal static AccessType dow;

  [FixedAddressValueType]
  internal static AccessType doy;

  [FixedAddressValueType]
  internal static YesNoMaybe dpa;

  [FixedAddressValueType]
  internal static YesNoMaybe dpd;

  [FixedAddressValueType]
  internal static AccessType dpe;

  [FixedAddressValueType]
  internal static YesNoMaybe dpf;

  /// <summary>
  /// Binds an EPOMod_ export with Cdecl, where the caller pops the arguments. The declared
  /// convention must match the export, or in a 32-bit process the stack pointer drifts on every
  /// call. baud travels as an unsigned 32-bit value such as 115200, and the int result comes back
  /// unchanged, with its meaning defined by the DLL.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_SetProtoAscii")]
  public static extern int EPOMod_SetProtoAscii(uint baud);

  /// <summary>
  /// Same shape as the ASCII variant above: one uint baud value in, an int status out. No
  /// marshaling is involved, so the call costs only the transition into native code.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_SetProtoBinary")]
  public static extern int EPOMod_SetProtoBinary(uint baud);

  /// <summary>
  /// refPos is a raw narrow-character pointer, so the marshaler copies nothing. The caller must
  /// keep the memory pinned or unmanaged for the whole call, for example with fixed over a byte
  /// array, and supply whatever terminator the DLL expects.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_RefPosAiding")]
  public static extern unsafe void EPOMod_RefPosAiding(sbyte* refPos);

  /// <summary>
  /// Takes nothing and returns nothing, so the call reports no failure. Any status has to be read
  /// some other way.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_TimeAiding")]
  public static extern void EPOMod_TimeAiding();

  /// <summary>
  /// epoName is a raw sbyte pointer, handled like refPos above. nSatTypes is passed as a plain
  /// 32-bit int, and the int result comes back untranslated.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_HostUpdateEPO")]
  public static extern unsafe int EPOMod_HostUpdateEPO(sbyte* epoName, int nSatTypes);

  /// <summary>
  /// The bool parameter is marshaled by default as a four-byte Win32 BOOL: true becomes 1 and false
  /// becomes 0. The two ints and the raw name pointer pass through unchanged.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_ToolUpdateEPO")]
  public static extern unsafe int EPOMod_ToolUpdateEPO(sbyte* epoName, int nSegs, int nSatTypes, bool setMTK);

  /// <summary>
  /// Has no arguments and no result, so managed code has no way to learn from this call whether an
  /// update was in progress.
  /// </summary>
  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_AbortUpdate")]
  public static extern void EPOMod_AbortUpdate();

  /// <summary>
  /// All five parameters are raw pointers, so nothing is marshaled. Every buffer must stay pinned
  /// or unmanaged for the call, and the conversion state behind the int pointer must persist
  /// between calls on the same input.
  /// </summary>
  [DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Mbrtowc")]
  public static extern unsafe int _Mbrtowc(char* p0, sbyte* p1, uint p2, int* p3, _Cvtvec* p4);

  /// <summary>
  /// No arguments and no result. A failure to close cannot be seen through this declaration.
  /// </summary>
  [DllImport("SpGenDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SGMod_CloseSocket")]
  public static extern void SGMod_CloseSocket();

  /// <summary>
  /// The enum argument is passed as its underlying integer. The string is marshaled as LPStr: the
  /// runtime makes a null-terminated copy in the system ANSI code page, passes it, and frees it
  /// after the call. Characters outside that code page do not survive the copy, and a null string
  /// arrives as a null pointer.
  /// </summary>
  [DllImport("SpGenDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SGMod_SendCtrlCmd")]
  public static extern int SGMod_SendCtrlCmd(GPS_SIM_CMDTYPE cmdType, [MarshalAs(UnmanagedType.LPStr)] string strParam);

  /// <summary>
  /// strPCName is copied to a temporary ANSI buffer in the same way; the DLL must not keep that
  /// pointer after returning, because the runtime frees the copy.
  /// </summary>
  [DllImport("SpGenDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SGMod_OpenSpGenDll")]
  public static extern int SGMod_OpenSpGenDll([MarshalAs(UnmanagedType.LPStr)] string strPCName);

  /// <summary>
  /// Same marshaling as the command call above: an enum as its underlying integer and an LPStr copy
  /// of the string, with an int result returned unchanged.
  /// </summary>
  [DllImport("SpGenDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SGMod_SendSetPwrLev")]
  public static extern int SGMod_SendSetPwrLev(GNSS_SIM_SIGTYPE cmdType, [MarshalAs(UnmanagedType.LPStr)] string strParam);

  /// <summary>
  /// This and the other declarations without CallingConvention use the platform default, which is
  /// StdCall for Win32 exports on x86. SuppressUnmanagedCodeSecurity skips the per-call permission
  /// stack walk, and the reliability contract lets the method be called inside constrained
  /// execution regions. DecodePointer reverses EncodePointer within the same process only.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  [SuppressUnmanagedCodeSecurity]
  [SecurityCritical]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public unsafe static extern void* DecodePointer(void* Ptr);

  /// <summary>
  /// Returns a pointer into this run time's per-thread data for the calling thread. The caller does
  /// not own or free it, and the pointer means nothing on another thread.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_getptd")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public unsafe static extern _tiddata* _getptd();

  /// <summary>
  /// Encodes a pointer with a per-process secret so it can be stored and later restored with
  /// DecodePointer. An encoded null is generally not null, so tests for an empty slot must compare
  /// against an encoded null rather than zero.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  [SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public unsafe static extern void* EncodePointer(void* Ptr);

  /// <summary>
  /// Must follow a matching _lock with the same number on the same thread. An unlock with no lock
  /// held, or a lock never released, leaves the run time's lock state inconsistent.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_unlock")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public static extern void _unlock(int _File);

  /// <summary>
  /// Acquires the run time lock chosen by the int argument. Each call must be balanced by _unlock
  /// with the same value, including on exception paths.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_lock")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public static extern void _lock(int _File);

  /// <summary>
  /// Returns a pointer to locale information for the given code page. The pointer is owned by the
  /// DLL, not the caller.
  /// </summary>
  [DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_GetLocaleForCP")]
  public unsafe static extern localeinfo_struct* _GetLocaleForCP(uint p0);

  /// <summary>
  /// Returns the encoded form of null under the same per-process secret EncodePointer uses, which
  /// is the right value to compare an encoded slot against.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  public unsafe static extern void* _encoded_null();

  /// <summary>
  /// Entering a critical section the calling thread already owns succeeds and increments an
  /// ownership count. Each entry must be matched by one LeaveCriticalSection, and the structure
  /// must have been initialized first.
  /// </summary>
  [DllImport("kernel32.dll")]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

  /// <summary>
  /// Releases one level of ownership. Calling it from a thread that does not own the section leaves
  /// the section's state corrupt.
  /// </summary>
  [DllImport("kernel32.dll")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SuppressUnmanagedCodeSecurity]
  public unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

  /// <summary>
  /// SetLastError = true makes the marshaler save the thread's last Win32 error right after the
  /// call, so Marshal.GetLastWin32Error returns it even if the runtime makes other calls in
  /// between. A null module gives the running executable's path. The result is the number of
  /// characters copied without the terminator, or p2 with error 122 if the buffer was too small.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "GetModuleFileNameW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

  /// <summary>
  /// Releases a kernel handle. Each handle from CreateFileW needs exactly one CloseHandle; closing
  /// it twice may close an unrelated handle that reused the value.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int CloseHandle(void* p0);

  /// <summary>
  /// On failure this returns INVALID_HANDLE_VALUE, the all-ones pointer, not null, so success must
  /// be tested against that value. The path is a null-terminated UTF-16 string, and the returned
  /// handle stays open until CloseHandle.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "CreateFileW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

  /// <summary>
  /// Blocks the calling thread for at least the given number of milliseconds. Sleep(0) only yields
  /// the rest of the time slice, and short sleeps are rounded up to the system timer tick, about
  /// 15.6 ms at the default resolution.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(uint p0);

  /// <summary>
  /// Takes and returns only an int, so binding it needs no marshaling. SetLastError has no meaning
  /// for a run time export like this; it only costs a saved error value per call.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_purecall", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int _purecall();

  /// <summary>
  /// Parses leading digits and stops at the first other character, with no way to report an error:
  /// "12ab" yields 12 and "abc" yields 0. The pointer must address a null-terminated narrow string.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "atoi", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int atoi(sbyte* p0);

  /// <summary>
  /// Uses the current C locale's decimal separator. Under a locale whose separator is a comma,
  /// "1.5" parses as 1.0. A string with no number yields 0.0, the same as a real zero.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "atof", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern double atof(sbyte* p0);

  /// <summary>
  /// p1 is the destination size in bytes including the terminator, so copying "EPO" needs at least
  /// 4. If the source does not fit, the destination is set to an empty string and the invalid
  /// parameter handler runs, which by default ends the process; the nonzero return is seen only if
  /// that handler returns.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strcpy_s", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

  /// <summary>
  /// The byte count is declared as uint, which matches size_t only in a 32-bit process. A null
  /// result means allocation failed. A block from this allocator must be released with the free
  /// binding below and not with Marshal.FreeHGlobal.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* malloc(uint p0);

  /// <summary>
  /// Releases a block from malloc, calloc or realloc of the same run time DLL. Passing null is
  /// allowed and does nothing; freeing the same block twice corrupts the heap.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void free(void* p0);

  /// <summary>
  /// The returned handle is really a status: values greater than 32 mean success, and 32 or less is
  /// an error code. All four strings are null-terminated UTF-16 pointers that may be null where the
  /// call allows.
  /// </summary>
  [DllImport("SHELL32.dll", EntryPoint = "ShellExecuteW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern HINSTANCE__* ShellExecuteW(HWND__* p0, char* p1, char* p2, char* p3, char* p4, int p5);

  /// <summary>
  /// Call once with p5 = 0 to get the required byte count, then again with a buffer of that size.
  /// With p3 = -1 the count includes the terminator: the single wide character é becomes 2 UTF-8
  /// bytes, and the first call returns 3. For UTF-8 output, p6 and p7 must be null.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

  /// <summary>
  /// Fails, returning zero, while the object is still selected into a device context. The earlier
  /// selection must be restored with SelectObject before deleting.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "DeleteObject", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int DeleteObject(void* p0);

  /// <summary>
  /// Returns the object previously selected into the DC. Keep it and select it back when finished,
  /// so the new object can then be deleted and the DC is left as it was found.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "SelectObject", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* SelectObject(HDC__* p0, void* p1);

  /// <summary>
  /// The first argument is the height: a negative value asks for a character height, a positive one
  /// for a cell height including internal leading. The last argument is a null-terminated narrow
  /// face name. A null return means no font was created.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "CreateFontA", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern HFONT__* CreateFontA(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, sbyte* p13);

  /// <summary>
  /// Asks the driver to start executing queued commands without waiting for them to finish. Like
  /// every gl call here, it works only on a thread with a current rendering context.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glFlush", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glFlush();

  /// <summary>
  /// Sets where the next bitmap, such as a font glyph list, is drawn, transformed by the current
  /// matrices. If the position falls outside the view volume the raster position becomes invalid
  /// and following bitmaps draw nothing.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glRasterPos2f", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glRasterPos2f(float p0, float p1);

  /// <summary>
  /// Executes a display list by its absolute number. With glyph lists built from character 32 at
  /// list base 1, drawing the letter A (65) means calling list 1 + 65 - 32 = 34.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glCallList", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glCallList(uint p0);

  /// <summary>
  /// Returns the device context of the calling thread's current rendering context, or null when no
  /// context is current on this thread.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "wglGetCurrentDC", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern HDC__* wglGetCurrentDC();

  /// <summary>
  /// Builds p2 consecutive display lists from a font's glyphs, starting at character p1 and list
  /// number p3; the font used is the one selected into the DC. For example, first 32, count 96 and
  /// base 1 map characters 32 through 127 onto lists 1 through 96.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "wglUseFontBitmapsW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int wglUseFontBitmapsW(HDC__* p0, uint p1, uint p2, uint p3);

  /// <summary>
  /// Reserves p0 consecutive display list numbers and returns the first. It returns 0 on failure or
  /// for a count of zero, and 0 is never a valid list, so it must be checked before
  /// wglUseFontBitmapsW writes into the range.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glGenLists", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern uint glGenLists(int p0);

  /// <summary>
  /// Restores the matrix saved by the matching glPushMatrix on the current stack. Popping an empty
  /// stack records a stack underflow error and changes nothing.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glPopMatrix", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glPopMatrix();

  /// <summary>
  /// Supplies one vertex. It is meaningful only between glBegin and glEnd and uses the colour last
  /// set by glColor3f.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glVertex3f", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glVertex3f(float p0, float p1, float p2);

  /// <summary>
  /// Rotates by an angle in degrees about the axis given by the last three values; the axis is
  /// normalized before use. Combined with glTranslatef, the call made last applies first to
  /// vertices.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glRotatef", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glRotatef(float p0, float p1, float p2, float p3);

  /// <summary>
  /// Saves the current matrix on the current stack. The modelview stack holds at least 32 entries
  /// and the projection stack at least 2, and each push must be paired with a pop before those
  /// limits are hit.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glPushMatrix", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glPushMatrix();

  /// <summary>
  /// Sets the diameter of drawn points in pixels. A size of zero or less is rejected with an
  /// invalid value error.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glPointSize", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glPointSize(float p0);

  /// <summary>
  /// Closes the primitive opened by glBegin. A glEnd without a preceding glBegin is an invalid
  /// operation error.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glEnd", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glEnd();

  /// <summary>
  /// Supplies a vertex with z set to 0 and w to 1, under the same glBegin and glEnd rule as
  /// glVertex3f.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glVertex2f", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glVertex2f(float p0, float p1);

  /// <summary>
  /// Opens a primitive of the given mode. Until glEnd, only vertex, colour and a few related calls
  /// are legal; matrix calls such as glPushMatrix inside the pair are errors.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glBegin", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glBegin(uint p0);

  /// <summary>
  /// Sets the current colour with components that are clamped to 0 through 1 when used. It applies
  /// to every following vertex until changed, so order relative to glVertex calls matters.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glColor3f", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glColor3f(float p0, float p1, float p2);

  /// <summary>
  /// Multiplies the current matrix by a translation. Called before glRotatef, it moves an object
  /// already rotated about its own origin; called after, the object is rotated about the translated
  /// point.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glTranslatef", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glTranslatef(float p0, float p1, float p2);

  /// <summary>
  /// Sets the rasterized line width. Widths are clamped to a range the implementation supports, and
  /// zero or negative widths are rejected.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glLineWidth", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glLineWidth(float p0);

  /// <summary>
  /// Clears the buffers selected by the bit mask, using the values set by glClearColor and
  /// glClearDepth.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glClear", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glClear(uint p0);

  /// <summary>
  /// Presents the back buffer of a double-buffered pixel format. It is the step that makes a
  /// finished frame visible, and it has no effect on a single-buffered format.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "SwapBuffers", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int SwapBuffers(HDC__* p0);

  /// <summary>
  /// Takes the vertical field of view in degrees, the aspect ratio, and the near and far distances.
  /// The near distance must be greater than zero. The aspect must be computed in floating point:
  /// 800 / 600 in integers gives 1 instead of 1.333.
  /// </summary>
  [DllImport("GLU32.dll", EntryPoint = "gluPerspective", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void gluPerspective(double p0, double p1, double p2, double p3);

  /// <summary>
  /// Replaces the matrix selected by glMatrixMode with the identity. It is usually called right
  /// after switching modes so old transforms do not accumulate.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glLoadIdentity", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glLoadIdentity();

  /// <summary>
  /// Selects which matrix stack later matrix calls affect. Forgetting to switch back to the
  /// modelview stack after setting the projection sends object transforms into the projection.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glMatrixMode", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glMatrixMode(uint p0);

  /// <summary>
  /// Maps the view onto a window rectangle in pixels, starting from the lower-left corner. Negative
  /// width or height is an error, so it should be called again whenever the window is resized.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glViewport", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glViewport(int p0, int p1, int p2, int p3);

  /// <summary>
  /// Gives an implementation-defined quality hint for a target. It may be ignored entirely.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glHint", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glHint(uint p0, uint p1);

  /// <summary>
  /// Selects the depth comparison, which is used only while depth testing has been enabled.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glDepthFunc", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glDepthFunc(uint p0);

  /// <summary>
  /// Turns on a capability such as depth testing. It stays on until disabled, for every later draw
  /// on this context.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glEnable", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glEnable(uint p0);

  /// <summary>
  /// Sets the depth value that glClear writes, clamped to 0 through 1. The initial value is 1.0,
  /// which suits a less-than depth comparison.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glClearDepth", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glClearDepth(double p0);

  /// <summary>
  /// Sets the colour glClear fills with, each component clamped to 0 through 1. It takes effect at
  /// the next clear, not immediately.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glClearColor", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glClearColor(float p0, float p1, float p2, float p3);

  /// <summary>
  /// Chooses flat or smooth shading for primitives drawn afterwards.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "glShadeModel", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void glShadeModel(uint p0);

  /// <summary>
  /// Makes a context current on the calling thread; a context can be current on only one thread at
  /// a time. Passing a null context releases the current one. It returns zero on failure, after
  /// which gl calls on this thread do nothing.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "wglMakeCurrent", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int wglMakeCurrent(HDC__* p0, HGLRC__* p1);

  /// <summary>
  /// Needs the DC's pixel format to be set first. It returns null on failure, and the new context
  /// does nothing until wglMakeCurrent binds it.
  /// </summary>
  [DllImport("OPENGL32.dll", EntryPoint = "wglCreateContext", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern HGLRC__* wglCreateContext(HDC__* p0);

  /// <summary>
  /// Can succeed only once per window; later calls on the same window fail. The index normally
  /// comes from ChoosePixelFormat on the same DC.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "SetPixelFormat", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int SetPixelFormat(HDC__* p0, int p1, tagPIXELFORMATDESCRIPTOR* p2);

  /// <summary>
  /// Returns a one-based index of the closest matching format, or 0 when none matches, so the
  /// result must be checked before SetPixelFormat.
  /// </summary>
  [DllImport("GDI32.dll", EntryPoint = "ChoosePixelFormat", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1);

  /// <summary>
  /// Returns null on failure, and a null window gives the DC of the whole screen. The usual order
  /// is GetDC, ChoosePixelFormat, SetPixelFormat, wglCreateContext, then wglMakeCurrent.
  /// </summary>
  [DllImport("USER32.dll", EntryPoint = "GetDC", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern HDC__* GetDC(HWND__* p0);

  /// <summary>
  /// Returns the largest number of bytes one character can take in the current locale, which is 1
  /// for single-byte code pages.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "___mb_cur_max_func", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int ___mb_cur_max_func();

  /// <summary>
  /// The EntryPoint string must match the DLL's decorated export exactly, while the managed method
  /// name is free to change. A mismatch throws EntryPointNotFoundException on the first call, not
  /// at load time.
  /// </summary>
  [DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Lockit_dtor@_Lockit@std@@SAXH@Z", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _Lockit_dtor(int p0);

  /// <summary>
  /// Bound by a decorated export name in the same way as the declaration above. It takes one int
  /// and returns nothing, so no marshaling is involved.
  /// </summary>
  [DllImport("MSVCP100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Lockit_ctor@_Lockit@std@@SAXH@Z", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _Lockit_ctor(int p0);

  /// <summary>
  /// Returns a pointer into the first string at the first match, or null when there is none. The
  /// offset is the difference between the two pointers: searching "abcabc" for "ca" returns a
  /// pointer at offset 2.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strstr", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern sbyte* strstr(sbyte* p0, sbyte* p1);

  /// <summary>
  /// Declared StdCall, unlike the other run time bindings. It does not return normally: control
  /// leaves through native exception dispatch, and a C++ exception that reaches managed frames
  /// appears there as an SEHException.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

  /// <summary>
  /// Copies p2 bytes correctly even when source and destination overlap, which memcpy does not
  /// guarantee.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

  /// <summary>
  /// Both arguments are raw pointers and the result is a raw pointer, so nothing is marshaled and
  /// nothing is checked for null on the managed side.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__AdjustPointer", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* __AdjustPointer(void* p0, PMD* p1);

  /// <summary>
  /// Ends the process by default. Managed finally blocks and finalizers do not get a chance to run.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?terminate@@YAXXZ", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();

  /// <summary>
  /// Raises a structured exception with code p0, flags p1, and p2 arguments taken from the array
  /// p3. The count may be at most 15, and p3 must hold that many values.
  /// </summary>
  [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "RaiseException", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void RaiseException(uint p0, uint p1, uint p2, uint* p3);

  /// <summary>
  /// Counts bytes up to the terminator, which is not included: "EPO" gives 3, so a copy needs 4
  /// bytes.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strlen", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern uint strlen(sbyte* p0);

  /// <summary>
  /// Copies p2 bytes. Overlapping ranges give undefined results; use memmove for those.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

  /// <summary>
  /// Bound by decorated export name like the other such entries. It takes a single raw pointer and
  /// returns nothing.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void operator_delete(void* p0);

  /// <summary>
  /// Has no arguments and no result. The call is made for its side effects only.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_inconsistency@@YAXXZ", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _inconsistency();

  /// <summary>
  /// Takes one raw pointer and returns an int flag, with no marshaling involved.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_IsExceptionObjectToBeDestroyed", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int _IsExceptionObjectToBeDestroyed(void* p0);

  /// <summary>
  /// The decorated-name rule applies. The size is declared as uint, which matches the native size
  /// type only in a 32-bit process.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_ValidateRead@@YAHPBXI@Z", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int _ValidateRead(void* p0, uint p1);

  /// <summary>
  /// Takes and returns raw FrameInfo pointers. The structure it is given must stay at a fixed
  /// address for as long as the run time keeps it.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_CreateFrameInfo", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);

  /// <summary>
  /// Compares byte values up to the first terminator and returns a negative, zero or positive
  /// result. Only the sign is meaningful, never the size.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strcmp", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

  /// <summary>
  /// Same decorated-name and uint size rules as the read check above.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_ValidateWrite@@YAHPAXI@Z", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int _ValidateWrite(void* p0, uint p1);

  /// <summary>
  /// Takes one raw FrameInfo pointer and returns nothing, so a frame it does not find gives no
  /// signal.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_FindAndUnlinkFrame", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void _FindAndUnlinkFrame(FrameInfo* p0);

  /// <summary>
  /// Receives a pointer to exception records supplied by structured exception dispatch, and returns
  /// an int filter decision.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

  /// <summary>
  /// Takes raw narrow-string pointers and returns a raw pointer whose ownership is not stated here.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__unDNameHelper", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* __unDNameHelper(sbyte* p0, sbyte* p1, int p2, ushort p3);

  /// <summary>
  /// Takes three UTF-16 string pointers and two uints. In this run time, the function is what the
  /// default invalid parameter handling uses to end the process.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invoke_watson", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);

  /// <summary>
  /// Bound by decorated export name. The size is declared as uint, so requests are limited to what
  /// fits in 32 bits.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* operator_new(uint p0);

  /// <summary>
  /// Returns a pointer to locale handles owned by the run time. The caller must not free it.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "___lc_handle_func", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern uint* ___lc_handle_func();

  /// <summary>
  /// Returns the code page of the current C locale. setlocale changes it, so it should be read
  /// after any setlocale call it depends on.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "___lc_codepage_func", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern uint ___lc_codepage_func();

  /// <summary>
  /// Returns a pointer to the calling thread's errno. Read it on the same thread immediately after
  /// the call that set it, since any later run time call may overwrite it.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_errno", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int* _errno();

  /// <summary>
  /// Same question as ___mb_cur_max_func but for an explicit locale record, such as one from
  /// _GetLocaleForCP.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "___mb_cur_max_l_func", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int ___mb_cur_max_l_func(localeinfo_struct* p0);

  /// <summary>
  /// Returns a pointer to the character classification table of the current locale, owned by the
  /// run time.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__pctype_func", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern ushort* __pctype_func();

  /// <summary>
  /// The argument must be -1 or a value from 0 through 255. A byte such as 0xE9 held in an sbyte is
  /// -23 and must be cast to byte first, or the result is undefined.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "isupper", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int isupper(int p0);

  /// <summary>
  /// Allocates p0 elements of p1 bytes, zero-filled, so calloc(10, 4) gives 40 zero bytes. It
  /// returns null on failure, including when the product does not fit.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "calloc", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* calloc(uint p0, uint p1);

  /// <summary>
  /// Maps a narrow string under an explicit locale record. All buffers are raw pointers that the
  /// caller sizes and keeps pinned for the call.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__crtLCMapStringA", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int __crtLCMapStringA(localeinfo_struct* p0, uint p1, uint p2, sbyte* p3, int p4, sbyte* p5, int p6, int p7, int p8);

  /// <summary>
  /// The same argument range rule as isupper applies.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "islower", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int islower(int p0);

  /// <summary>
  /// Fills p3 with one classification word per input character. With p2 = -1 the input is read to
  /// its terminator, and the output must be large enough for that many words.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "GetStringTypeW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int GetStringTypeW(uint p0, char* p1, int p2, ushort* p3);

  /// <summary>
  /// The wide-string counterpart of the mapping call above, with two UTF-16 buffers passed as raw
  /// pointers and their lengths.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__crtLCMapStringW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int __crtLCMapStringW(uint p0, uint p1, char* p2, int p3, char* p4, int p5);

  /// <summary>
  /// A null second argument queries the current setting without changing it. A null result means
  /// the request was rejected, and the previous locale stays in effect.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "setlocale", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern sbyte* setlocale(int p0, sbyte* p1);

  /// <summary>
  /// On failure it returns null and leaves the original block valid. Keep the old pointer until the
  /// result has been checked, or a failed call loses the block.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "realloc", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* realloc(void* p0, uint p1);

  /// <summary>
  /// Returns the length of the leading span that contains none of the characters in p1: "12,34"
  /// with "," gives 2. With no match it returns the whole length.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strcspn", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern uint strcspn(sbyte* p0, sbyte* p1);

  /// <summary>
  /// The fill value is converted to unsigned char, so 321 writes bytes of 65. The result is the
  /// destination pointer.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memset", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* memset(void* p0, int p1, uint p2);

  /// <summary>
  /// Returns a pointer to numeric formatting settings owned by the run time. A later setlocale may
  /// overwrite that data.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "localeconv", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern lconv* localeconv();

  /// <summary>
  /// Searches the first p2 bytes for the byte value p1 and returns a pointer to it or null. Unlike
  /// strstr, it does not stop at a terminator.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memchr", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* memchr(void* p0, int p1, uint p2);

  /// <summary>
  /// Computes p0 times 2 to the power p1: ldexp(3.0, 4) gives 48.0.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ldexp", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern double ldexp(double p0, int p1);

  /// <summary>
  /// Destination size comes before the source pointer and byte count. If the count exceeds the
  /// size, it returns a nonzero error code through the invalid parameter path instead of
  /// overrunning.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove_s", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int memmove_s(void* p0, uint p1, void* p2, uint p3);

  /// <summary>
  /// Takes a size as uint and returns an int result.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_callnewh", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int _callnewh(uint p0);

  /// <summary>
  /// Frees the resources of an initialized critical section. No thread may own it, and it must not
  /// be entered again without a new InitializeCriticalSection.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

  /// <summary>
  /// Atomically stores p1 at the address p0 and returns the previous value. The target must stay at
  /// a fixed address, for example a FixedAddressValueType static.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "InterlockedExchange", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int InterlockedExchange(int* p0, int p1);

  /// <summary>
  /// Must be called exactly once before first use. The structure must stay at one address from
  /// initialization until DeleteCriticalSection, which a fixed-address static or unmanaged memory
  /// provides.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "InitializeCriticalSection", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

  /// <summary>
  /// Returns a raw pointer whose ownership this declaration does not state.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Gettnames", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void* _Gettnames();

  /// <summary>
  /// Like memmove_s but without overlap support. A count larger than the destination size makes it
  /// clear the destination and return a nonzero error.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy_s", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

  /// <summary>
  /// Counts UTF-16 code units up to the terminator, not characters, so a surrogate pair counts as
  /// 2.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "wcslen", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern uint wcslen(char* p0);

  /// <summary>
  /// Returns a raw narrow-string pointer; managed code must copy it, for example with
  /// Marshal.PtrToStringAnsi, and not assume it owns it.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Getdays", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern sbyte* _Getdays();

  /// <summary>
  /// p1 is the output buffer size in bytes. A result of zero signals that the output did not fit,
  /// not that it was empty.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Strftime", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern uint _Strftime(sbyte* p0, uint p1, sbyte* p2, tm* p3, void* p4);

  /// <summary>
  /// Returns a raw narrow-string pointer under the same handling as _Getdays above.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Getmonths", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern sbyte* _Getmonths();

  /// <summary>
  /// Returns the lowercase form of an uppercase letter and returns any other value unchanged: 65
  /// gives 97, 49 stays 49. The same argument range rule as isupper applies.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "tolower", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int tolower(int p0);

  /// <summary>
  /// Tests for whitespace in the current locale, under the same argument range rule.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "isspace", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int isspace(int p0);

  /// <summary>
  /// Stores a pointer to the first unparsed character in p1. If that equals the input, nothing was
  /// converted. On overflow it returns HUGE_VAL and sets errno to ERANGE, which _errno reads.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strtod", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern double strtod(sbyte* p0, sbyte** p1);

  /// <summary>
  /// Returns the collation code page of the current C locale as a uint.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "___lc_collate_cp_func", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern uint ___lc_collate_cp_func();

  /// <summary>
  /// Compares two narrow strings under an explicit locale record, using explicit lengths and raw
  /// pointers for both.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__crtCompareStringA", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int __crtCompareStringA(localeinfo_struct* p0, uint p1, uint p2, sbyte* p3, int p4, sbyte* p5, int p6, int p7);

  /// <summary>
  /// Compares bytes as unsigned values, so 0x80 sorts above 0x7F. Only the sign of the result is
  /// meaningful.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcmp", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int memcmp(void* p0, void* p1, uint p2);

  /// <summary>
  /// With p3 = 0 it returns the required buffer size in characters including the terminator. It
  /// returns 0 on failure, with the reason available through Marshal.GetLastWin32Error.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "GetLocaleInfoW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int GetLocaleInfoW(uint p0, uint p1, char* p2, int p3);

  /// <summary>
  /// The wide-string comparison counterpart, with explicit lengths for both UTF-16 buffers.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__crtCompareStringW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal unsafe static extern int __crtCompareStringW(uint p0, uint p1, char* p2, int p3, char* p4, int p5);
}
