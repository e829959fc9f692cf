/*
 * Lets managed code hold a native RebarContainerParameterManager either as owner or as a borrower
 * that must notice when the object goes away. WeakParameterManagerRef keeps a link from
 * Module1.createProxyLink. RebarContainerParameterManagerProxy always creates one of these and,
 * when owned, also keeps the raw pointer. getNativeObjectAsRebarContainerParameterManager returns
 * the owned pointer or the one reached through the link, and throws when neither exists. Dispose
 * releases the owned manager and then the link, while RebarContainerTypeProxy and
 * RebarCouplerProxy only wrap their base classes' disposal in the same try/finally order.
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
    /// Holds one link and never the manager itself; deleteWeakPointer passes that link to
    /// Module1.izo.
    /// </summary>
    internal class WeakParameterManagerRef : IDisposable
    {
        unsafe ParameterManagerLink* m_weakPtr;

        internal unsafe WeakParameterManagerRef(RebarContainerParameterManager* @object)
        {
            m_weakPtr = (ParameterManagerLink*)Module1.createProxyLink(@object);
        }

        /// <summary>
        /// Three steps in fixed order: check the link, read the manager pointer from it with
        /// Module1.lrf, check that pointer. Callers should not assume the result is non-null; the
        /// proxy's getValidObject tests it again.
        /// </summary>
        internal unsafe RebarContainerParameterManager* getValidPtr()
        {
            Module1.validateManagedInstance(m_weakPtr);
            RebarContainerParameterManager* pNativeObj=(RebarContainerParameterManager*)Module1.lrf((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pNativeObj);
            // Without this the wrapper could be finalized during the native calls above, deleting
            // the link they read.
            GC.KeepAlive(this);
            return pNativeObj;
        }

        /// <summary>
        /// True while the link exists and the object it follows has not been destroyed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        internal unsafe bool isValid()
        {
            // Checks the field first so a link already cleared by deleteWeakPointer is never
            // passed to Module1.lrf.
            bool valid = m_weakPtr != null && Module1.lrf((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return valid;
        }

        unsafe void deleteWeakPointer()
        {
            try
            {
                // The null test makes repeated disposal harmless, and the finally sets the field
                // to null even when Module1.izo fails.
                if (m_weakPtr!=null)
                {
                    Module1.izo(m_weakPtr,1u);
                }
            }
            finally
            {
                m_weakPtr=null;
            }
        }

        /// <summary>
        /// Same work on both paths: whichever of Dispose and the finalizer comes first releases the
        /// link, and the other finds it null.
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

        ~WeakParameterManagerRef()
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
    /// Both fields are set only in the constructor. m_pOwnedObject is later cleared by
    /// ReleaseUnmanagedResources, while m_wpRefObject stays and is disposed by Dispose(true).
    /// </summary>
    internal class RebarContainerParameterManagerProxy : IDisposable
    {
        protected readonly Autodesk.Revit.WeakParameterManagerRef m_wpRefObject;
        protected unsafe global::RebarContainerParameterManager* m_pOwnedObject;

        /// <summary>
        /// The weak reference is always made, so a borrowed object is followed; owned also takes the
        /// object over.
        /// </summary>
        internal unsafe RebarContainerParameterManagerProxy(global::RebarContainerParameterManager* @object, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_wpRefObject = new Autodesk.Revit.WeakParameterManagerRef(@object);

            if (owned)
            {
                m_pOwnedObject = @object;
            }
        }

        /// <summary>
        /// Explicit disposal destroys and frees the owned manager at once. On the finalizer path, a
        /// non-null Module1.ngr() sends the manager to Module1.jmo with the hospice from
        /// Module1.liu. Failing that, Module1.ngq() returning true lets it be destroyed and freed
        /// here, and failing both, nothing is done to it. Example: the finalizer runs, ngr() is
        /// null and ngq() is false, so the manager is neither freed nor handed on, yet the field is
        /// still cleared.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::RebarContainerParameterManager* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    global::Module1.DestroyRebarContainerParameterManager(object_safeToDelete);
                    global::Module1.FreeRebarContainerParameterManager(object_safeToDelete);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::DiscardedObjectsHospice* pDiscardedObjectsHospice = global::Module1.liu(global::Module1.ngr());
                    global::Module1.jmo(pDiscardedObjectsHospice, object_safeToDelete);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.DestroyRebarContainerParameterManager(object_safeToDelete);
                    global::Module1.FreeRebarContainerParameterManager(object_safeToDelete);
                }
            
                m_pOwnedObject = null;
            }
        }

public unsafe bool IsValidObject
{
    // Owner proxies report true until released; borrowers ask the link each time, so the answer
    // can change without this proxy being touched.
    [return: MarshalAs(UnmanagedType.I1)] get { bool ret_val; if (m_pOwnedObject != null) { ret_val = true; } else { ret_val=m_wpRefObject.isValid(); } GC.KeepAlive(this); return ret_val; }
}


        /// <summary>
        /// For a released owner the field is null, so the link is used. After Dispose(true) the
        /// link wrapper's pointer is null too, and the outcome rests on getValidPtr's checks and
        /// the null test below.
        /// </summary>
        protected unsafe global::RebarContainerParameterManager* getValidObject()
        {
            global::RebarContainerParameterManager* pNativeObj;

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
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarContainerParamManagerProxy.cpp", 388, "Autodesk::Revit::Proxy::DB::Structure::RebarContainerParameterManagerProxy::getValidObject"), "Cannot access disposed object of type RebarContainerParameterManager.");
            }

            GC.KeepAlive(this);

            return pNativeObj;
        }

        internal unsafe global::RebarContainerParameterManager* getNativeObjectAsRebarContainerParameterManager()
        {
            return getValidObject();
        }


        /// <summary>
        /// The try/finally makes the link go away even if destroying the owned manager throws; the
        /// finalizer path touches only the owned manager.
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

        ~RebarContainerParameterManagerProxy()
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

    /// <summary>
    /// Adds nothing to ElementTypeProxy but an empty release hook that runs before base disposal.
    /// </summary>
    internal class RebarContainerTypeProxy : ElementTypeProxy
    {
        internal unsafe RebarContainerTypeProxy(global::RebarContainerType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
        }

        /// <summary>
        /// base.Dispose gets the same flag as the hook, and the finally keeps it running if the
        /// hook throws.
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
    /// Like RebarContainerTypeProxy, but over ElementProxy and with no typed accessor for the
    /// native RebarCoupler.
    /// </summary>
    internal class RebarCouplerProxy : ElementProxy
    {
        internal unsafe RebarCouplerProxy(global::RebarCoupler* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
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
