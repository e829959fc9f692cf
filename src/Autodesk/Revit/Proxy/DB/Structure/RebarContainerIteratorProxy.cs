/*
 * Owns a native RebarContainerCIter for the life of the proxy and frees it on disposal. The
 * constructor rejects a null pointer with ArgumentNullExceptionProxy.
 * getNativeObjectAsRebarContainerCIter returns the pointer through getValidObject, which throws
 * once the pointer has been released. There is no link, so validity is only whether the owned
 * pointer is still set.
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
    internal class RebarContainerIteratorProxy : IDisposable
    {
        protected unsafe global::RebarContainerCIter* m_pOwnedObject;

        /// <summary>
        /// The pointer is stored before the null check, as in RebarConstraintProxy.
        /// </summary>
        internal unsafe RebarContainerIteratorProxy(global::RebarContainerCIter* @object)
        {
            this.m_pOwnedObject = @object;

            if (@object == null)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarContainerProxy.cpp", 0, "Autodesk::Revit::Proxy::DB::Structure::RebarContainerIteratorProxy::RebarContainerIteratorProxy"), nameof(@object));
            }
        }

        /// <summary>
        /// Release uses only Module1.delete with 24ul, with no separate destroy call. On the
        /// finalizer path, a non-null Module1.ngr() passes the iterator to Module1.jmw with the
        /// hospice from Module1.liu. Otherwise Module1.ngq() returning true deletes it here, and if
        /// both fail it is left alone.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::RebarContainerCIter* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    global::Module1.delete(object_safeToDelete, 24ul);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::Module1.jmw(global::Module1.liu(global::Module1.ngr()), m_pOwnedObject);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.delete(m_pOwnedObject, 24ul);
                }
            
                // Cleared after whichever branch ran, so a second Dispose finds nothing to free
                // and getValidObject throws from then on.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// No fallback: a released iterator always throws InvalidObjectExceptionProxy here.
        /// </summary>
        protected unsafe global::RebarContainerCIter* getValidObject()
        {
            if (m_pOwnedObject == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Rebar\\RebarDBAPI\\gensrc\\APIRebarContainerProxy.cpp", 720, "Autodesk::Revit::Proxy::DB::Structure::RebarContainerIteratorProxy::getValidObject"), "Cannot access disposed object of type RebarContainerCIter.");
            }

            return m_pOwnedObject;
        }

        internal unsafe global::RebarContainerCIter* getNativeObjectAsRebarContainerCIter()
        {
            return getValidObject();
        }

        /// <summary>
        /// Both flags go straight to ReleaseUnmanagedResources, since the proxy has no other
        /// resource to drop.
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

        ~RebarContainerIteratorProxy()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose(true) comes first, then SuppressFinalize, because once the iterator has been
        /// released there is nothing left for ~RebarContainerIteratorProxy to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
