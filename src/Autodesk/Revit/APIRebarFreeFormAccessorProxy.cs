/*
 * Gives managed code access to a native RebarFreeFormAccessor while tracking whether it still
 * exists. RebarFreeFormAccessorProxy always builds a WeakFreeFormAccessorRef around the pointer.
 * When owned, it also keeps the pointer so it can destroy it later with
 * DestroyRebarFreeFormAccessor and Module1.delete. Access goes through getValidObject, which uses
 * the owned pointer or the link and throws on null. WeakNativeRef is a bare link over a void
 * pointer: it can only be created and released, with no read or validity check.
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
    /// Only isValid and getValidPtr read the link, and deleteWeakPointer is the single place it is
    /// dropped.
    /// </summary>
    internal class WeakFreeFormAccessorRef : IDisposable
    {
        unsafe FreeFormAccessorLink* m_weakPtr;

        internal unsafe WeakFreeFormAccessorRef(RebarFreeFormAccessor* @object)
        {
            m_weakPtr = (FreeFormAccessorLink*)Module1.createProxyLink(@object);
        }

        /// <summary>
        /// True while the link exists and the object it follows has not been destroyed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        internal unsafe bool isValid()
        {
            // False as soon as m_weakPtr is null, without calling Module1.lrf.
            bool valid = m_weakPtr != null && Module1.lrf((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return valid;
        }

        /// <summary>
        /// The link is checked before Module1.lrf reads it, and the resulting accessor pointer is
        /// checked before it is returned.
        /// </summary>
        internal unsafe RebarFreeFormAccessor* getValidPtr()
        {
            Module1.validateManagedInstance(m_weakPtr);
            RebarFreeFormAccessor* pNativeObj=(RebarFreeFormAccessor*)Module1.lrf((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pNativeObj);

            GC.KeepAlive(this);
            return pNativeObj;
        }

        unsafe void deleteWeakPointer()
        {
            // Module1.izm gets the link and 1u; the finally resets m_weakPtr whether or not that
            // call throws, so the link is handed over at most once.
            try
            {
                if (m_weakPtr!=null)
                {
                    Module1.izm(m_weakPtr,1u);
                }
            }
            finally
            {
                m_weakPtr=null;
            }
        }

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

        ~WeakFreeFormAccessorRef()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose(true) runs before SuppressFinalize, so a throw from it leaves the finalizer
        /// armed; the finalizer then sees the null field and does nothing.
        /// </summary>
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
    /// Acts as an owning proxy when m_pOwnedObject is non-null and as a borrowing proxy otherwise;
    /// the link in m_wpRefObject exists in both cases.
    /// </summary>
    internal class RebarFreeFormAccessorProxy : IDisposable
    {
        protected readonly Autodesk.Revit.WeakFreeFormAccessorRef m_wpRefObject;
        protected unsafe global::RebarFreeFormAccessor* m_pOwnedObject;

        /// <summary>
        /// The weak reference is always made, so a borrowed object is followed; owned also takes the
        /// object over.
        /// </summary>
        internal unsafe RebarFreeFormAccessorProxy(global::RebarFreeFormAccessor* @object, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_wpRefObject = new Autodesk.Revit.WeakFreeFormAccessorRef(@object);

            if (owned)
            {
                m_pOwnedObject = @object;
            }
        }

        /// <summary>
        /// Deletion here is DestroyRebarFreeFormAccessor followed by Module1.delete with 24ul. From
        /// the finalizer, the accessor goes instead to Module1.jnf when Module1.ngr() is non-null,
        /// or is deleted here only if Module1.ngq() is true.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::RebarFreeFormAccessor* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    global::Module1.DestroyRebarFreeFormAccessor(object_safeToDelete);
                    global::Module1.delete(object_safeToDelete, 24ul);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::DiscardedObjectsHospice* pDiscardedObjectsHospice = global::Module1.liu(global::Module1.ngr());
                    global::Module1.jnf(pDiscardedObjectsHospice, object_safeToDelete);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.DestroyRebarFreeFormAccessor(object_safeToDelete);
                    global::Module1.delete(object_safeToDelete, 24ul);
                }
            
                // Cleared whatever branch ran, so the owned accessor is handled at most once.
                m_pOwnedObject = null;
            }
        }

public unsafe bool IsValidObject
{
    // True for an unreleased owner; otherwise whatever the link reports.
    [return: MarshalAs(UnmanagedType.I1)] get { bool ret_val; if (m_pOwnedObject != null) { ret_val = true; } else { ret_val=m_wpRefObject.isValid(); } GC.KeepAlive(this); return ret_val; }
}


        /// <summary>
        /// Example: an owned proxy before disposal returns m_pOwnedObject without touching the
        /// link. The same proxy after Dispose(true) has a null field and a disposed link, so it
        /// relies on getValidPtr's checks, and if they let a null through, it throws here.
        /// </summary>
        protected unsafe global::RebarFreeFormAccessor* getValidObject()
        {
            global::RebarFreeFormAccessor* pNativeObj;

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
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarFreeFormAccessorProxy.cpp", 827, "Autodesk::Revit::Proxy::DB::Structure::RebarFreeFormAccessorProxy::getValidObject"), "Cannot access disposed object of type RebarFreeFormAccessor.");
            }

            GC.KeepAlive(this);

            return pNativeObj;
        }

        internal unsafe global::RebarFreeFormAccessor* getNativeObjectAsRebarFreeFormAccessor()
        {
            return getValidObject();
        }


        /// <summary>
        /// The link is released in finally on explicit disposal only; the finalizer path leaves it
        /// to WeakFreeFormAccessorRef's own finalizer.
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

        ~RebarFreeFormAccessorProxy()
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

namespace Autodesk.Revit
{
    /// <summary>
    /// Holds a link for any native pointer but offers no way to read it back or test it. Its whole
    /// life is creation in the constructor and release through Module1.izl.
    /// </summary>
    internal class WeakNativeRef : IDisposable
    {
        unsafe NativeLink* m_weakPtr;

        internal unsafe WeakNativeRef(void* @object)
        {
            m_weakPtr = (NativeLink*)Module1.createProxyLink(@object);
        }

        unsafe void deleteWeakPointer()
        {
            try
            {
                if (m_weakPtr!=null)
                {
                    Module1.izl(m_weakPtr,1u);
                }
            }
            finally
            {
                m_weakPtr=null;
            }
        }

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

        ~WeakNativeRef()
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
