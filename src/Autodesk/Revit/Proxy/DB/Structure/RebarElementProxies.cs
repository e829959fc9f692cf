/*
 * Wraps reinforcement host elements and their types: the three element wrappers derive from
 * ElementProxy and the six type wrappers from ElementTypeProxy. Each passes its pointer and owned
 * flag straight to that base, so holding, ownership and release all follow the base class. Where a
 * typed getter exists, it asks getNativeObjectAsElement for the untyped pointer and casts it back,
 * so it behaves as that base call does, including once the wrapper has been disposed.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Host elements: the element base holds the pointer and releases an owned one on either dispose path.
    /// </summary>
    internal class PathReinforcementProxy : ElementProxy
    {
        internal unsafe PathReinforcementProxy(global::PathReinforcement* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        /// <summary>
        /// A C# pointer cast keeps the address, so this returns the same pointer the constructor
        /// was given for as long as the base still holds it.
        /// </summary>
        internal unsafe global::PathReinforcement* getNativeObjectAsPathReinforcement()
        {
            return (global::PathReinforcement*)getNativeObjectAsElement();
        }
    }

    /// <summary>
    /// Like RebarInSystemProxy, PathReinforcementTypeProxy and EndTreatmentTypeProxy, this adds no
    /// typed getter, so its pointer comes out only untyped, from getNativeObjectAsElement.
    /// </summary>
    internal class PathReinSpanSymbolProxy : ElementProxy
    {
        internal unsafe PathReinSpanSymbolProxy(global::PathReinSpanSymbol* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    internal class RebarInSystemProxy : ElementProxy
    {
        internal unsafe RebarInSystemProxy(global::RebarInSystem* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    /// <summary>
    /// Host element types, held and released by the element type base.
    /// </summary>
    internal class PathReinforcementTypeProxy : ElementTypeProxy
    {
        internal unsafe PathReinforcementTypeProxy(global::PathReinforcementType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    internal class EndTreatmentTypeProxy : ElementTypeProxy
    {
        internal unsafe EndTreatmentTypeProxy(global::EndTreatmentType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }
    }

    internal class RebarBarTypeProxy : ElementTypeProxy
    {
        internal unsafe RebarBarTypeProxy(global::RebarBarType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::RebarBarType* getNativeObjectAsRebarBarType()
        {
            return (global::RebarBarType*)getNativeObjectAsElement();
        }
    }

    internal class RebarBendingDetailTypeProxy : ElementTypeProxy
    {
        internal unsafe RebarBendingDetailTypeProxy(global::RebarBendingDetailType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::RebarBendingDetailType* getNativeObjectAsRebarBendingDetailType()
        {
            return (global::RebarBendingDetailType*)getNativeObjectAsElement();
        }
    }

    /// <summary>
    /// Named RebarCoverType, but it is built over a CoverType and its getter returns one.
    /// </summary>
    internal class RebarCoverTypeProxy : ElementTypeProxy
    {
        internal unsafe RebarCoverTypeProxy(global::CoverType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::CoverType* getNativeObjectAsCoverType()
        {
            return (global::CoverType*)getNativeObjectAsElement();
        }
    }

    internal class RebarHookTypeProxy : ElementTypeProxy
    {
        internal unsafe RebarHookTypeProxy(global::RebarHookType* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base(pNativeObj, owned)
        {
        }

        internal unsafe global::RebarHookType* getNativeObjectAsRebarHookType()
        {
            return (global::RebarHookType*)getNativeObjectAsElement();
        }
    }
}
