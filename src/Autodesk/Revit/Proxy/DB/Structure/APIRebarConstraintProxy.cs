/*
 * Holds native rebar constraint objects for managed code under two ownership schemes.
 * RebarConstraintProxy always owns its RebarConstraint, has no link, and refuses a null pointer at
 * construction. RebarConstraintsManagerProxy pairs a WeakConstraintsManagerRef link with an
 * optional owned RebarConstraintsManager, so it can serve both owned and borrowed managers and
 * report when a borrowed one is gone. Both proxies free an owned object at once on Dispose(true),
 * and from the finalizer they choose between handing it to Module1.jll or Module1.jlv, deleting it
 * in place, or leaving it. RebarContainerProxy only layers an empty hook over ElementProxy
 * disposal.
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

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Owner-only proxy: there is no borrowed mode and no IsValidObject, so validity is just
    /// whether m_pOwnedObject is still non-null.
    /// </summary>
    internal class RebarConstraintProxy : IDisposable
    {
        protected unsafe global::RebarConstraint* m_pOwnedObject;

        internal unsafe RebarConstraintProxy(global::RebarConstraint* @object)
        {
            // Storing before the check means a throwing constructor leaves the field null. The
            // finalizer still runs on such an instance, and ReleaseUnmanagedResources then has
            // nothing to free.
            this.m_pOwnedObject = @object;

            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarConstraintProxy.cpp", 44, "Autodesk::Revit::Proxy::DB::Structure::RebarConstraintProxy::RebarConstraintProxy"), nameof(@object));
            }
        }

        /// <summary>
        /// Same three-way choice as the other proxies: DestroyRebarConstraint followed by
        /// Module1.delete with 40ul, or Module1.jll taking the constraint on the finalizer path
        /// when Module1.ngr() is non-null. If ngr() is null and ngq() is false, the constraint is
        /// not freed here.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::RebarConstraint* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    global::Module1.DestroyRebarConstraint(object_safeToDelete);
                    global::Module1.delete(object_safeToDelete, 40ul);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::DiscardedObjectsHospice* pDiscardedObjectsHospice = global::Module1.liu(global::Module1.ngr());
                    global::Module1.jll(pDiscardedObjectsHospice, object_safeToDelete);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.DestroyRebarConstraint(object_safeToDelete);
                    global::Module1.delete(object_safeToDelete, 40ul);
                }
            
                // Cleared on every branch; afterwards getValidObject throws, since there is no
                // link to fall back on.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// Example: after Dispose() the field is null, so any call to
        /// getNativeObjectAsRebarConstraint throws InvalidObjectExceptionProxy with the
        /// disposed-object message.
        /// </summary>
        protected unsafe global::RebarConstraint* getValidObject()
        {
            if (m_pOwnedObject == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarConstraintProxy.cpp", 989, "Autodesk::Revit::Proxy::DB::Structure::RebarConstraintProxy::getValidObject"), "Cannot access disposed object of type RebarConstraint.");
            }

            return m_pOwnedObject;
        }

        internal unsafe global::RebarConstraint* getNativeObjectAsRebarConstraint()
        {
            return getValidObject();
        }

        /// <summary>
        /// There is no link to release, so the two paths differ only in the flag passed down.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedResources(true);
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        ~RebarConstraintProxy()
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
    /// Link wrapper for RebarConstraintsManager; deleteWeakPointer hands the link to Module1.izq.
    /// </summary>
    internal class WeakConstraintsManagerRef : IDisposable
    {
        unsafe ConstraintsManagerLink* m_weakPtr;

        internal unsafe WeakConstraintsManagerRef(RebarConstraintsManager* @object)
        {
            m_weakPtr = (ConstraintsManagerLink*)Module1.createProxyLink(@object);
        }

        /// <summary>
        /// True while the link exists and the object it follows has not been destroyed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        internal unsafe bool isValid()
        {
            bool valid = m_weakPtr != null && Module1.lrf((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return valid;
        }

        /// <summary>
        /// Check, read through Module1.lrf, check again; the pointer returned is whatever passes
        /// validateNativeInstance.
        /// </summary>
        internal unsafe RebarConstraintsManager* getValidPtr()
        {
            Module1.validateManagedInstance(m_weakPtr);
            RebarConstraintsManager* pNativeObj=(RebarConstraintsManager*)Module1.lrf((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pNativeObj);

            // Keeps this wrapper, and with it the link, alive across the native calls above.
            GC.KeepAlive(this);
            return pNativeObj;
        }

        unsafe void deleteWeakPointer()
        {
            try
            {
                // Skipped for a link already released; the finally below makes that the case after
                // the first call.
                if (m_weakPtr!=null)
                {
                    Module1.izq(m_weakPtr,1u);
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

        ~WeakConstraintsManagerRef()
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

    internal class RebarConstraintsManagerProxy : IDisposable
    {
        /// <summary>
        /// m_pOwnedObject is non-null only for an owned manager that has not yet been released;
        /// m_wpRefObject is made for every manager.
        /// </summary>
        protected readonly Autodesk.Revit.WeakConstraintsManagerRef m_wpRefObject;
        protected unsafe global::RebarConstraintsManager* m_pOwnedObject;

        /// <summary>
        /// The weak reference is always made, so a borrowed object is followed; owned also takes the
        /// object over.
        /// </summary>
        internal unsafe RebarConstraintsManagerProxy(global::RebarConstraintsManager* @object, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_wpRefObject = new Autodesk.Revit.WeakConstraintsManagerRef(@object);

            if (owned)
            {
                m_pOwnedObject = @object;
            }
        }

        /// <summary>
        /// Explicit disposal runs DestroyRebarConstraintsManager and then Module1.delete with 48ul.
        /// From the finalizer, a non-null Module1.ngr() sends the manager to Module1.jlv with the
        /// hospice from Module1.liu; otherwise a true Module1.ngq() deletes it here; otherwise it
        /// stays. m_pOwnedObject is cleared after any of these.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::RebarConstraintsManager* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    global::Module1.DestroyRebarConstraintsManager(object_safeToDelete);
                    global::Module1.delete(object_safeToDelete, 48ul);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::DiscardedObjectsHospice* pDiscardedObjectsHospice = global::Module1.liu(global::Module1.ngr());
                    global::Module1.jlv(pDiscardedObjectsHospice, object_safeToDelete);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.DestroyRebarConstraintsManager(object_safeToDelete);
                    global::Module1.delete(object_safeToDelete, 48ul);
                }
            
                m_pOwnedObject = null;
            }
        }

public unsafe bool IsValidObject
{
    // An owned manager is reported valid at once; a borrowed one is valid only while the link says
    // so.
    [return: MarshalAs(UnmanagedType.I1)] get { if (m_pOwnedObject != null) { return true; } bool ret_val=m_wpRefObject.isValid(); GC.KeepAlive(this); return ret_val; }
}


        /// <summary>
        /// Owned pointer first, link second; a null from either ends in
        /// InvalidObjectExceptionProxy, so callers never get null.
        /// </summary>
        protected unsafe global::RebarConstraintsManager* getValidObject()
        {
            global::RebarConstraintsManager* pNativeObj;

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
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarConstraintsManagerProxy.cpp", 467, "Autodesk::Revit::Proxy::DB::Structure::RebarConstraintsManagerProxy::getValidObject"), "Cannot access disposed object of type RebarConstraintsManager.");
            }

            GC.KeepAlive(this);

            return pNativeObj;
        }

        internal unsafe global::RebarConstraintsManager* getNativeObjectAsRebarConstraintsManager()
        {
            return getValidObject();
        }


        /// <summary>
        /// Explicit disposal frees the owned manager and then, in finally, the link, even if the
        /// free throws; the finalizer handles only the owned manager.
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

        ~RebarConstraintsManagerProxy()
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
    /// Disposal runs this class's empty ReleaseUnmanagedResources and then ElementProxy.Dispose
    /// with the same flag, with the base call guarded by finally.
    /// </summary>
    internal class RebarContainerProxy : ElementProxy
    {
        internal unsafe RebarContainerProxy(global::RebarContainer* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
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
