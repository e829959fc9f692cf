/*
 * Wraps rebar shape parts around native pointers. Thirteen constraint wrappers and two definition
 * wrappers add only a constructor, which casts its pointer to the base type and passes it on with
 * owned. RebarShapeConstraintProxy and RebarShapeDefinitionProxy therefore hold the single field
 * and provide the only getter for their families. The multiplanar definition, listening dimension,
 * segment and vertex wrappers stand alone, each with its own field. No class here frees, destroys
 * or disposes its object.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// The constraint kinds below hand their pointer on to this base, which gives it to its converter.
    /// </summary>
    internal class RebarShapeConstraintProxy
    {
        /// <summary>
        /// Set once, in the constructor. For a derived wrapper it holds the derived object's
        /// address unchanged, since a C# pointer cast between struct types does not adjust the
        /// address.
        /// </summary>
        protected unsafe global::RebarShapeConstraint* m_pNativeObject;

        internal unsafe RebarShapeConstraintProxy(global::RebarShapeConstraint* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        /// <summary>
        /// Returns the pointer typed as the base, whatever constraint kind was wrapped, and null if
        /// the wrapper was built over null.
        /// </summary>
        internal unsafe global::RebarShapeConstraint* getNativeObjectAsRebarShapeConstraint()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarShapeConstraint180DegreeBendArcLengthProxy : RebarShapeConstraintProxy
    {
        /// <summary>
        /// Every constraint kind below follows this pattern: the cast only relabels the pointer,
        /// with no check of the object's actual kind.
        /// </summary>
        internal unsafe RebarShapeConstraint180DegreeBendArcLengthProxy(global::RebarShapeConstraint180DegreeBendArcLength* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraint180DegreeBendRadiusProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraint180DegreeBendRadiusProxy(global::RebarShapeConstraint180DegreeBendRadius* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraint180DegreeDefaultBendProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraint180DegreeDefaultBendProxy(global::RebarShapeConstraint180DegreeDefaultBend* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintAngleFromFixedDirProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintAngleFromFixedDirProxy(global::RebarShapeConstraintAngleFromFixedDir* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintArcLengthProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintArcLengthProxy(global::RebarShapeConstraintArcLength* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintChordLengthProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintChordLengthProxy(global::RebarShapeConstraintChordLength* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintCircumferenceProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintCircumferenceProxy(global::RebarShapeConstraintCircumference* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintDiameterProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintDiameterProxy(global::RebarShapeConstraintDiameter* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintSegmentLengthProxy : RebarShapeConstraintProxy
    {
        /// <summary>
        /// The segment-named wrappers wrap native edge types: this one takes an EdgeLength, the
        /// next two FixedEdgeDir and ProjectedEdgeLength.
        /// </summary>
        internal unsafe RebarShapeConstraintSegmentLengthProxy(global::RebarShapeConstraintEdgeLength* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintFixedSegmentDirProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintFixedSegmentDirProxy(global::RebarShapeConstraintFixedEdgeDir* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintProjectedSegmentLengthProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintProjectedSegmentLengthProxy(global::RebarShapeConstraintProjectedEdgeLength* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintRadiusProxy : RebarShapeConstraintProxy
    {
        /// <summary>
        /// The example wraps a RebarShapeConstraintRadius through this class and prints the
        /// base-typed address its converter gives back beside the one it allocated.
        /// </summary>
        internal unsafe RebarShapeConstraintRadiusProxy(global::RebarShapeConstraintRadius* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeConstraintSagittaLengthProxy : RebarShapeConstraintProxy
    {
        internal unsafe RebarShapeConstraintSagittaLengthProxy(global::RebarShapeConstraintSagittaLength* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeConstraint*)pNativeObj, owned)
        {
        }
    }

    /// <summary>
    /// The arc and segments definitions hand their pointer on to this base.
    /// </summary>
    internal class RebarShapeDefinitionProxy
    {
        protected unsafe global::RebarShapeDefinition* m_pNativeObject;

        internal unsafe RebarShapeDefinitionProxy(global::RebarShapeDefinition* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarShapeDefinition* getNativeObjectAsRebarShapeDefinition()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarShapeDefinitionByArcProxy : RebarShapeDefinitionProxy
    {
        /// <summary>
        /// This constructor runs the same whether owned is true or false, so any refusal of a
        /// borrowed definition has to come from its caller.
        /// </summary>
        internal unsafe RebarShapeDefinitionByArcProxy(global::RebarShapeDefinitionByArc* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeDefinition*)pNativeObj, owned)
        {
        }
    }

    internal class RebarShapeDefinitionBySegmentsProxy : RebarShapeDefinitionProxy
    {
        internal unsafe RebarShapeDefinitionBySegmentsProxy(global::RebarShapeDefinitionBySegments* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned) : base((global::RebarShapeDefinition*)pNativeObj, owned)
        {
        }
    }

    /// <summary>
    /// Hold their native object in one field; the wrapper made by the native side keeps it for its converter.
    /// </summary>
    internal class RebarShapeMultiplanarDefinitionProxy
    {
        protected unsafe global::RebarShapeMultiplanarDefinition* m_pNativeObject;

        /// <summary>
        /// Takes no owned flag. The class does not derive from RebarShapeDefinitionProxy, so it is
        /// not accepted where that base is expected.
        /// </summary>
        internal unsafe RebarShapeMultiplanarDefinitionProxy(global::RebarShapeMultiplanarDefinition* pNativeObj)
        {
            m_pNativeObject = pNativeObj;
        }

        internal unsafe global::RebarShapeMultiplanarDefinition* getNativeObjectAsRebarShapeMultiplanarDefinition()
        {
            return m_pNativeObject;
        }
    }

    internal class RebarShapeListeningDimensionProxy
    {
        protected unsafe global::RebarShapeListeningDimension* m_pNativeObject;

        /// <summary>
        /// This wrapper and the segment and vertex wrappers below have no getter, so their pointer
        /// can be read back only by a subclass.
        /// </summary>
        internal unsafe RebarShapeListeningDimensionProxy(global::RebarShapeListeningDimension* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }

    internal class RebarShapeSegmentProxy
    {
        /// <summary>
        /// Named for segments but holds a RebarShapeEdge.
        /// </summary>
        protected unsafe global::RebarShapeEdge* m_pNativeObject;

        internal unsafe RebarShapeSegmentProxy(global::RebarShapeEdge* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }

    internal class RebarShapeVertexProxy
    {
        protected unsafe global::RebarShapeVertex* m_pNativeObject;

        internal unsafe RebarShapeVertexProxy(global::RebarShapeVertex* pNativeObj, [MarshalAs(UnmanagedType.I1)] bool owned)
        {
            m_pNativeObject = pNativeObj;
        }
    }
}
