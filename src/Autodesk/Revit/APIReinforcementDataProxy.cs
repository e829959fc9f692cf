/*
 * Wraps a native ReinforcementData behind a link from Module1.createProxyLink and a proxy that may
 * also own it. WeakReinforcementDataRef answers whether the link still leads to an object and
 * hands out the checked pointer. ReinforcementDataProxy uses the owned pointer first and that link
 * second, in both getValidObject and IsValidObject. Dispose(true) calls the class's
 * ReleaseUnmanagedResources and then disposes the link in a finally.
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
    /// Its single field is dropped by deleteWeakPointer through Module1.izn, from either Dispose or
    /// the finalizer.
    /// </summary>
    internal class WeakReinforcementDataRef : IDisposable
    {
        unsafe ReinforcementDataLink* m_weakPtr;

        internal unsafe WeakReinforcementDataRef(ReinforcementData* @object)
        {
            m_weakPtr = (ReinforcementDataLink*)Module1.createProxyLink(@object);
        }

        /// <summary>
        /// Validation brackets the read: the link is checked before Module1.lrf, and the returned
        /// pointer is checked after.
        /// </summary>
        internal unsafe ReinforcementData* getValidPtr()
        {
            Module1.validateManagedInstance(m_weakPtr);
            ReinforcementData* pNativeObj=(ReinforcementData*)Module1.lrf((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pNativeObj);
            GC.KeepAlive(this);
            return pNativeObj;
        }

        /// <summary>
        /// True while the link exists and the object it follows has not been destroyed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        internal unsafe bool isValid()
        {
            // A cleared link short-circuits to false without a native call.
            bool valid = m_weakPtr != null && Module1.lrf((ProxyLink*)m_weakPtr) != null;
            GC.KeepAlive(this);
            return valid;
        }

        unsafe void deleteWeakPointer()
        {
            // Setting the field to null in finally makes any later call a no-op, even after
            // Module1.izn threw.
            try
            {
                if (m_weakPtr!=null)
                {
                    Module1.izn(m_weakPtr,1u);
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

        ~WeakReinforcementDataRef()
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

    internal partial class ReinforcementDataProxy : IDisposable
    {
        /// <summary>
        /// m_wpRefObject is disposed only by Dispose(true); a non-null m_pOwnedObject makes both
        /// validity checks skip the link.
        /// </summary>
        protected readonly Autodesk.Revit.WeakReinforcementDataRef m_wpRefObject;
        protected unsafe global::ReinforcementData* m_pOwnedObject;

public unsafe bool IsValidObject
{
    // Owned data is valid without consulting the link; borrowed data is valid only while the link
    // says so.
    [return: MarshalAs(UnmanagedType.I1)] get { bool ret_val; if (m_pOwnedObject != null) { ret_val = true; } else { ret_val=m_wpRefObject.isValid(); } GC.KeepAlive(this); return ret_val; }
}


        /// <summary>
        /// Throws InvalidObjectExceptionProxy rather than return null, so callers of
        /// getNativeObjectAsReinforcementData never receive a null pointer.
        /// </summary>
        protected unsafe global::ReinforcementData* getValidObject()
        {
            global::ReinforcementData* pNativeObj;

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
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIReinforcementDataProxy.cpp", 70, "Autodesk::Revit::Proxy::DB::Structure::ReinforcementDataProxy::getValidObject"), "Cannot access disposed object of type ReinforcementData.");
            }

            GC.KeepAlive(this);

            return pNativeObj;
        }

        internal unsafe global::ReinforcementData* getNativeObjectAsReinforcementData()
        {
            return getValidObject();
        }


        /// <summary>
        /// The finalizer path calls only ReleaseUnmanagedResources(false); the link is left to
        /// WeakReinforcementDataRef's own finalizer.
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

        ~ReinforcementDataProxy()
        {
            Dispose(false);
        }

        /// <summary>
        /// KeepAlive after SuppressFinalize keeps the object reachable until both calls have
        /// finished.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
