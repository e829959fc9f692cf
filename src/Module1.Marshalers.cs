/*
 * Converts between managed proxy wrappers and native geometry and rebar pointers, in both
 * directions. The ToNative methods unwrap a proxy into a pointer slot the caller supplies, and a
 * conversion parameter decides what a null proxy becomes. The FromNative methods wrap a native
 * pointer in a new proxy: either they borrow the pointer with owned set to false, or they take it
 * out of a handle and zero the handle's slot. Creator methods build a proxy from a pointer and an
 * ownership flag. Release methods run a type's destroy routine and free its storage according to
 * flag bits, and the ResetNativePointerHolder overloads zero a holder's leading pointer field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Utility;

internal partial class Module1
{
    /// <summary>
    /// Writes the native surface behind the proxy into *nativeObj, so the caller must pass a
    /// writable slot. When managedObj is null, the result depends only on convParam, as the
    /// branches below show.
    /// </summary>
    internal static unsafe void MarshalSurfaceToNative(Autodesk.Revit.Proxy.DB.SurfaceProxy managedObj, Surface** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            // With no conversion parameter, a null proxy returns early and *nativeObj keeps
            // whatever value the caller put there. A caller that omits convParam therefore has to
            // initialise the slot first.
            if (convParam != null)
            {
                // NullAsValue is the only option that accepts a null proxy. It stores an explicit
                // null pointer for the native side.
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    // Every other option treats null as an invalid argument. The exception carries
                    // convParam.ArgName and convParam's string form, so the message can name the
                    // argument that was null.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\GeomUtilAPI\inc\APISurfaceProxyTypeConverter.h", 70, "APISurfaceProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsSurface();
            return;
        }
    }

    /// <summary>
    /// The wrapper borrows the native face with owned set to false. A null face gives a null wrapper.
    /// </summary>
    internal static unsafe void MarshalFaceFromNative(GFace* nativeObj, ref Autodesk.Revit.Proxy.DB.FaceProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.FaceProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// Wraps the face exactly as MarshalFaceFromNative does and then marks the wrapper read-only.
    /// The order matters because the flag can only be set on a wrapper that already exists.
    /// </summary>
    internal static unsafe void MarshalFaceFromNativeReadOnly(GFace* nativeObj, ref Autodesk.Revit.Proxy.DB.FaceProxy managedObj)
    {
        MarshalFaceFromNative(nativeObj, ref managedObj);
        // A null face gives a null wrapper, so the read-only call is skipped instead of being made
        // on null.
        if (managedObj != null)
        {
            managedObj.SetReadOnlyInternal(true);
        }
    }

    /// <summary>
    /// Face counterpart of the surface conversion, with the same three null outcomes. The pointer
    /// comes from the proxy's const-face accessor.
    /// </summary>
    internal static unsafe void MarshalFaceToNative(Autodesk.Revit.Proxy.DB.FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\GeomUtilAPI\inc\APIGFaceProxyTypeConverter.h", 96, "APIGFaceProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsConstGFace();
            return;
        }
    }

    /// <summary>
    /// Moves a native constraint out of a handle. The handle's first pointer-sized field is read;
    /// if it is non-zero, the field is zeroed and the pointer is handed to a new proxy, so
    /// afterward the handle no longer refers to the constraint.
    /// </summary>
    internal static unsafe void MarshalRebarConstraintFromNative(NativeRebarConstraintHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarConstraintProxy managedObj)
    {
        // Reading through nint treats the start of the handle as a single pointer field. The
        // handle type must therefore begin with that pointer.
        nint h = *(nint*)nativeObj;
        // An empty handle becomes a null proxy, and the handle is left as it was.
        if (h == 0)
        {
            managedObj = null;
        }
        else
        {
            RebarConstraint* n = (RebarConstraint*)h;
            *(nint*)nativeObj = 0;
            // The slot is cleared before the proxy is built. If the same handle is marshalled a
            // second time, it yields null rather than a second wrapper over the same constraint.
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarConstraintProxy(n);
        }
    }

    /// <summary>
    /// Unwraps a constraint proxy into *nativeObj. A null proxy becomes a stored null under
    /// NullAsValue, throws under any other option, and leaves the slot unwritten when convParam is
    /// null.
    /// </summary>
    internal static unsafe void MarshalRebarConstraintToNative(Autodesk.Revit.Proxy.DB.Structure.RebarConstraintProxy managedObj, RebarConstraint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarConstraintProxyTypeConverter.h", 80, "APIRebarConstraintProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebarConstraint();
            return;
        }
    }

    /// <summary>
    /// The constraint's destroy routine always runs first. Only when bit 1 of flags is set is its
    /// storage also released, through delete with this type's own constant. For example, flags 0
    /// only destroys, while flags 1 destroys and then deletes.
    /// </summary>
    internal static unsafe void* ReleaseRebarConstraint(RebarConstraint* h, uint flags)
    {
        DestroyRebarConstraint(h);
        if ((flags & 1) != 0)
        {
            delete(h, 40);
        }
        // The returned address always equals h. After a call with bit 1 set, it points at storage
        // that has already been released.
        return h;
    }

    /// <summary>
    /// Zeroes the holder's leading pointer-sized field and returns the same holder. Nothing the
    /// field pointed to is destroyed or freed here, so whatever it referred to must be owned
    /// elsewhere.
    /// </summary>
    internal static unsafe NativePointerHolder1* ResetNativePointerHolder(NativePointerHolder1* h)
    {
        *(nint*)h = 0;
        return h;
    }

    /// <summary>
    /// Release for the constraints manager. Destroy always runs, and storage is deleted only when
    /// bit 1 is set. There is no bit-4 branch here, so flags 5 behaves exactly like flags 1.
    /// </summary>
    internal static unsafe void* ReleaseRebarConstraintsManager(RebarConstraintsManager* h, uint flags)
    {
        DestroyRebarConstraintsManager(h);
        if ((flags & 1) != 0)
        {
            delete(h, 48);
        }
        return h;
    }

    /// <summary>
    /// Same reset for the second holder type. Only the first pointer-sized field changes; any later
    /// fields keep their values.
    /// </summary>
    internal static unsafe NativePointerHolder2* ResetNativePointerHolder(NativePointerHolder2* h)
    {
        *(nint*)h = 0;
        return h;
    }

    internal static unsafe NativePointerHolder3* ResetNativePointerHolder(NativePointerHolder3* h)
    {
        *(nint*)h = 0;
        return h;
    }

    internal static unsafe NativePointerHolder4* ResetNativePointerHolder(NativePointerHolder4* h)
    {
        *(nint*)h = 0;
        return h;
    }

    internal static unsafe NativePointerHolder5* ResetNativePointerHolder(NativePointerHolder5* h)
    {
        *(nint*)h = 0;
        return h;
    }

    /// <summary>
    /// Reads and then zeroes the handle's pointer field, just like the constraint handle
    /// conversion. The difference is that the manager proxy is built with true as its second
    /// argument, where the borrowing conversions pass false.
    /// </summary>
    internal static unsafe void MarshalRebarConstraintsManagerFromNative(NativeRebarConstraintsManagerHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarConstraintsManagerProxy managedObj)
    {
        nint h = *(nint*)nativeObj;
        if (h == 0)
        {
            managedObj = null;
        }
        else
        {
            RebarConstraintsManager* n = (RebarConstraintsManager*)h;
            *(nint*)nativeObj = 0;
            // Because the field is zeroed first, the new proxy is the only holder of this manager
            // that the handle hands out.
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarConstraintsManagerProxy(n, true);
        }
    }

    /// <summary>
    /// Unwraps a rebar proxy into *nativeObj. The null handling matches the other ToNative methods:
    /// null stored under NullAsValue, an exception under other options, and nothing written without
    /// convParam.
    /// </summary>
    internal static unsafe void MarshalRebarToNative(Autodesk.Revit.Proxy.DB.Structure.RebarProxy managedObj, Rebar** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarProxyTypeConverter.h", 76, "APIRebarProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebar();
            return;
        }
    }

    /// <summary>
    /// Rebar shape version of the same unwrap. A non-null proxy supplies its pointer through its
    /// rebar-shape accessor.
    /// </summary>
    internal static unsafe void MarshalRebarShapeToNative(Autodesk.Revit.Proxy.DB.Structure.RebarShapeProxy managedObj, RebarShape** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarShapeProxyTypeConverter.h", 76, "APIRebarShapeProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebarShape();
            return;
        }
    }

    /// <summary>
    /// Destroy always runs first. Bit 1 of flags decides whether storage is released, and bit 4
    /// then chooses how: flags 1 calls FreeRebarContainerItem, flags 5 calls delete with this
    /// type's constant, and flags 4 alone releases nothing.
    /// </summary>
    internal static unsafe void* ReleaseRebarContainerItem(RebarContainerItem* h, uint flags)
    {
        DestroyRebarContainerItem(h);
        if ((flags & 1) != 0)
        {
            // Bit 4 is only checked inside the bit-1 branch, so it has no effect unless bit 1 is
            // also set.
            if ((flags & 4) == 0)
            {
                FreeRebarContainerItem(h);
            }
            else
            {
                delete(h, 440);
            }
        }
        return h;
    }

    /// <summary>
    /// Unwraps a container item proxy. If the slot is to be filled for a null proxy, the caller
    /// must pass convParam with NullAsValue.
    /// </summary>
    internal static unsafe void MarshalRebarContainerItemToNative(Autodesk.Revit.Proxy.DB.Structure.RebarContainerItemProxy managedObj, RebarContainerItem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarContainerItemProxyTypeConverter.h", 76, "APIRebarContainerItemProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebarContainerItem();
            return;
        }
    }

    /// <summary>
    /// Builds a container item proxy over the pointer with the caller's ownership flag and returns
    /// it typed as object. The owned flag crosses the boundary as a one-byte boolean.
    /// </summary>
    internal static unsafe object RebarContainerItemProxy_RebarContainerItem_Creator(RebarContainerItem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarContainerItemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Follows the same flag scheme as the container item release. For example, flags 3 has bit 1
    /// set and bit 4 clear, so it destroys and then calls FreeRebarContainerParameterManager.
    /// </summary>
    internal static unsafe void* ReleaseRebarContainerParameterManager(RebarContainerParameterManager* h, uint flags)
    {
        DestroyRebarContainerParameterManager(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
            {
                FreeRebarContainerParameterManager(h);
            }
            else
            {
                delete(h, 88);
            }
        }
        return h;
    }

    /// <summary>
    /// Passes the pointer and owned straight to the parameter manager proxy. No check is made on
    /// either value.
    /// </summary>
    internal static unsafe object RebarContainerParameterManagerProxy_RebarContainerParameterManager_Creator(RebarContainerParameterManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarContainerParameterManagerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Container proxy creator. Whatever owned is passed, the proxy is built with it unchanged.
    /// </summary>
    internal static unsafe object RebarContainerProxy_RebarContainer_Creator(RebarContainer* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarContainerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Container type proxy creator, which has the same pass-through shape as the creators above.
    /// </summary>
    internal static unsafe object RebarContainerTypeProxy_RebarContainerType_Creator(RebarContainerType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarContainerTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Unwraps a reinforcement data proxy. Any option other than NullAsValue turns a null proxy
    /// into an ArgumentNullExceptionProxy.
    /// </summary>
    internal static unsafe void MarshalReinforcementDataToNative(Autodesk.Revit.Proxy.DB.Structure.ReinforcementDataProxy managedObj, ReinforcementData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIReinforcementDataProxyTypeConverter.h", 76, "APIReinforcementDataProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsReinforcementData();
            return;
        }
    }

    /// <summary>
    /// Coupler proxy creator, with the ownership flag forwarded as given.
    /// </summary>
    internal static unsafe object RebarCouplerProxy_RebarCoupler_Creator(RebarCoupler* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarCouplerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destroys the free-form accessor. It deletes the storage only when bit 1 of flags is set; bit
    /// 4 plays no part for this type.
    /// </summary>
    internal static unsafe void* ReleaseRebarFreeFormAccessor(RebarFreeFormAccessor* h, uint flags)
    {
        DestroyRebarFreeFormAccessor(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24);
        }
        return h;
    }

    /// <summary>
    /// Resets the sixth holder type's leading pointer field to zero and hands back the same
    /// address.
    /// </summary>
    internal static unsafe NativePointerHolder6* ResetNativePointerHolder(NativePointerHolder6* h)
    {
        *(nint*)h = 0;
        return h;
    }

    /// <summary>
    /// Wraps the accessor as borrowed, with owned set to false. Unlike the handle conversions,
    /// there is no slot to clear, so the caller's pointer stays valid and unchanged.
    /// </summary>
    internal static unsafe void MarshalRebarFreeFormAccessorFromNative(RebarFreeFormAccessor* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarFreeFormAccessorProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarFreeFormAccessorProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// Hook type proxy creator, which forwards the pointer and owned unchanged.
    /// </summary>
    internal static unsafe object RebarHookTypeProxy_RebarHookType_Creator(RebarHookType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarHookTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destroys the host data, then frees it only when bit 1 is set. With bit 1 set, bit 4 clear
    /// calls FreeRebarHostData and bit 4 set calls delete.
    /// </summary>
    internal static unsafe void* ReleaseRebarHostData(RebarHostData* h, uint flags)
    {
        DestroyRebarHostData(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
            {
                FreeRebarHostData(h);
            }
            else
            {
                delete(h, 64);
            }
        }
        return h;
    }

    /// <summary>
    /// Host data proxy creator, with no null or ownership checks.
    /// </summary>
    internal static unsafe object RebarHostDataProxy_RebarHostData_Creator(RebarHostData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarHostDataProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Rebar-in-system proxy creator, with the same pass-through shape.
    /// </summary>
    internal static unsafe object RebarInSystemProxy_RebarInSystem_Creator(RebarInSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarInSystemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Zeroes the seventh holder's leading field and returns the holder itself.
    /// </summary>
    internal static unsafe NativePointerHolder7* ResetNativePointerHolder(NativePointerHolder7* h)
    {
        *(nint*)h = 0;
        return h;
    }

    /// <summary>
    /// Gives a borrowed wrapper over the shape-driven accessor, and a null pointer gives a null
    /// wrapper.
    /// </summary>
    internal static unsafe void MarshalRebarShapeDrivenAccessorFromNative(RebarShapeDrivenAccessor* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarShapeDrivenAccessorProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarShapeDrivenAccessorProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// Moves a splice out of its handle. The first field is read and, if it is non-zero, cleared
    /// before the proxy is built, so a second marshal of the same handle yields null.
    /// </summary>
    internal static unsafe void MarshalRebarSpliceFromNative(NativeSpliceInfoHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarSpliceProxy managedObj)
    {
        nint h = *(nint*)nativeObj;
        if (h == 0)
        {
            managedObj = null;
        }
        else
        {
            // The handle value is reinterpreted as the splice pointer itself; no copy of the
            // splice is made here.
            SpliceInfo* n = (SpliceInfo*)h;
            *(nint*)nativeObj = 0;
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarSpliceProxy(n);
        }
    }

    /// <summary>
    /// Unwraps a splice proxy to its native pointer. Without convParam, a null proxy leaves the
    /// slot untouched.
    /// </summary>
    internal static unsafe void MarshalRebarSpliceToNative(Autodesk.Revit.Proxy.DB.Structure.RebarSpliceProxy managedObj, SpliceInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APISpliceInfoProxyTypeConverter.h", 80, "APISpliceInfoProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsSpliceInfo();
            return;
        }
    }

    /// <summary>
    /// Rebar proxy creator. It is the reverse of MarshalRebarToNative, building a proxy from a
    /// pointer instead of reading one out.
    /// </summary>
    internal static unsafe object RebarProxy_Rebar_Creator(Rebar* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Creator for rebar reinforcement data, forwarding owned unchanged.
    /// </summary>
    internal static unsafe object RebarReinforcementDataProxy_RebarReinforcementData_Creator(RebarReinforcementData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarReinforcementDataProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Rounding manager proxy creator.
    /// </summary>
    internal static unsafe object RebarRoundingManagerProxy_RebarRoundingManager_Creator(RebarRoundingManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarRoundingManagerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Each of the shape constraint creators from here on builds the proxy of the matching
    /// constraint type with owned passed through. None of them checks for null.
    /// </summary>
    internal static unsafe object RebarShapeConstraint180DegreeBendArcLengthProxy_RebarShapeConstraint180DegreeBendArcLength_Creator(RebarShapeConstraint180DegreeBendArcLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraint180DegreeBendArcLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraint180DegreeBendRadiusProxy_RebarShapeConstraint180DegreeBendRadius_Creator(RebarShapeConstraint180DegreeBendRadius* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraint180DegreeBendRadiusProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraint180DegreeDefaultBendProxy_RebarShapeConstraint180DegreeDefaultBend_Creator(RebarShapeConstraint180DegreeDefaultBend* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraint180DegreeDefaultBendProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintAngleFromFixedDirProxy_RebarShapeConstraintAngleFromFixedDir_Creator(RebarShapeConstraintAngleFromFixedDir* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintAngleFromFixedDirProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintArcLengthProxy_RebarShapeConstraintArcLength_Creator(RebarShapeConstraintArcLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintArcLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintChordLengthProxy_RebarShapeConstraintChordLength_Creator(RebarShapeConstraintChordLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintChordLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintCircumferenceProxy_RebarShapeConstraintCircumference_Creator(RebarShapeConstraintCircumference* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintCircumferenceProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintDiameterProxy_RebarShapeConstraintDiameter_Creator(RebarShapeConstraintDiameter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintDiameterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The segment-length proxy is built over the native edge-length constraint type, so the two
    /// names differ but the pointer is passed as is.
    /// </summary>
    internal static unsafe object RebarShapeConstraintSegmentLengthProxy_RebarShapeConstraintEdgeLength_Creator(RebarShapeConstraintEdgeLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintSegmentLengthProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The fixed-segment-direction proxy wraps the fixed-edge-direction native type.
    /// </summary>
    internal static unsafe object RebarShapeConstraintFixedSegmentDirProxy_RebarShapeConstraintFixedEdgeDir_Creator(RebarShapeConstraintFixedEdgeDir* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintFixedSegmentDirProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The projected-segment-length proxy wraps the projected-edge-length native type.
    /// </summary>
    internal static unsafe object RebarShapeConstraintProjectedSegmentLengthProxy_RebarShapeConstraintProjectedEdgeLength_Creator(RebarShapeConstraintProjectedEdgeLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintProjectedSegmentLengthProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Unwraps the base shape constraint proxy. A non-null proxy of any constraint kind yields its
    /// pointer through the base accessor.
    /// </summary>
    internal static unsafe void MarshalRebarShapeConstraintToNative(Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintProxy managedObj, RebarShapeConstraint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarShapeConstraintProxyTypeConverter.h", 76, "APIRebarShapeConstraintProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebarShapeConstraint();
            return;
        }
    }

    /// <summary>
    /// Base shape constraint creator. Unlike the definition creators below, it accepts a borrowed
    /// pointer.
    /// </summary>
    internal static unsafe object RebarShapeConstraintProxy_RebarShapeConstraint_Creator(RebarShapeConstraint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Radius constraint creator, with owned forwarded.
    /// </summary>
    internal static unsafe object RebarShapeConstraintRadiusProxy_RebarShapeConstraintRadius_Creator(RebarShapeConstraintRadius* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintRadiusProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Sagitta length constraint creator, with owned forwarded.
    /// </summary>
    internal static unsafe object RebarShapeConstraintSagittaLengthProxy_RebarShapeConstraintSagittaLength_Creator(RebarShapeConstraintSagittaLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeConstraintSagittaLengthProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Resets the eighth holder's leading pointer field to zero and returns the same holder.
    /// </summary>
    internal static unsafe NativePointerHolder8* ResetNativePointerHolder(NativePointerHolder8* h)
    {
        *(nint*)h = 0;
        return h;
    }

    /// <summary>
    /// Rejects borrowed pointers, so a definition-by-arc wrapper is only ever built as the owner of
    /// its native object. When owned is false, an internal exception is thrown before any proxy is
    /// constructed.
    /// </summary>
    internal static unsafe object RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator(RebarShapeDefinitionByArc* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
        {
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\gensrc\APIRebarShapeDefinitionByArcProxyTypeConverter.cpp", 13, "RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator"),
                    "owned should be true for the Creator of class RebarShapeDefinitionByArcProxy, the class is not referenceable.");
        }
        // At this point owned is known to be true, so the proxy always receives true.
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeDefinitionByArcProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a native shape edge in a segment proxy without taking ownership. The proxy name and
    /// the native type name differ, but the pointer is passed unchanged.
    /// </summary>
    internal static unsafe void MarshalRebarShapeSegmentFromNative(RebarShapeEdge* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarShapeSegmentProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarShapeSegmentProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// Borrowed wrapper over a shape vertex, with null mapped to null.
    /// </summary>
    internal static unsafe void MarshalRebarShapeVertexFromNative(RebarShapeVertex* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.RebarShapeVertexProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.RebarShapeVertexProxy(nativeObj, false);
        }
    }

    /// <summary>
    /// Applies the same owned-only rule as the arc creator: a false flag throws an internal
    /// exception instead of returning a proxy.
    /// </summary>
    internal static unsafe object RebarShapeDefinitionBySegmentsProxy_RebarShapeDefinitionBySegments_Creator(RebarShapeDefinitionBySegments* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
        {
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\gensrc\APIRebarShapeDefinitionBySegmentsProxyTypeConverter.cpp", 13, "RebarShapeDefinitionBySegmentsProxy_RebarShapeDefinitionBySegments_Creator"),
                    "owned should be true for the Creator of class RebarShapeDefinitionBySegmentsProxy, the class is not referenceable.");
        }
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeDefinitionBySegmentsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Unwraps a shape definition proxy. A non-null proxy uses its shape-definition accessor, and a
    /// null proxy follows the usual convParam rules.
    /// </summary>
    internal static unsafe void MarshalRebarShapeDefinitionToNative(Autodesk.Revit.Proxy.DB.Structure.RebarShapeDefinitionProxy managedObj, RebarShapeDefinition** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarShapeDefinitionProxyTypeConverter.h", 70, "APIRebarShapeDefinitionProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebarShapeDefinition();
            return;
        }
    }

    /// <summary>
    /// The base definition creator also refuses owned set to false. This means no definition proxy
    /// of these three kinds can be created over a borrowed pointer here.
    /// </summary>
    internal static unsafe object RebarShapeDefinitionProxy_RebarShapeDefinition_Creator(RebarShapeDefinition* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
        {
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\gensrc\APIRebarShapeDefinitionProxyTypeConverter.cpp", 13, "RebarShapeDefinitionProxy_RebarShapeDefinition_Creator"),
                    "owned should be true for the Creator of class RebarShapeDefinitionProxy, the class is not referenceable.");
        }
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeDefinitionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destroys the shape-driven accessor and deletes it only under bit 1. Like the free-form
    /// accessor release, it has no bit-4 choice.
    /// </summary>
    internal static unsafe void* ReleaseRebarShapeDrivenAccessor(RebarShapeDrivenAccessor* h, uint flags)
    {
        DestroyRebarShapeDrivenAccessor(h);
        if ((flags & 1) != 0)
        {
            delete(h, 24);
        }
        return h;
    }

    /// <summary>
    /// Edge release: destroy, then free only when bit 1 is set. Flags 1 uses FreeRebarShapeEdge,
    /// and flags 5 uses delete with this type's constant.
    /// </summary>
    internal static unsafe void* ReleaseRebarShapeEdge(RebarShapeEdge* h, uint flags)
    {
        DestroyRebarShapeEdge(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
            {
                FreeRebarShapeEdge(h);
            }
            else
            {
                delete(h, 48);
            }
        }
        return h;
    }

    /// <summary>
    /// Listening dimension proxy creator, which passes owned through.
    /// </summary>
    internal static unsafe object RebarShapeListeningDimensionProxy_RebarShapeListeningDimension_Creator(RebarShapeListeningDimension* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.RebarShapeListeningDimensionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Multiplanar definition release, with the same three outcomes as the other bit-4 releases:
    /// flags 0 or 4 only destroys, flags 1 frees, and flags 5 deletes.
    /// </summary>
    internal static unsafe void* ReleaseRebarShapeMultiplanarDefinition(RebarShapeMultiplanarDefinition* h, uint flags)
    {
        DestroyRebarShapeMultiplanarDefinition(h);
        if ((flags & 1) != 0)
        {
            if ((flags & 4) == 0)
            {
                FreeRebarShapeMultiplanarDefinition(h);
            }
            else
            {
                delete(h, 56);
            }
        }
        return h;
    }

    /// <summary>
    /// Unwraps a multiplanar definition proxy. A null proxy under NullAsValue stores null, and any
    /// other option throws.
    /// </summary>
    internal static unsafe void MarshalRebarShapeMultiplanarDefinitionToNative(Autodesk.Revit.Proxy.DB.Structure.RebarShapeMultiplanarDefinitionProxy managedObj, RebarShapeMultiplanarDefinition** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.NullAsValue)
                {
                    *nativeObj = null;
                    return;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\Rebar\RebarDBAPI\inc\APIRebarShapeMultiplanarDefinitionProxyTypeConverter.h", 76, "APIRebarShapeMultiplanarDefinitionProxyTypeConverter::ManagedToNative"),
                            convParam.ArgName, convParam.ToString());
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsRebarShapeMultiplanarDefinition();
            return;
        }
    }
}
