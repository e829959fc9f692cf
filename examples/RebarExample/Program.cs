// Plays the host's part: makes native objects in the stand-in heap (stubs/), calls the library the
// way the host's native side and API layer do, and prints what comes back.
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Utility;

/// <summary>
/// Runs each scenario in turn against the one NativeHeap, printing addresses before and after each
/// call. Main returns 0 once the last scenario has printed; any exception its handlers don't catch
/// ends the run instead.
/// </summary>
internal static unsafe class Program
{
    /// <summary>
    /// Formats an address as 0x followed by lowercase hex, so an object at address 4096 prints as
    /// 0x1000 and null prints as 0x0.
    /// </summary>
    static string Hex(void* p) => $"0x{(nint)p:x}";

    static int Main()
    {
        Console.WriteLine("creators make wrappers; each ToNative converter gives the wrapper's own pointer back:");
        // Each Back pointer starts null, so a printed 0x0 shows that the converter never wrote its
        // output slot.
        Rebar* rebar = NativeHeap.Allocate<Rebar>(64), rebarBack = null;
        // The cast throws InvalidCastException if the creator hands back another wrapper type.
        // Passing true makes this wrapper the rebar's owner.
        var rebarProxy = (RebarProxy)Module1.RebarProxy_Rebar_Creator(rebar, true);
        Module1.MarshalRebarToNative(rebarProxy, &rebarBack, null);
        Console.WriteLine($"  Rebar                  {Hex(rebar)} -> {Hex(rebarBack)}");
        FabricArea* area = NativeHeap.Allocate<FabricArea>(64), areaBack = null;
        // This borrowed wrapper is kept in no variable, so the collections inside Abandon may
        // finalize it before the final print reads the fabric area's state.
        Module1.ConvertFabricAreaToNative((FabricAreaProxy)Module1.FabricAreaProxy_FabricArea_Creator(area, false), &areaBack, null);
        Console.WriteLine($"  FabricArea (borrowed)  {Hex(area)} -> {Hex(areaBack)}");
        RebarShapeConstraintRadius* radius = NativeHeap.Allocate<RebarShapeConstraintRadius>(32); RebarShapeConstraint* radiusBack = null;
        // The Radius wrapper casts its pointer to RebarShapeConstraint*, a C# pointer cast that
        // keeps the address, and the converter's base-typed output is printed beside the derived
        // input.
        Module1.MarshalRebarShapeConstraintToNative((RebarShapeConstraintProxy)Module1.RebarShapeConstraintRadiusProxy_RebarShapeConstraintRadius_Creator(radius, true), &radiusBack, null);
        Console.WriteLine($"  shape constraint       {Hex(radius)} -> {Hex(radiusBack)}");
        RebarReinforcementData* data = NativeHeap.Allocate<RebarReinforcementData>(32); ReinforcementData* dataBack = null;
        var dataProxy = (ReinforcementDataProxy)Module1.RebarReinforcementDataProxy_RebarReinforcementData_Creator(data, true);
        Module1.MarshalReinforcementDataToNative(dataProxy, &dataBack, null);
        Console.WriteLine($"  reinforcement data     {Hex(data)} -> {Hex(dataBack)}");
        dataProxy.Dispose();

        Console.WriteLine("a null wrapper: no parameter leaves the slot, kAllowNull (NullAsValue) zeroes it, any other option throws:");
        // slot starts at rebar's non-null address, so the first print shows whether a null wrapper
        // with no parameter wrote the slot at all.
        Rebar* slot = rebar;
        Module1.MarshalRebarToNative(null, &slot, null);
        Console.Write($"  no parameter: {Hex(slot)}");
        // NullAsValue is declared equal to kAllowNull, so this passes the same enum value that
        // kAllowNull would.
        Module1.MarshalRebarToNative(null, &slot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.NullAsValue, "rebar"));
        Console.WriteLine($"   NullAsValue: {Hex(slot)}");
        try { Module1.ConvertFabricAreaToNative(null, &areaBack, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.kDisallowNull, "fabricArea")); }
        catch (ArgumentNullExceptionProxy e) { Console.WriteLine($"  kDisallowNull: {e.GetType().Name} names \"{e.ParamName}\""); }

        Console.WriteLine("lent objects: a borrowed wrapper over the same pointer, the face made read-only:");
        RebarCurvesData* curves = NativeHeap.Allocate<RebarCurvesData>(16), curvesBack = null;
        RebarCurvesDataProxy curvesProxy = null;
        Module1.ConvertRebarCurvesDataFromNative(curves, ref curvesProxy);
        Module1.ConvertRebarCurvesDataToNative(curvesProxy, &curvesBack, null);
        FaceProxy face = null;
        // FaceProxy's IsReadOnly stays false until SetReadOnlyInternal is called, so a printed
        // true shows that the converter set it.
        Module1.MarshalFaceFromNativeReadOnly(NativeHeap.Allocate<GFace>(16), ref face);
        // nothing starts as the non-null curvesProxy, so "null" can print only if the converter
        // overwrote it when given a null pointer.
        RebarCurvesDataProxy nothing = curvesProxy;
        Module1.ConvertRebarCurvesDataFromNative(null, ref nothing);
        Console.WriteLine($"  curves {Hex(curves)} -> {Hex(curvesBack)}; face read-only: {face.IsReadOnly}; null lends {(nothing == null ? "null" : "a wrapper")}");

        Console.WriteLine("handed-over slots are cleared and the wrapper holds the object:");
        // geometrySlot holds a fresh address in its p field, while emptySlot's p is zero; each
        // transfer receives its slot's address.
        afv geometrySlot = new afv { p = (nint)NativeHeap.Allocate<RebarSpliceGeometry>(16) }, emptySlot = default;
        // The address is copied out first because the transfer may rewrite the slot.
        nint before = geometrySlot.p;
        RebarSpliceGeometryProxy geometry = null, none = null;
        Module1.TransferRebarSpliceGeometryFromNative(&geometrySlot, ref geometry);
        Module1.TransferRebarSpliceGeometryFromNative(&emptySlot, ref none);
        Console.WriteLine($"  slot 0x{before:x} -> 0x{geometrySlot.p:x}, wrapper holds {Hex(geometry.getNativeObjectAsRebarSpliceGeometry())}; a zero slot gives {(none == null ? "null" : "a wrapper")}");

        Console.WriteLine("a borrowed shape definition is refused:");
        try { Module1.RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator(NativeHeap.Allocate<RebarShapeDefinitionByArc>(32), false); }
        catch (InternalExceptionProxy e) { Console.WriteLine($"  {e.GetType().Name}: {e.Message}"); }

        Console.WriteLine("ReleaseRebarContainerItem with each flag combination:");
        // 1 | 4 is 5, so the four runs pass 0, 1, 4 and 5.
        foreach (uint flags in new uint[] { 0, 1, 4, 1 | 4 })
        {
            RebarContainerItem* item = NativeHeap.Allocate<RebarContainerItem>(440);
            Module1.ReleaseRebarContainerItem(item, flags);
            Console.WriteLine($"  flags {flags}: {NativeHeap.StateOf(item)}");
        }

        // holder gets rebar's address while rebarProxy still owns rebar, so the print shows what
        // resetting the holder did to that object.
        adi holder = new adi { p = (nint)rebar };
        Module1.ResetAdiPointer(&holder);
        Console.WriteLine($"holder cleared to 0x{holder.p:x}; what it held is still {NativeHeap.StateOf(rebar)}");

        Module1.CreateRebarUpdateServerBridge();
        Module1.InitRebarSpliceServerBridge(null);
        Console.WriteLine($"bridges registered with the host: {string.Join(", ", NativeHeap.Bridges)}");

        RebarContainerItem* owned = NativeHeap.Allocate<RebarContainerItem>(440);
        var ownedProxy = (RebarContainerItemProxy)Module1.RebarContainerItemProxy_RebarContainerItem_Creator(owned, true);
        ownedProxy.Dispose();
        Console.WriteLine($"owned item disposed: {NativeHeap.StateOf(owned)}, valid: {ownedProxy.IsValidObject}, access: {Access(ownedProxy)}");
        // Each Abandon waits for finalizers before it returns, so each item is finalized under the
        // setting in force at its call: hospice on, then hospice off before
        // DirectDestructionAllowed is set, then hospice off after it is set.
        NativeHeap.SetHospice(true);
        RebarContainerItem* toHospice = Abandon();
        NativeHeap.SetHospice(false);
        RebarContainerItem* kept = Abandon();
        NativeHeap.DirectDestructionAllowed = true;
        RebarContainerItem* destroyed = Abandon();
        Console.WriteLine($"  finalized: with a hospice {NativeHeap.StateOf(toHospice)} and in it: {NativeHeap.IsInHospice(toHospice)}; " +
            $"none, not allowed: {NativeHeap.StateOf(kept)}; none, allowed: {NativeHeap.StateOf(destroyed)}");

        RebarContainerItem* lent = NativeHeap.Allocate<RebarContainerItem>(440);
        var lentProxy = (RebarContainerItemProxy)Module1.RebarContainerItemProxy_RebarContainerItem_Creator(lent, false);
        Console.Write($"borrowed item valid: {lentProxy.IsValidObject}");
        Module1.ReleaseRebarContainerItem(lent, 1);
        Console.WriteLine($"; after the host releases it: {lentProxy.IsValidObject}, access: {Access(lentProxy)}");
        lentProxy.Dispose();

        rebarProxy.Dispose();
        Console.WriteLine($"owned rebar wrapper disposed: the rebar is {NativeHeap.StateOf(rebar)}; the borrowed fabric area is {NativeHeap.StateOf(area)}");
        return 0;
    }

    static string Access(RebarContainerItemProxy proxy)
    {
        RebarContainerItem* back;
        try { Module1.MarshalRebarContainerItemToNative(proxy, &back, null); return Hex(back); }
        catch (InvalidObjectExceptionProxy e) { return e.GetType().Name; }
    }

    /// <summary>Drops an owning wrapper without Dispose and lets the finalizer release its item.</summary>
    static RebarContainerItem* Abandon()
    {
        RebarContainerItem* item = NativeHeap.Allocate<RebarContainerItem>(440);
        // The wrapper is made inside a NoInlining method, so no reference to it survives in this
        // frame for the collection below to find.
        MakeOwner(item);
        GC.Collect();
        // Blocks until the finalizer thread has run the wrapper's finalizer, so the caller reads
        // the item's state only after finalization.
        GC.WaitForPendingFinalizers();
        return item;
    }

    /// <summary>
    /// Discards the creator's result. Without NoInlining, the JIT could fold this call into
    /// Abandon, and the wrapper might stay reachable during GC.Collect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static void MakeOwner(RebarContainerItem* item) => Module1.RebarContainerItemProxy_RebarContainerItem_Creator(item, true);
}
