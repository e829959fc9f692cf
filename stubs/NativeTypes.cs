// Stand-in for the host program's native core, written from the callers in src/: the native
// types this library points at. The objects are opaque (nothing here reads into them); a holder
// is one pointer-sized slot that the library reads and writes.
// The lower-case holder names are the ones the callers use.
#pragma warning disable CS8981

internal struct ConstraintsManagerLink { }
internal struct ContainerItemLink { }
internal struct CoverType { }
internal struct CurveLoop { }
internal struct DiscardedObjectsHospice { }
internal struct EndTreatmentType { }
internal struct FabricArea { }
internal struct FabricAreaType { }
internal struct FabricReinSpanSymbol { }
internal struct FabricRoundingManager { }
internal struct FabricSheet { }
internal struct FabricSheetType { }
internal struct FabricWireItem { }
internal struct FabricWireType { }
internal struct FreeFormAccessorLink { }
internal struct FriendOfDimInfoCollection { }
internal struct GFace { }
internal struct GNode { }
internal struct IndependentTag { }
internal struct NativeLink { }
internal struct ParameterManagerLink { }
internal struct PathReinSpanSymbol { }
internal struct PathReinforcement { }
internal struct PathReinforcementType { }
internal struct Pick { }
internal struct ProxyLink { }
internal struct Rebar { }
internal struct RebarBarType { }
internal struct RebarBendData { }
internal struct RebarBendingDetailType { }
internal struct RebarConstrainedHandle { }
internal struct RebarConstraint { }
internal struct RebarConstraintsManager { }
internal struct RebarContainer { }
internal struct RebarContainerCIter { }
internal struct RebarContainerItem { }
internal struct RebarContainerParameterManager { }
internal struct RebarContainerType { }
internal struct RebarCoupler { }
internal struct RebarCurvesData { }
internal struct RebarFreeFormAccessor { }
internal struct RebarHandleNameData { }
internal struct RebarHandlePositionData { }
internal struct RebarHandlesData { }
internal struct RebarHookType { }
internal struct RebarHostData { }
internal struct RebarInSystem { }
internal struct RebarReinforcementData { }
internal struct RebarRoundingManager { }
internal struct RebarShape { }
internal struct RebarShapeConstraint { }
internal struct RebarShapeConstraint180DegreeBendArcLength { }
internal struct RebarShapeConstraint180DegreeBendRadius { }
internal struct RebarShapeConstraint180DegreeDefaultBend { }
internal struct RebarShapeConstraintAngleFromFixedDir { }
internal struct RebarShapeConstraintArcLength { }
internal struct RebarShapeConstraintChordLength { }
internal struct RebarShapeConstraintCircumference { }
internal struct RebarShapeConstraintDiameter { }
internal struct RebarShapeConstraintEdgeLength { }
internal struct RebarShapeConstraintFixedEdgeDir { }
internal struct RebarShapeConstraintProjectedEdgeLength { }
internal struct RebarShapeConstraintRadius { }
internal struct RebarShapeConstraintSagittaLength { }
internal struct RebarShapeDefinition { }
internal struct RebarShapeDefinitionByArc { }
internal struct RebarShapeDefinitionBySegments { }
internal struct RebarShapeDrivenAccessor { }
internal struct RebarShapeEdge { }
internal struct RebarShapeListeningDimension { }
internal struct RebarShapeMultiplanarDefinition { }
internal struct RebarShapeVertex { }
internal struct RebarSpliceGeometry { }
internal struct RebarSpliceOptions { }
internal struct RebarTrimExtendData { }
internal struct ReinforcementData { }
internal struct ReinforcementDataLink { }
internal struct SpliceInfo { }
internal struct Surface { }

internal struct adi { internal nint p; }
internal struct ads { internal nint p; }
internal struct adt { internal nint p; }
internal struct afl { internal nint p; }
internal struct afm { internal nint p; }
internal struct afr { internal nint p; }
internal struct afu { internal nint p; }
internal struct afv { internal nint p; }
internal struct afw { internal nint p; }
internal struct aga { internal nint p; }
internal struct agb { internal nint p; }
internal struct age { internal nint p; }
internal struct NativePointerHolder1 { internal nint p; }
internal struct NativePointerHolder2 { internal nint p; }
internal struct NativePointerHolder3 { internal nint p; }
internal struct NativePointerHolder4 { internal nint p; }
internal struct NativePointerHolder5 { internal nint p; }
internal struct NativePointerHolder6 { internal nint p; }
internal struct NativePointerHolder7 { internal nint p; }
internal struct NativePointerHolder8 { internal nint p; }
internal struct NativeRebarConstraintHandle { internal nint p; }
internal struct NativeRebarConstraintsManagerHandle { internal nint p; }
internal struct NativeSpliceInfoHandle { internal nint p; }

namespace std
{
    internal struct afx { internal nint p; }
    internal struct ali { internal nint p; }
}

namespace k
{
    internal struct IRebarUpdateServerBridgeCreatorConstructor { }
    internal struct IRebarSpliceServerBridgeCreatorConstructor { }
}

/// <summary>Registers one rebar update server bridge with the host per call.</summary>
internal static class IRebarUpdateServerBridgeCreator
{
    internal static void create() { NativeHeap.RegisterBridge("RebarUpdateServerBridge"); }
}

/// <summary>Registers one rebar splice server bridge with the host per call.</summary>
internal static class IRebarSpliceServerBridgeCreator
{
    internal static void create() { NativeHeap.RegisterBridge("RebarSpliceServerBridge"); }
}
