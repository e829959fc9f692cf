/*
 * Covers the rules under the jobs. These are null wrappers and null or empty native slots, refused
 * borrowed creators, and the release flag bits per type. They also cover finalizer paths with and
 * without a hospice, double disposal, weak links, and objects destroyed under borrowed wrappers.
 * Theories pass NativeHeap's internal BlockState as object and cast it back, and the same pattern
 * builds a wrapper per case name with a switch. The hospice and DirectDestructionAllowed are set
 * only inside a try whose finally clears them, so a failing test leaves the host as the next test
 * expects it.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Utility;
using Xunit;

namespace RebarDBAPI.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public unsafe class RuleTests
    {
        /// <summary>
        /// A negative option stands for passing no parameter at all; otherwise the parameter
        /// carries the option and the name "item", which a refused null must report as its
        /// ParamName.
        /// </summary>
        static ManagedProxyToNativeParameter Param(int option)
        {
            return option < 0 ? null : new ManagedProxyToNativeParameter((ManagedProxyToNativeOption)option, "item");
        }

        // -1: no parameter, slot untouched; kAllowNull / NullAsValue: slot zeroed; any other option throws.
        [Theory]
        [InlineData(-1, true)]
        [InlineData((int)ManagedProxyToNativeOption.kAllowNull, false)]
        [InlineData((int)ManagedProxyToNativeOption.kDisallowNull, false)]
        public void NullWrapperToNative_Module1(int option, bool slotKept)
        {
            // The slot starts with a nonzero marker, so the test can tell whether the call wrote
            // it: the marker stays for -1 and turns into 0 for kAllowNull.
            RebarCurvesData** slot = stackalloc RebarCurvesData*[1];
            *slot = (RebarCurvesData*)0x1234;
            // With kDisallowNull, the null wrapper throws ArgumentNullExceptionProxy naming "item"
            // before the slot is touched.
            if (option == (int)ManagedProxyToNativeOption.kDisallowNull)
            {
                var e = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertRebarCurvesDataToNative(null, slot, Param(option)));
                Assert.Equal("item", e.ParamName);
                Assert.True(*slot == (RebarCurvesData*)0x1234);
                return;
            }
            Module1.ConvertRebarCurvesDataToNative(null, slot, Param(option));
            Assert.Equal(slotKept ? 0x1234 : 0, (nint)(*slot));
        }

        /// <summary>
        /// The same rule holds through the second marshaler, here with NullAsValue as the option
        /// that zeroes the slot.
        /// </summary>
        [Theory]
        [InlineData(-1, true)]
        [InlineData((int)ManagedProxyToNativeOption.NullAsValue, false)]
        [InlineData((int)ManagedProxyToNativeOption.kDisallowNull, false)]
        public void NullWrapperToNative_Module1_2(int option, bool slotKept)
        {
            RebarContainerItem** slot = stackalloc RebarContainerItem*[1];
            *slot = (RebarContainerItem*)0x1234;
            if (option == (int)ManagedProxyToNativeOption.kDisallowNull)
            {
                var e = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.MarshalRebarContainerItemToNative(null, slot, Param(option)));
                Assert.Equal("item", e.ParamName);
                Assert.True(*slot == (RebarContainerItem*)0x1234);
                return;
            }
            Module1.MarshalRebarContainerItemToNative(null, slot, Param(option));
            Assert.Equal(slotKept ? 0x1234 : 0, (nint)(*slot));
        }

        [Fact]
        public void FromNative_NullAndZeroSlotGiveNull()
        {
            RebarFreeFormAccessorProxy lent = null;
            // A null raw pointer gives a null wrapper, as do holder slots whose pointer is 0, and
            // such a slot stays 0.
            Module1.MarshalRebarFreeFormAccessorFromNative(null, ref lent);
            adt empty = default;
            RebarConstrainedHandleProxy handed = null;
            Module1.TransferRebarConstrainedHandleFromNative(&empty, ref handed);
            NativeSpliceInfoHandle emptySplice = default;
            RebarSpliceProxy splice = null;
            Module1.MarshalRebarSpliceFromNative(&emptySplice, ref splice);
            Assert.Null(lent);
            Assert.Null(handed);
            Assert.Null(splice);
            Assert.Equal(0, empty.p);
        }

        [Fact]
        public void FromNative_BorrowedLeavesOwnershipTransferTakesIt()
        {
            // A raw pointer only lends the object, so disposing that wrapper leaves it Live. A
            // holder slot hands it over: the slot is zeroed and the wrapper's dispose ends in the
            // sized delete.
            RebarFreeFormAccessor* accessor = NativeHeap.Allocate<RebarFreeFormAccessor>(24);
            RebarFreeFormAccessorProxy lent = null;
            Module1.MarshalRebarFreeFormAccessorFromNative(accessor, ref lent);
            lent.Dispose();
            RebarConstraintsManager* manager = NativeHeap.Allocate<RebarConstraintsManager>(48);
            NativeRebarConstraintsManagerHandle slot = new NativeRebarConstraintsManagerHandle { p = (nint)manager };
            RebarConstraintsManagerProxy handed = null;
            Module1.MarshalRebarConstraintsManagerFromNative(&slot, ref handed);
            Assert.Equal(0, slot.p);
            Assert.True(handed.getNativeObjectAsRebarConstraintsManager() == manager);
            handed.Dispose();
            Assert.Equal(BlockState.Live, NativeHeap.StateOf(accessor));
            Assert.Equal(BlockState.Deleted, NativeHeap.StateOf(manager));
        }

        [Theory]
        [InlineData("definition")]
        [InlineData("arc")]
        [InlineData("segments")]
        public void ShapeDefinitionCreatorsRefuseBorrowed(string kind)
        {
            Func<bool, object> create = kind switch
            {
                "definition" => owned => Module1.RebarShapeDefinitionProxy_RebarShapeDefinition_Creator(NativeHeap.Allocate<RebarShapeDefinition>(32), owned),
                "arc" => owned => Module1.RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator(NativeHeap.Allocate<RebarShapeDefinitionByArc>(32), owned),
                _ => owned => Module1.RebarShapeDefinitionBySegmentsProxy_RebarShapeDefinitionBySegments_Creator(NativeHeap.Allocate<RebarShapeDefinitionBySegments>(32), owned),
            };
            // All three shape definition creators throw InternalExceptionProxy for a borrowed
            // object, with the message naming the rule, and accept an owned one.
            var e = Assert.Throws<InternalExceptionProxy>(() => create(false));
            Assert.Contains("owned should be true", e.Message);
            Assert.IsAssignableFrom<RebarShapeDefinitionProxy>(create(true));
        }

        [Theory]
        [InlineData(0u, BlockState.Destroyed)]
        [InlineData(4u, BlockState.Destroyed)]
        [InlineData(1u, BlockState.Freed)]
        [InlineData(1u | 4u, BlockState.Deleted)]
        public void ReleaseFlags_TwoWayTypes(uint flags, object state)
        {
            // BlockState is internal and the test method is public, so C# would not accept it as a
            // parameter type; the data passes it as object.
            var expected = (BlockState)state;
            RebarShapeEdge* edge = NativeHeap.Allocate<RebarShapeEdge>(48);
            RebarShapeMultiplanarDefinition* multiplanar = NativeHeap.Allocate<RebarShapeMultiplanarDefinition>(56);
            FabricWireItem* wire = NativeHeap.Allocate<FabricWireItem>(64);
            RebarHostData* host = NativeHeap.Allocate<RebarHostData>(64);
            RebarContainerItem* item = NativeHeap.Allocate<RebarContainerItem>(440);
            RebarContainerParameterManager* parameters = NativeHeap.Allocate<RebarContainerParameterManager>(88);
            // For these types, bit 1 alone ends in the type's free routine and bits 1 and 4
            // together in the sized delete. Without bit 1 the object is only destroyed, whatever
            // bit 4 says.
            Assert.True(Module1.ReleaseRebarShapeEdge(edge, flags) == edge);
            Module1.ReleaseRebarContainerItem(item, flags);
            Module1.ReleaseRebarContainerParameterManager(parameters, flags);
            Module1.ReleaseRebarShapeMultiplanarDefinition(multiplanar, flags);
            Module1.ReleaseFabricWireItem(wire, flags);
            Module1.ReleaseRebarHostData(host, flags);
            Assert.Equal(new[] { expected, expected, expected, expected, expected, expected },
                new[] { NativeHeap.StateOf(edge), NativeHeap.StateOf(multiplanar), NativeHeap.StateOf(wire), NativeHeap.StateOf(host), NativeHeap.StateOf(item), NativeHeap.StateOf(parameters) });
        }

        [Theory]
        [InlineData(0u, BlockState.Destroyed)]
        [InlineData(1u, BlockState.Deleted)]
        [InlineData(1u | 4u, BlockState.Deleted)]
        public void ReleaseFlags_OneWayTypes(uint flags, object state)
        {
            var expected = (BlockState)state;
            RebarConstraint* constraint = NativeHeap.Allocate<RebarConstraint>(40);
            RebarFreeFormAccessor* accessor = NativeHeap.Allocate<RebarFreeFormAccessor>(24);
            RebarShapeDrivenAccessor* driven = NativeHeap.Allocate<RebarShapeDrivenAccessor>(24);
            RebarConstraintsManager* manager = NativeHeap.Allocate<RebarConstraintsManager>(48);
            // These types have no free routine of their own: bit 1 always ends in the sized delete
            // with the allocated size, and 0 only destroys.
            Assert.True(Module1.ReleaseRebarConstraint(constraint, flags) == constraint);
            Module1.ReleaseRebarConstraintsManager(manager, flags);
            Module1.ReleaseRebarFreeFormAccessor(accessor, flags);
            Module1.ReleaseRebarShapeDrivenAccessor(driven, flags);
            Assert.Equal(new[] { expected, expected, expected, expected },
                new[] { NativeHeap.StateOf(constraint), NativeHeap.StateOf(manager), NativeHeap.StateOf(accessor), NativeHeap.StateOf(driven) });
        }

        [Fact]
        public void Reset_EveryHolderAndHandle()
        {
            // 1 is just a nonzero value, so a 0 afterwards shows the reset wrote the holder; each
            // reset returns the holder's address.
            afl a = new afl { p = 1 }; ads b = new ads { p = 1 }; age c = new age { p = 1 };
            NativePointerHolder8 d = new NativePointerHolder8 { p = 1 };
            Assert.True(Module1.ResetAflPointer(&a) == &a && Module1.ResetAdsPointer(&b) == &b && Module1.ResetAgePointer(&c) == &c);
            Assert.True(Module1.ResetNativePointerHolder(&d) == &d);
            Assert.Equal(new nint[] { 0, 0, 0, 0 }, new[] { a.p, b.p, c.p, d.p });
            // Two distinct pointer values, so the test can check that the first one is the one
            // returned.
            var first = (FriendOfDimInfoCollection*)0x10;
            Assert.True(Module1.ReturnDimInfoCollection(first, (FriendOfDimInfoCollection*)0x20) == first);
            SpliceInfo* info = NativeHeap.Allocate<SpliceInfo>(32);
            std.afx handle = new std.afx { p = (nint)info };
            // Disposing the splice handle frees the SpliceInfo block it holds.
            Module1.DisposeRebarSpliceHandle(&handle);
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf(info));
        }

        // The finalizer path of each owning wrapper: the hospice keeps the object; without one it is
        // destroyed and freed only where the host allows it; on every path the wrapper lets go.
        [Theory]
        [InlineData("item", true, false, BlockState.Live)]
        [InlineData("item", false, true, BlockState.Freed)]
        [InlineData("item", false, false, BlockState.Live)]
        [InlineData("data", true, false, BlockState.Live)]
        [InlineData("data", false, true, BlockState.Freed)]
        [InlineData("parameters", true, false, BlockState.Live)]
        [InlineData("parameters", false, true, BlockState.Freed)]
        [InlineData("accessor", true, false, BlockState.Live)]
        [InlineData("accessor", false, true, BlockState.Deleted)]
        [InlineData("manager", true, false, BlockState.Live)]
        [InlineData("manager", false, true, BlockState.Deleted)]
        [InlineData("constraint", true, false, BlockState.Live)]
        [InlineData("constraint", false, true, BlockState.Deleted)]
        [InlineData("constraint", false, false, BlockState.Live)]
        [InlineData("iterator", true, false, BlockState.Live)]
        [InlineData("iterator", false, true, BlockState.Deleted)]
        public void FinalizerPaths(string kind, bool hospice, bool allowed, object state)
        {
            // Passing false to ReleaseUnmanagedResources takes the finalizer path. For example,
            // "constraint" with no hospice and direct destruction refused leaves the block Live
            // and outside the hospice. "accessor" with destruction allowed ends Deleted, where
            // "item" ends Freed.
            var expected = (BlockState)state;
            void* p;
            IDisposable proxy;
            Action<bool> release;
            switch (kind)
            {
                case "item": { p = NativeHeap.Allocate<RebarContainerItem>(440); var w = new RebarContainerItemProxy((RebarContainerItem*)p, true); proxy = w; release = w.ReleaseUnmanagedResources; break; }
                case "data": { p = NativeHeap.Allocate<RebarReinforcementData>(32); var w = (ReinforcementDataProxy)Module1.RebarReinforcementDataProxy_RebarReinforcementData_Creator((RebarReinforcementData*)p, true); proxy = w; release = w.ReleaseUnmanagedResources; break; }
                case "parameters": { p = NativeHeap.Allocate<RebarContainerParameterManager>(88); var w = new RebarContainerParameterManagerProxy((RebarContainerParameterManager*)p, true); proxy = w; release = w.ReleaseUnmanagedResources; break; }
                case "accessor": { p = NativeHeap.Allocate<RebarFreeFormAccessor>(24); var w = new RebarFreeFormAccessorProxy((RebarFreeFormAccessor*)p, true); proxy = w; release = w.ReleaseUnmanagedResources; break; }
                case "manager": { p = NativeHeap.Allocate<RebarConstraintsManager>(48); var w = new RebarConstraintsManagerProxy((RebarConstraintsManager*)p, true); proxy = w; release = w.ReleaseUnmanagedResources; break; }
                case "constraint": { p = NativeHeap.Allocate<RebarConstraint>(40); var w = new RebarConstraintProxy((RebarConstraint*)p); proxy = w; release = w.ReleaseUnmanagedResources; break; }
                default: { p = NativeHeap.Allocate<RebarContainerCIter>(24); var w = new RebarContainerIteratorProxy((RebarContainerCIter*)p); proxy = w; release = w.ReleaseUnmanagedResources; break; }
            }
            // Host state is set only after the wrapper exists, so building the wrapper runs with
            // the defaults.
            NativeHeap.SetHospice(hospice);
            NativeHeap.DirectDestructionAllowed = allowed;
            try
            {
                release(false);
            }
            finally
            {
                NativeHeap.SetHospice(false);
                NativeHeap.DirectDestructionAllowed = false;
            }
            Assert.Equal(expected, NativeHeap.StateOf(p));
            // With a hospice, NativeHeap.Discard has recorded the object, which it accepts only
            // for the hospice the host owner points at; without one, nothing is recorded.
            Assert.Equal(hospice, NativeHeap.IsInHospice(p));
            proxy.Dispose();
            Assert.Equal(expected, NativeHeap.StateOf(p));
        }

        [Fact]
        public void RealFinalizerReleasesOwnedObjects()
        {
            // No hospice is set here, because every test that sets one clears it in a finally, so
            // the finalizers take the direct-destruction path that this flag allows.
            NativeHeap.DirectDestructionAllowed = true;
            nint item, rebar;
            try
            {
                (item, rebar) = Abandon();
                // Collect finds the wrappers unreachable, and WaitForPendingFinalizers blocks
                // until their finalizers have run, so the block states can be read right after.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            finally
            {
                NativeHeap.DirectDestructionAllowed = false;
            }
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf((void*)item));
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf((void*)rebar));
        }

        /// <summary>
        /// Kept out of line so that the wrappers, which are dropped here, are not held alive by the
        /// test's own frame. Addresses come back as nint because pointer types cannot be tuple type
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static (nint, nint) Abandon()
        {
            RebarContainerItem* item = NativeHeap.Allocate<RebarContainerItem>(440);
            Rebar* rebar = NativeHeap.Allocate<Rebar>(64);
            Module1.RebarContainerItemProxy_RebarContainerItem_Creator(item, true);
            Module1.RebarProxy_Rebar_Creator(rebar, true);
            return ((nint)item, (nint)rebar);
        }

        [Fact]
        public void SecondDisposeDoesNothing()
        {
            RebarConstraint* constraint = NativeHeap.Allocate<RebarConstraint>(40);
            var proxy = new RebarConstraintProxy(constraint);
            proxy.Dispose();
            // A second sized delete would throw in NativeHeap, which refuses a Deleted block, so
            // this call passing shows the second Dispose does not reach the heap.
            proxy.Dispose();
            Assert.Equal(BlockState.Deleted, NativeHeap.StateOf(constraint));
            Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsRebarConstraint());
        }

        [Theory]
        [InlineData("item")]
        [InlineData("data")]
        [InlineData("manager")]
        [InlineData("accessor")]
        public void BorrowedAfterDestroy_InvalidAndThrows(string kind)
        {
            void* p;
            IDisposable proxy;
            Func<bool> valid;
            Action access;
            switch (kind)
            {
                case "item": { p = NativeHeap.Allocate<RebarContainerItem>(440); var w = new RebarContainerItemProxy((RebarContainerItem*)p, false); proxy = w; valid = () => w.IsValidObject; access = () => w.getNativeObjectAsRebarContainerItem(); break; }
                case "data": { p = NativeHeap.Allocate<ReinforcementData>(32); var w = new ReinforcementDataProxy((ReinforcementData*)p, false); proxy = w; valid = () => w.IsValidObject; access = () => w.getNativeObjectAsReinforcementData(); break; }
                case "manager": { p = NativeHeap.Allocate<RebarConstraintsManager>(48); var w = new RebarConstraintsManagerProxy((RebarConstraintsManager*)p, false); proxy = w; valid = () => w.IsValidObject; access = () => w.getNativeObjectAsRebarConstraintsManager(); break; }
                default: { p = NativeHeap.Allocate<RebarFreeFormAccessor>(24); var w = new RebarFreeFormAccessorProxy((RebarFreeFormAccessor*)p, false); proxy = w; valid = () => w.IsValidObject; access = () => w.getNativeObjectAsRebarFreeFormAccessor(); break; }
            }
            using (proxy)
            {
                Assert.True(valid());
                access();
                // Destroying the object directly sets every weak link to it to null, so the
                // borrowed wrapper turns invalid. Its Dispose at the end of using must not destroy
                // again, since Destroy throws on a block that is not Live.
                NativeHeap.Destroy(p);
                Assert.False(valid());
                Assert.Throws<InvalidObjectExceptionProxy>(access);
            }
        }

        [Fact]
        public void WeakLinkDeletedOnce()
        {
            RebarContainerParameterManager* manager = NativeHeap.Allocate<RebarContainerParameterManager>(88);
            var proxy = new RebarContainerParameterManagerProxy(manager, false);
            // LinksTo counts the borrowed wrapper's one weak link. Dispose deletes it, and the
            // second Dispose must not, as NativeHeap throws on a link deleted already; the same
            // holds for WeakNativeRef.
            Assert.Equal(1, NativeHeap.LinksTo(manager));
            proxy.Dispose();
            Assert.Equal(0, NativeHeap.LinksTo(manager));
            proxy.Dispose();
            var link = new Autodesk.Revit.WeakNativeRef(manager);
            Assert.Equal(1, NativeHeap.LinksTo(manager));
            link.Dispose();
            link.Dispose();
            Assert.Equal(0, NativeHeap.LinksTo(manager));
        }

        [Theory]
        [InlineData("rebar")]
        [InlineData("shape")]
        [InlineData("container")]
        [InlineData("containerType")]
        [InlineData("coupler")]
        public void ElementDisposeReachesBase(string kind)
        {
            // The native types are empty structs, so one plain 64-byte block can stand for any
            // element. Each owned element wrapper's Dispose must free it.
            void* p = NativeHeap.Allocate<byte>(64);
            object proxy = kind switch
            {
                "rebar" => Module1.RebarProxy_Rebar_Creator((Rebar*)p, true),
                "shape" => new RebarShapeProxy((RebarShape*)p, true),
                "container" => Module1.RebarContainerProxy_RebarContainer_Creator((RebarContainer*)p, true),
                "containerType" => Module1.RebarContainerTypeProxy_RebarContainerType_Creator((RebarContainerType*)p, true),
                _ => Module1.RebarCouplerProxy_RebarCoupler_Creator((RebarCoupler*)p, true),
            };
            ((IDisposable)proxy).Dispose();
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf(p));
        }
    }
}
