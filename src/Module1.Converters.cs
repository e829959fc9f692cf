/*
 * Moves object pointers between managed proxies and native memory for geometry, tag and
 * reinforcement types. The ToNative converters write a proxy's native pointer into a caller's
 * slot; on a null proxy they leave the slot alone, write null, or throw, depending on the
 * conversion parameter. The FromNative converters wrap a native pointer in a new proxy with a
 * false flag. The Transfer methods read a pointer from a holder's first 64-bit word, zero that
 * word, then wrap the pointer. Creator methods build proxies from a pointer and an ownership flag,
 * and Reset methods zero a holder's first word.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Utility;
using int64_t = System.Int64;

internal unsafe partial class Module1 {
  /// <summary>
  /// Stores item's GNode pointer in *nativeObj. A null item has three outcomes: with no conversion
  /// parameter the method returns and the slot keeps its prior contents; with Option kAllowNull the
  /// slot is set to null; with any other option an ArgumentNullExceptionProxy is thrown and the
  /// slot is not written. A non-null item never reads convParam__item, so a null parameter is
  /// accepted then.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertGeometryObjectToNative(GeometryObjectProxy item, GNode** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    // Null handling is decided only by convParam__item; nothing else about the call is consulted
    // on this path.
    if (item == null) {
      if (convParam__item == null) {
        // Without a parameter there is no rule to apply, so nothing is written and whatever the
        // caller stored in the slot remains.
        return;
      }
      // kAllowNull is the only option that turns a null proxy into a null native pointer; every
      // other value falls through to the throw.
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      // The exception carries a function identity built from a header path, a number and a
      // converter name, plus the parameter's ArgName and its ToString text, so the error names the
      // argument that was null.
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\GeomUtilAPI\inc\APIGNodeProxyTypeConverter.h", 0x73, "APIGNodeProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsGNode();
    // The line above stores the getter's result with no check of its own, so the slot receives
    // exactly what getNativeObjectAsGNode returns.
    return;
  }

  /// <summary>
  /// Returns h as given and never reads other; neither pointee is touched. SpecialName marks the
  /// method as having a special name for compilers and tools.
  /// </summary>
  [global::System.Runtime.CompilerServices.SpecialName()]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe FriendOfDimInfoCollection* ReturnDimInfoCollection(FriendOfDimInfoCollection* h, FriendOfDimInfoCollection* other) {
    return h;
  }

  /// <summary>
  /// IndependentTag converter with the same three-way null rule: skip, write null under kAllowNull,
  /// or throw; a non-null proxy supplies its IndependentTag pointer.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertIndependentTagToNative(IndependentTagProxy item, IndependentTag** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      // The identity passed here differs from the GeometryObject converter's, so an exception
      // points at this converter rather than that one.
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Essentials\EssentialsDBAPI\inc\APIIndependentTagProxyTypeConverter.h", 0x4c, "APIIndependentTagProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsIndependentTag();
    return;
  }

  /// <summary>
  /// Zeroes the first eight bytes of the object h points at by writing them as one int64, and
  /// returns h so the call can be chained. If that word holds a pointer, the holder holds null
  /// afterwards. h must be non-null and point to at least eight writable bytes.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe afl* ResetAflPointer(afl* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Same eight-byte zeroing as ResetAflPointer, applied to an ads holder; returns h.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe ads* ResetAdsPointer(ads* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Zeroes the first int64 of an afm holder and returns h; any bytes past the first eight keep
  /// their values.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe afm* ResetAfmPointer(afm* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Converts a RebarCoverTypeProxy to a CoverType pointer; the native type name differs from the
  /// proxy's. Null handling follows the same rule on convParam__item as the converters above.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarCoverTypeToNative(RebarCoverTypeProxy item, CoverType** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APICoverTypeProxyTypeConverter.h", 0x4c, "APICoverTypeProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsCoverType();
    return;
  }

  /// <summary>
  /// Builds a RebarCoverTypeProxy around pNativeObj, passing owned through unchanged, and returns
  /// it typed as object, so callers must cast. MarshalAs U1 makes owned a one-byte boolean when the
  /// method is reached through interop marshaling. pNativeObj is not checked for null here.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object RebarCoverTypeProxy_CoverType_Creator(CoverType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new RebarCoverTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for EndTreatmentTypeProxy, the same shape as the cover type creator: no validation of
  /// the pointer or the flag, result returned as object.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object EndTreatmentTypeProxy_EndTreatmentType_Creator(EndTreatmentType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new EndTreatmentTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// CurveLoop converter: with a proxy present, the slot gets getNativeObjectAsCurveLoop's result;
  /// a null proxy with a null parameter leaves the slot unwritten.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertCurveLoopToNative(CurveLoopProxy item, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\GeomUtilAPI\inc\APICurveLoopProxyTypeConverter.h", 0x4c, "APICurveLoopProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsCurveLoop();
    return;
  }

  /// <summary>
  /// FabricArea converter; item is checked first, and the parameter is consulted only when item is
  /// null.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertFabricAreaToNative(FabricAreaProxy item, FabricArea** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      // Example: item null with Option kAllowNull gives *nativeObj equal to null and no exception.
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      // Example: item null with any option other than kAllowNull throws before *nativeObj is
      // written, so the slot keeps its old value.
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIFabricAreaProxyTypeConverter.h", 0x4c, "APIFabricAreaProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsFabricArea();
    return;
  }

  /// <summary>
  /// Zeroes the leading int64 of an afr holder and returns the same address it received.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe afr* ResetAfrPointer(afr* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Wraps a FabricArea pointer in a FabricAreaProxy, forwarding the owned flag unchanged.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricAreaProxy_FabricArea_Creator(FabricArea* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricAreaProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for FabricAreaTypeProxy; owned is forwarded as received, with no checks.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricAreaTypeProxy_FabricAreaType_Creator(FabricAreaType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricAreaTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for FabricReinSpanSymbolProxy; the caller's owned flag goes straight to the
  /// constructor.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricReinSpanSymbolProxy_FabricReinSpanSymbol_Creator(FabricReinSpanSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricReinSpanSymbolProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for FabricRoundingManagerProxy; pointer and flag are passed on without validation.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricRoundingManagerProxy_FabricRoundingManager_Creator(FabricRoundingManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricRoundingManagerProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for FabricSheetProxy, the same shape as the other creators.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricSheetProxy_FabricSheet_Creator(FabricSheet* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricSheetProxy(pNativeObj, owned);
  }

  /// <summary>
  /// FabricWireItem converter; a non-null proxy writes getNativeObjectAsFabricWireItem's pointer,
  /// and a null proxy follows the parameter's rule.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertFabricWireItemToNative(FabricWireItemProxy item, FabricWireItem** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIFabricWireItemProxyTypeConverter.h", 0x4c, "APIFabricWireItemProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsFabricWireItem();
    return;
  }

  /// <summary>
  /// Zeroes the first eight bytes of an afu holder and returns h unchanged.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe afu* ResetAfuPointer(afu* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Creator for FabricSheetTypeProxy; returns the new proxy as object.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricSheetTypeProxy_FabricSheetType_Creator(FabricSheetType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricSheetTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Calls nat on h, then chooses further steps from flags, and returns h in every case. Traces:
  /// flags 0 runs only nat; flags 1 runs nat then lkq; flags 5 runs nat then delete with 64; flags
  /// 4 runs only nat, because bit 1 is clear. When the delete branch runs, the returned value is
  /// only an address and must not be dereferenced.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void* ReleaseFabricWireItem(FabricWireItem* h, uint flags) {
    // nat runs unconditionally and before any flag test, so it always precedes lkq or delete.
    nat(h);
    // Bit 1 gates all further steps; without it, bit 4 is ignored.
    if ((flags & 1u) != 0u) {
      // With bit 1 set, bit 4 chooses between the two calls; exactly one of them runs.
      if ((flags & 4u) == 0u) {
        lkq(h);
      }
      else {
        // The size argument 64 is passed through as given.
        delete(h, 64ul);
      }
    }
    return h;
  }

  /// <summary>
  /// Creator for FabricWireItemProxy; the owned flag is forwarded unchanged.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricWireItemProxy_FabricWireItem_Creator(FabricWireItem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricWireItemProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for FabricWireTypeProxy, the same shape as the other creators.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object FabricWireTypeProxy_FabricWireType_Creator(FabricWireType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new FabricWireTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Takes the RebarSpliceGeometry pointer out of an afv holder. The holder's first 64-bit word is
  /// read as the pointer. If it is zero, managedObj becomes null and the holder is untouched.
  /// Otherwise the word is zeroed and the pointer is wrapped in a new proxy. nativeObj itself must
  /// be non-null.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void TransferRebarSpliceGeometryFromNative(afv* nativeObj, ref RebarSpliceGeometryProxy managedObj) {
    // The holder is read through an int64 view, so only its first eight bytes matter here.
    RebarSpliceGeometry* h = (RebarSpliceGeometry*)*((int64_t*)nativeObj);
    // A zero word means there is nothing to transfer; managedObj is overwritten with null even if
    // it held a proxy before.
    if (h == null) {
      managedObj = null;
    }
    else {
      *((int64_t*)nativeObj) = 0;
      // The holder was zeroed on the line above, so afterwards it no longer refers to h. This
      // proxy uses the single-argument constructor, unlike the constrained-handle transfer below,
      // which passes true.
      managedObj = new RebarSpliceGeometryProxy(h);
    }
  }

  /// <summary>
  /// RebarSpliceGeometry converter; it reads the proxy's pointer with
  /// getNativeObjectAsRebarSpliceGeometry and applies the usual null rule.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarSpliceGeometryToNative(RebarSpliceGeometryProxy item, RebarSpliceGeometry** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarSpliceGeometryProxyTypeConverter.h", 0x50, "APIRebarSpliceGeometryProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarSpliceGeometry();
    return;
  }

  /// <summary>
  /// RebarSpliceOptions converter; its throw path records its own identity, so errors name this
  /// converter.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarSpliceOptionsToNative(RebarSpliceOptionsProxy item, RebarSpliceOptions** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarSpliceOptionsProxyTypeConverter.h", 0x50, "APIRebarSpliceOptionsProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarSpliceOptions();
    return;
  }

  /// <summary>
  /// Casts h from std.afx to std.ali and passes it to ixb; nothing else happens and nothing is
  /// returned.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void DisposeRebarSpliceHandle(std.afx* h) {
    ixb((std.ali*)h);
  }

  /// <summary>
  /// Zeroes the first int64 of an adi holder and returns h.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe adi* ResetAdiPointer(adi* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Calls the static create on IRebarSpliceServerBridgeCreator and discards any result; it takes
  /// no arguments and touches no state here.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static void CreateRebarSpliceServerBridge() {
    IRebarSpliceServerBridgeCreator.create();
  }

  /// <summary>
  /// Runs the same create call as the method above, then returns h without reading or writing it.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe k.IRebarSpliceServerBridgeCreatorConstructor* InitRebarSpliceServerBridge(k.IRebarSpliceServerBridgeCreatorConstructor* h) {
    IRebarSpliceServerBridgeCreator.create();
    return h;
  }

  /// <summary>
  /// Zeroes the first eight bytes of an aga holder and returns h.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe aga* ResetAgaPointer(aga* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Zeroes the first eight bytes of an afw holder and returns h.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe afw* ResetAfwPointer(afw* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Zeroes the first eight bytes of an agb holder and returns h.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe agb* ResetAgbPointer(agb* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Wraps a RebarCurvesData pointer in a new proxy, or sets managedObj to null when the pointer is
  /// null. The holder is not cleared, unlike the Transfer methods, and false goes in the position
  /// where the Creator methods pass their owned flag.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarCurvesDataFromNative(RebarCurvesData* nativeObj, ref RebarCurvesDataProxy managedObj) {
    // A null native pointer yields a null proxy, and any previous value in managedObj is
    // overwritten.
    if (nativeObj == null) {
      managedObj = null;
    }
    else {
      // Each call builds a fresh proxy, so two calls with the same pointer give two distinct proxy
      // objects.
      managedObj = new RebarCurvesDataProxy(nativeObj, false);
    }
  }

  /// <summary>
  /// RebarCurvesData converter: the reverse of the method above, writing the proxy's pointer into
  /// the caller's slot under the usual null rule.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarCurvesDataToNative(RebarCurvesDataProxy item, RebarCurvesData** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarCurvesDataProxyTypeConverter.h", 0x48, "APIRebarCurvesDataProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarCurvesData();
    return;
  }

  /// <summary>
  /// Wraps a RebarHandleNameData pointer with a false second argument, or yields null for a null
  /// pointer.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHandleNameDataFromNative(RebarHandleNameData* nativeObj, ref RebarHandleNameDataProxy managedObj) {
    if (nativeObj == null) {
      managedObj = null;
    }
    else {
      managedObj = new RebarHandleNameDataProxy(nativeObj, false);
    }
  }

  /// <summary>
  /// RebarHandleNameData converter; a null proxy is skipped, nulled or rejected according to
  /// convParam__item.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHandleNameDataToNative(RebarHandleNameDataProxy item, RebarHandleNameData** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarHandleNameDataProxyTypeConverter.h", 0x48, "APIRebarHandleNameDataProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarHandleNameData();
    return;
  }

  /// <summary>
  /// Wraps a RebarHandlePositionData pointer with a false second argument; null in gives null out.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHandlePositionDataFromNative(RebarHandlePositionData* nativeObj, ref RebarHandlePositionDataProxy managedObj) {
    if (nativeObj == null) {
      managedObj = null;
    }
    else {
      managedObj = new RebarHandlePositionDataProxy(nativeObj, false);
    }
  }

  /// <summary>
  /// RebarHandlePositionData converter; a non-null proxy always writes its pointer, whatever the
  /// parameter says.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHandlePositionDataToNative(RebarHandlePositionDataProxy item, RebarHandlePositionData** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarHandlePositionDataProxyTypeConverter.h", 0x48, "APIRebarHandlePositionDataProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarHandlePositionData();
    return;
  }

  /// <summary>
  /// Wraps a RebarHandlesData pointer in a new proxy with false as the second argument; null in
  /// gives null out.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHandlesDataFromNative(RebarHandlesData* nativeObj, ref RebarHandlesDataProxy managedObj) {
    if (nativeObj == null) {
      managedObj = null;
    }
    else {
      managedObj = new RebarHandlesDataProxy(nativeObj, false);
    }
  }

  /// <summary>
  /// RebarHandlesData converter with the same null handling as the other ToNative methods.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHandlesDataToNative(RebarHandlesDataProxy item, RebarHandlesData** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarHandlesDataProxyTypeConverter.h", 0x48, "APIRebarHandlesDataProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarHandlesData();
    return;
  }

  /// <summary>
  /// Wraps a RebarTrimExtendData pointer with false as the second argument, or sets managedObj to
  /// null.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarTrimExtendDataFromNative(RebarTrimExtendData* nativeObj, ref RebarTrimExtendDataProxy managedObj) {
    if (nativeObj == null) {
      managedObj = null;
    }
    else {
      managedObj = new RebarTrimExtendDataProxy(nativeObj, false);
    }
  }

  /// <summary>
  /// RebarTrimExtendData converter; the slot is written only when item is non-null or kAllowNull
  /// applies.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarTrimExtendDataToNative(RebarTrimExtendDataProxy item, RebarTrimExtendData** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarTrimExtendDataProxyTypeConverter.h", 0x48, "APIRebarTrimExtendDataProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarTrimExtendData();
    return;
  }

  /// <summary>
  /// Calls the static create on IRebarUpdateServerBridgeCreator and discards any result.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static void CreateRebarUpdateServerBridge() {
    IRebarUpdateServerBridgeCreator.create();
  }

  /// <summary>
  /// Calls the same create as the method above, then returns h untouched.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe k.IRebarUpdateServerBridgeCreatorConstructor* InitRebarUpdateServerBridge(k.IRebarUpdateServerBridgeCreatorConstructor* h) {
    IRebarUpdateServerBridgeCreator.create();
    return h;
  }

  /// <summary>
  /// Creator for PathReinSpanSymbolProxy; pointer and owned flag are forwarded without checks.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object PathReinSpanSymbolProxy_PathReinSpanSymbol_Creator(PathReinSpanSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new PathReinSpanSymbolProxy(pNativeObj, owned);
  }

  /// <summary>
  /// PathReinforcement converter; null handling matches the others, and a non-null proxy supplies
  /// its PathReinforcement pointer.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertPathReinforcementToNative(PathReinforcementProxy item, PathReinforcement** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIPathReinforcementProxyTypeConverter.h", 0x4c, "APIPathReinforcementProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsPathReinforcement();
    return;
  }

  /// <summary>
  /// Creator for PathReinforcementProxy; returns the proxy as object.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object PathReinforcementProxy_PathReinforcement_Creator(PathReinforcement* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new PathReinforcementProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Creator for PathReinforcementTypeProxy, the same shape as the other creators.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object PathReinforcementTypeProxy_PathReinforcementType_Creator(PathReinforcementType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new PathReinforcementTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// RebarBarType converter; a throw here records this converter's identity, so the error names it.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarBarTypeToNative(RebarBarTypeProxy item, RebarBarType** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarBarTypeProxyTypeConverter.h", 0x4c, "APIRebarBarTypeProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarBarType();
    return;
  }

  /// <summary>
  /// Creator for RebarBarTypeProxy; the owned flag passes straight through.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object RebarBarTypeProxy_RebarBarType_Creator(RebarBarType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new RebarBarTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// RebarHookType converter with the usual three outcomes for a null proxy.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarHookTypeToNative(RebarHookTypeProxy item, RebarHookType** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarHookTypeProxyTypeConverter.h", 0x4c, "APIRebarHookTypeProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarHookType();
    return;
  }

  /// <summary>
  /// RebarBendData converter; only the getter and the recorded identity differ from the
  /// neighbouring converters.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarBendDataToNative(RebarBendDataProxy item, RebarBendData** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarBendDataProxyTypeConverter.h", 0x43, "APIRebarBendDataProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarBendData();
    return;
  }

  /// <summary>
  /// Takes a ReferenceProxy and reads it through getNativeObjectAsConstPick. It differs from
  /// ConvertPickToNative below only in that getter and the identity recorded on a throw.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertConstPickToNative(ReferenceProxy item, Pick** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\GeomUtilAPI\inc\APIPickProxyTypeConverter.h", 0x48, "APIPickProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsConstPick();
    return;
  }

  /// <summary>
  /// Same ReferenceProxy to Pick conversion as above but through getNativeObjectAsPick; pick
  /// whichever of the two getters the call site needs, since the slot type is the same.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertPickToNative(ReferenceProxy item, Pick** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\GeomUtilAPI\inc\APIPickProxyTypeConverter.h", 0x5b, "APIPickProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsPick();
    return;
  }

  /// <summary>
  /// RebarBendingDetailType converter; a null proxy with kAllowNull writes null into the slot.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarBendingDetailTypeToNative(RebarBendingDetailTypeProxy item, RebarBendingDetailType** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarBendingDetailTypeProxyTypeConverter.h", 0x4c, "APIRebarBendingDetailTypeProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarBendingDetailType();
    return;
  }

  /// <summary>
  /// Zeroes the first eight bytes of an age holder and returns h.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe age* ResetAgePointer(age* h) {
    *((int64_t*)h) = 0;
    return h;
  }

  /// <summary>
  /// Creator for RebarBendingDetailTypeProxy; the owned flag is forwarded unchanged.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe object RebarBendingDetailTypeProxy_RebarBendingDetailType_Creator(RebarBendingDetailType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
    return new RebarBendingDetailTypeProxy(pNativeObj, owned);
  }

  /// <summary>
  /// Takes the RebarConstrainedHandle pointer out of an adt holder: a zero first word gives a null
  /// proxy and leaves the holder untouched; otherwise the word is cleared and the pointer is
  /// wrapped with true as the second argument.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void TransferRebarConstrainedHandleFromNative(adt* nativeObj, ref RebarConstrainedHandleProxy managedObj) {
    RebarConstrainedHandle* h = (RebarConstrainedHandle*)*((int64_t*)nativeObj);
    // A zero word yields null and leaves the holder as it was.
    if (h == null) {
      managedObj = null;
    }
    else {
      *((int64_t*)nativeObj) = 0;
      // The holder was zeroed just above, and true is passed in the position the Creator methods
      // use for owned, unlike the FromNative wrappers, which pass false.
      managedObj = new RebarConstrainedHandleProxy(h, true);
    }
  }

  /// <summary>
  /// RebarConstrainedHandle converter, the reverse direction of the transfer above, with the usual
  /// null rule on convParam__item.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingAssemblyCLSCompliant","")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("NDepend.Analysis","ND1103:MissingTypeCLSCompliant","")]
  internal static unsafe void ConvertRebarConstrainedHandleToNative(RebarConstrainedHandleProxy item, RebarConstrainedHandle** nativeObj, ManagedProxyToNativeParameter convParam__item) {
    if (item == null) {
      if (convParam__item == null) {
        return;
      }
      if (convParam__item.Option == ManagedProxyToNativeOption.kAllowNull) {
        *nativeObj = null;
        return;
      }
      throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarConstrainedHandleProxyTypeConverter.h", 0x43, "APIRebarConstrainedHandleProxyTypeConverter::ManagedToNative"), convParam__item.ArgName, convParam__item.ToString());
    }
    *nativeObj = item.getNativeObjectAsRebarConstrainedHandle();
    return;
  }
} // class Module1
