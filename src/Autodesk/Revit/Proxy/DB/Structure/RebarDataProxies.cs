/*
 * Wraps thirteen kinds of rebar data, each around a single native pointer kept in a protected
 * field. The constructor stores whatever pointer it is given, null included. The getter, where a
 * class has one, returns that field unchanged. None of these classes frees, destroys or disposes
 * what it holds, and none has a finalizer, so the native object's lifetime is settled outside
 * them. RebarHostDataProxy, RebarRoundingManagerProxy and RebarShapeDrivenAccessorProxy have no
 * getter, so their pointer can be read back only by a subclass through the field.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Hold their native object in one field; the wrapper made by the native side keeps it for its converter.
    /// </summary>
    internal class RebarBendDataProxy
    {
        /// <summary>
        /// Protected so a subclass can reach the pointer; it is set once, in the constructor, and
        /// nothing in the class changes it afterwards, a pattern every wrapper in this file
        /// repeats.
        /// </summary>
        protected unsafe global::RebarBendData* m_pNativeObject;

        /// <summary>
        /// Takes no owned flag, as do the splice geometry, splice options and splice wrappers
        /// below; the pointer is stored exactly as passed.
        /// </summary>
        internal unsafe RebarBendDataProxy(global::RebarBendData* pNativeObj)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarBendData* getNativeObjectAsRebarBendData()
        {
            // Returns the stored pointer as it is, with no null check, so a wrapper built over
            // null gives null here rather than throwing.
            return m_pNativeObject;
        }
    }

    internal class RebarConstrainedHandleProxy
    {
        protected unsafe global::RebarConstrainedHandle* m_pNativeObject;

        internal unsafe RebarConstrainedHandleProxy(global::RebarConstrainedHandle* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarConstrainedHandle* getNativeObjectAsRebarConstrainedHandle()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarCurvesDataProxy
    {
        protected unsafe global::RebarCurvesData* m_pNativeObject;

        internal unsafe RebarCurvesDataProxy(global::RebarCurvesData* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarCurvesData* getNativeObjectAsRebarCurvesData()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarHandleNameDataProxy
    {
        protected unsafe global::RebarHandleNameData* m_pNativeObject;

        internal unsafe RebarHandleNameDataProxy(global::RebarHandleNameData* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarHandleNameData* getNativeObjectAsRebarHandleNameData()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarHandlePositionDataProxy
    {
        protected unsafe global::RebarHandlePositionData* m_pNativeObject;

        internal unsafe RebarHandlePositionDataProxy(global::RebarHandlePositionData* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarHandlePositionData* getNativeObjectAsRebarHandlePositionData()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarHandlesDataProxy
    {
        protected unsafe global::RebarHandlesData* m_pNativeObject;

        internal unsafe RebarHandlesDataProxy(global::RebarHandlesData* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarHandlesData* getNativeObjectAsRebarHandlesData()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarHostDataProxy
    {
        protected unsafe global::RebarHostData* m_pNativeObject;

        internal unsafe RebarHostDataProxy(global::RebarHostData* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }

    internal class RebarRoundingManagerProxy
    {
        protected unsafe global::RebarRoundingManager* m_pNativeObject;

        internal unsafe RebarRoundingManagerProxy(global::RebarRoundingManager* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }

    internal class RebarShapeDrivenAccessorProxy
    {
        protected unsafe global::RebarShapeDrivenAccessor* m_pNativeObject;

        internal unsafe RebarShapeDrivenAccessorProxy(global::RebarShapeDrivenAccessor* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }

    internal class RebarTrimExtendDataProxy
    {
        protected unsafe global::RebarTrimExtendData* m_pNativeObject;

        internal unsafe RebarTrimExtendDataProxy(global::RebarTrimExtendData* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarTrimExtendData* getNativeObjectAsRebarTrimExtendData()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarSpliceGeometryProxy
    {
        /// <summary>
        /// The example reads this field through the getter after
        /// TransferRebarSpliceGeometryFromNative, to show which address the wrapper ended up
        /// holding once its slot was handed over.
        /// </summary>
        protected unsafe global::RebarSpliceGeometry* m_pNativeObject;

        /// <summary>
        /// Holds only the pointer that was in the slot, not the slot itself, so nothing done to the
        /// slot later reaches this wrapper.
        /// </summary>
        internal unsafe RebarSpliceGeometryProxy(global::RebarSpliceGeometry* pNativeObj)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarSpliceGeometry* getNativeObjectAsRebarSpliceGeometry()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarSpliceOptionsProxy
    {
        protected unsafe global::RebarSpliceOptions* m_pNativeObject;

        internal unsafe RebarSpliceOptionsProxy(global::RebarSpliceOptions* pNativeObj)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarSpliceOptions* getNativeObjectAsRebarSpliceOptions()
        {
            return m_pNativeObject;
        }
    }

    /// <summary>
    /// Named for splices but built over a SpliceInfo, and its getter is named for SpliceInfo as
    /// well.
    /// </summary>
    internal class RebarSpliceProxy
    {
        protected unsafe global::SpliceInfo* m_pNativeObject;

        internal unsafe RebarSpliceProxy(global::SpliceInfo* pNativeObj)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::SpliceInfo* getNativeObjectAsSpliceInfo()
        {
            return m_pNativeObject;
        }
    }
}
