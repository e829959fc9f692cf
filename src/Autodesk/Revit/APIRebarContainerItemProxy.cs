/*
 * Wraps a native RebarContainerItem for managed callers and decides when that native object is
 * released. WeakContainerItemRef holds a link made by Module1.createProxyLink, which lets
 * RebarContainerItemProxy check an object it does not own. The proxy also keeps the raw pointer
 * when it is built as owner. Callers reach the object through getNativeObjectAsRebarContainerItem,
 * which prefers the owned pointer, falls back to the link, and throws InvalidObjectExceptionProxy
 * when both give null. Disposal frees the owned object before the link, and RebarProxy and
 * RebarShapeProxy put an empty release step in front of their base classes' disposal.
 */
#pragma warning disable CS1591 // Disable warning : Missing XML comment for publicly visible type or member
#pragma warning disable CS0114 // Disable warning : hides inherited member (missing new kw)
#pragma warning disable CS1573 // Disable warning : parameter has no matching param tag in the XML comment
#pragma warning disable CS8618 // disable warning (non-nullable field uninitialized)
#pragma warning disable CS8632 // disable warning (nullable type const expression)
#pragma warning disable IDE1006 // Disable warning : Naming rule violation : Missing Suffix
#pragma warning disable CS1587 // Disable warning : XML comment is not placed on a valid language element

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit
{

    /// <summary>
    /// RebarContainerItemProxy keeps one of these and disposes it in Dispose(true); this class's
    /// own finalizer releases a link that was never disposed.
    /// </summary>
    internal class WeakContainerItemRef : IDisposable
    {
        /// <summary>
        /// Set from construction until deleteWeakPointer; once null, isValid and deleteWeakPointer
        /// skip their native calls.
        /// </summary>
        unsafe ContainerItemLink* m_weakPtr;

        internal unsafe WeakContainerItemRef(RebarContainerItem* @object)
        {
            m_weakPtr = (ContainerItemLink*)Module1.createProxyLink(@object);
        }

        /// <summary>
        /// Checks the link with validateManagedInstance, reads the native pointer from it with
        /// Module1.lrf, then checks that pointer with validateNativeInstance. How the two checks
        /// react to null is up to Module1, so callers still test the result;
        /// RebarContainerItemProxy.getValidObject turns a null into InvalidObjectExceptionProxy.
        /// </summary>
        internal unsafe RebarContainerItem* getValidPtr()
        {
            Module1.validateManagedInstance(m_weakPtr);
            RebarContainerItem* pNativeObj=(RebarContainerItem*)Module1.lrf((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pNativeObj);
            // Keeps this wrapper reachable until after the native calls, so its finalizer cannot
            // delete m_weakPtr while they still use it.
            GC.KeepAlive(this);
            return pNativeObj;
        }

        /// <summary>
        /// True while the link exists and the object it follows has not been destroyed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        internal unsafe bool isValid()
        {
            // The && stops Module1.lrf from being called with a cleared link, so a disposed
            // wrapper answers false without native work.
            bool valid = m_weakPtr != null && Module1.lrf((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return valid;
        }

        unsafe void deleteWeakPointer()
        {
            // The finally clears m_weakPtr even if Module1.izp throws, so a later Dispose or the
            // finalizer skips the native call instead of running it a second time on the same
            // link.
            try
            {
                if (m_weakPtr!=null)
                {
                    Module1.izp(m_weakPtr,1u);
                }
            }
            finally
            {
                m_weakPtr=null;
            }
        }

        /// <summary>
        /// Both branches release the link the same way, so it is freed whether Dispose or the
        /// finalizer gets here first; the second caller finds the field null.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                deleteWeakPointer();
            }
            else
            {
                deleteWeakPointer();
            }
        }

        ~WeakContainerItemRef()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // If Dispose(true) throws, this line is not reached and the finalizer later runs,
            // finding m_weakPtr already null.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{

    /// <summary>
    /// m_pOwnedObject is non-null only while this proxy owns the native item and has not released
    /// it; m_wpRefObject is set in the constructor and never replaced.
    /// </summary>
    internal class RebarContainerItemProxy : IDisposable
    {
        protected readonly Autodesk.Revit.WeakContainerItemRef m_wpRefObject;
        protected unsafe global::RebarContainerItem* m_pOwnedObject;

        /// <summary>
        /// The weak reference is always made, so a borrowed object is followed; owned also takes the
        /// object over.
        /// </summary>
        internal unsafe RebarContainerItemProxy(global::RebarContainerItem* @object, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_wpRefObject = new Autodesk.Revit.WeakContainerItemRef(@object);

            if (owned)
            {
                m_pOwnedObject = @object;
            }
        }

        /// <summary>
        /// Frees an owned item according to context. On Dispose(true) it is destroyed and freed
        /// here. From the finalizer, when Module1.ngr() is non-null the item is passed to
        /// Module1.jme together with the hospice from Module1.liu. Otherwise it is destroyed only
        /// when Module1.ngq() returns true, and if neither holds it is left as is. A null field,
        /// whether borrowed or already released, does nothing.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::RebarContainerItem* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    global::Module1.DestroyRebarContainerItem(object_safeToDelete);
                    global::Module1.FreeRebarContainerItem(object_safeToDelete);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::DiscardedObjectsHospice* pDiscardedObjectsHospice = global::Module1.liu(global::Module1.ngr());
                    global::Module1.jme(pDiscardedObjectsHospice, object_safeToDelete);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.DestroyRebarContainerItem(object_safeToDelete);
                    global::Module1.FreeRebarContainerItem(object_safeToDelete);
                }
            
                // Cleared after every branch, including the one that frees nothing, so a second
                // call is a no-op and later access goes through the link.
                m_pOwnedObject = null;
            }
        }

public unsafe bool IsValidObject
{
    // An owned item counts as valid without asking the link; otherwise the answer is
    // m_wpRefObject.isValid(). After Dispose(true) both the owned pointer and the link are null,
    // so this yields false.
    [return: MarshalAs(UnmanagedType.I1)] get { bool ret_val; if (m_pOwnedObject != null) { ret_val = true; } else { ret_val=m_wpRefObject.isValid(); } GC.KeepAlive(this); return ret_val; }
}


        /// <summary>
        /// Owned pointer first, then the link. Example: a proxy built with owned false has a null
        /// field, so getValidPtr is used; if it returns null, this throws
        /// InvalidObjectExceptionProxy instead of handing null to the caller.
        /// </summary>
        protected unsafe global::RebarContainerItem* getValidObject()
        {
            global::RebarContainerItem* pNativeObj;

            if (m_pOwnedObject != null)
            {
                pNativeObj = m_pOwnedObject;
            }
            else
            {
                pNativeObj = m_wpRefObject.getValidPtr();
            }

            if (pNativeObj == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarContainerItemProxy.cpp", 1318, "Autodesk::Revit::Proxy::DB::Structure::RebarContainerItemProxy::getValidObject"), "Cannot access disposed object of type RebarContainerItem.");
            }

            GC.KeepAlive(this);

            return pNativeObj;
        }

        internal unsafe global::RebarContainerItem* getNativeObjectAsRebarContainerItem()
        {
            return getValidObject();
        }


        /// <summary>
        /// On explicit disposal the finally releases the link even if freeing the owned item
        /// throws. The finalizer path leaves the link alone, since WeakContainerItemRef has its own
        /// finalizer.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedResources(true);
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        ~RebarContainerItemProxy()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Adds no state of its own; construction, ownership and release of the native Rebar stay with
    /// ElementProxy.
    /// </summary>
    internal class RebarProxy : ElementProxy
    {
        internal unsafe RebarProxy(global::Rebar* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::Rebar* getNativeObjectAsRebar()
        {
            // Unchecked cast of the base class's Element pointer; it relies on the pointer given
            // to the constructor being a Rebar.
            return (global::Rebar*)getNativeObjectAsElement();
        }

        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
        }

        /// <summary>
        /// The finally runs ElementProxy's disposal with the same flag even when
        /// ReleaseUnmanagedResources throws. The hook here is empty, but an override would run
        /// before the base releases the element.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedResources(true);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedResources(false);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Same layering as RebarProxy, over ElementTypeProxy and a native RebarShape.
    /// </summary>
    internal class RebarShapeProxy : ElementTypeProxy
    {
        internal unsafe RebarShapeProxy(global::RebarShape* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::RebarShape* getNativeObjectAsRebarShape()
        {
            return (global::RebarShape*)getNativeObjectAsElement();
        }

        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedResources(true);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedResources(false);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
