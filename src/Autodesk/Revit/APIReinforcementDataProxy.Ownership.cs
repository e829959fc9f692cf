using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal partial class ReinforcementDataProxy
    {
        /// <summary>
        /// The weak reference is always made, so a borrowed object is followed; owned also takes the
        /// object over.
        /// </summary>
        internal unsafe ReinforcementDataProxy(global::ReinforcementData* @object, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_wpRefObject = new Autodesk.Revit.WeakReinforcementDataRef(@object);

            if (owned)
            {
                m_pOwnedObject = @object;
            }
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            global::ReinforcementData* object_safeToDelete = m_pOwnedObject;

            if (object_safeToDelete != null)
            {
                if (disposing)
                {
                    // Torn down before being freed, through this type's own free call.
                    global::Module1.DestroyReinforcementData(object_safeToDelete);
                    global::Module1.FreeReinforcementData(object_safeToDelete);
                }
                else if (global::Module1.ngr() != null)
                {
                    global::DiscardedObjectsHospice* pDiscardedObjectsHospice = global::Module1.liu(global::Module1.ngr());
                    global::Module1.DiscardReinforcementData(pDiscardedObjectsHospice, object_safeToDelete);
                }
                else if (global::Module1.ngq())
                {
                    global::Module1.DestroyReinforcementData(object_safeToDelete);
                    global::Module1.FreeReinforcementData(object_safeToDelete);
                }

                m_pOwnedObject = null;
            }
        }
    }

    /// <summary>
    /// Rebar's reinforcement data; ownership and release are those of the base.
    /// </summary>
    internal class RebarReinforcementDataProxy : ReinforcementDataProxy
    {
        internal unsafe RebarReinforcementDataProxy(global::RebarReinforcementData* @object, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::ReinforcementData*)@object, owned)
        {
        }
    }
}
