using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Host elements: the element base holds the pointer and releases an owned one on either dispose path.
    /// </summary>
    internal class FabricAreaProxy : ElementProxy
    {
        internal unsafe FabricAreaProxy(global::FabricArea* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::FabricArea* getNativeObjectAsFabricArea()
        {
            return (global::FabricArea*)getNativeObjectAsElement();
        }
    }

    internal class FabricReinSpanSymbolProxy : ElementProxy
    {
        internal unsafe FabricReinSpanSymbolProxy(global::FabricReinSpanSymbol* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    internal class FabricSheetProxy : ElementProxy
    {
        internal unsafe FabricSheetProxy(global::FabricSheet* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    /// <summary>
    /// Host element types, held and released by the element type base.
    /// </summary>
    internal class FabricAreaTypeProxy : ElementTypeProxy
    {
        internal unsafe FabricAreaTypeProxy(global::FabricAreaType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    internal class FabricSheetTypeProxy : ElementTypeProxy
    {
        internal unsafe FabricSheetTypeProxy(global::FabricSheetType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    internal class FabricWireTypeProxy : ElementTypeProxy
    {
        internal unsafe FabricWireTypeProxy(global::FabricWireType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    /// <summary>
    /// Hold their native object in one field; the wrapper made by the native side keeps it for its converter.
    /// </summary>
    internal class FabricRoundingManagerProxy
    {
        protected unsafe global::FabricRoundingManager* m_pNativeObject;

        internal unsafe FabricRoundingManagerProxy(global::FabricRoundingManager* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }

    internal class FabricWireItemProxy
    {
        protected unsafe global::FabricWireItem* m_pNativeObject;

        internal unsafe FabricWireItemProxy(global::FabricWireItem* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::FabricWireItem* getNativeObjectAsFabricWireItem()
        {
            return m_pNativeObject;
        }
    }
}
