/*
 * Each test drives one kind of Module1 entry point against NativeHeap's record of every block
 * (Live, Destroyed, Freed or Deleted). The entry points are wrapper creators, marshalers to and
 * from native, release, reset and bridge registration. The test builds its native objects with
 * NativeHeap.Allocate, passes them through the library, then reads back what became of the block,
 * the slot or the holder. A correct answer needs both the pointer that comes back and the block
 * state.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

// The host state (hospice, direct destruction, bridges) is shared, so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RebarDBAPI.Tests
{
    /// <summary>One test for each job the library offers its callers.</summary>
    public unsafe class JobTests
    {
        /// <summary>
        /// Borrowed wrappers (owned false) of an element and of an element type must give back,
        /// through the to-native call, the very pointer they were built on; a null parameter asks
        /// for no null handling.
        /// </summary>
        [Fact]
        public void PassWrapperToNative()
        {
            Rebar* rebar = NativeHeap.Allocate<Rebar>(64);
            Rebar* slot = null;
            using var proxy = (RebarProxy)Module1.RebarProxy_Rebar_Creator(rebar, false);
            Module1.MarshalRebarToNative(proxy, &slot, null);
            RebarBarType* barType = NativeHeap.Allocate<RebarBarType>(64);
            RebarBarType* barSlot = null;
            using var barProxy = (RebarBarTypeProxy)Module1.RebarBarTypeProxy_RebarBarType_Creator(barType, false);
            Module1.ConvertRebarBarTypeToNative(barProxy, &barSlot, null);
            Assert.True(slot == rebar);
            Assert.True(barSlot == barType);
        }

        /// <summary>
        /// A raw pointer passed from native gives a wrapper that round-trips to the same pointer,
        /// and the read-only marshaler marks its wrapper read-only.
        /// </summary>
        [Fact]
        public void LendNativeObject()
        {
            RebarCurvesData* curves = NativeHeap.Allocate<RebarCurvesData>(16);
            RebarCurvesData* back = null;
            RebarCurvesDataProxy proxy = null;
            Module1.ConvertRebarCurvesDataFromNative(curves, ref proxy);
            Module1.ConvertRebarCurvesDataToNative(proxy, &back, null);
            FaceProxy face = null;
            Module1.MarshalFaceFromNativeReadOnly(NativeHeap.Allocate<GFace>(16), ref face);
            Assert.True(back == curves);
            Assert.True(face.IsReadOnly);
        }

        [Fact]
        public void HandOverFromHolderSlot()
        {
            // The object arrives in a holder slot rather than as a raw pointer, which is how
            // ownership passes to the wrapper.
            RebarConstraint* constraint = NativeHeap.Allocate<RebarConstraint>(40);
            NativeRebarConstraintHandle slot = new NativeRebarConstraintHandle { p = (nint)constraint };
            RebarConstraintProxy proxy = null;
            Module1.MarshalRebarConstraintFromNative(&slot, ref proxy);
            RebarConstraint* back = null;
            Module1.MarshalRebarConstraintToNative(proxy, &back, null);
            proxy.Dispose();
            // The slot is zeroed by the hand-over. The Deleted state shows the wrapper used the
            // sized delete with the 40 bytes the block was made with, since NativeHeap.Delete
            // throws on any other size.
            Assert.Equal(0, slot.p);
            Assert.True(back == constraint);
            Assert.Equal(BlockState.Deleted, NativeHeap.StateOf(constraint));
        }

        /// <summary>
        /// The creator's last argument decides ownership: disposing the owned wrapper frees its
        /// object, while the lent one stays Live. A shape definition creator refuses false
        /// outright.
        /// </summary>
        [Fact]
        public void CreatorKeepsCallersOwnedFlag()
        {
            RebarCoupler* owned = NativeHeap.Allocate<RebarCoupler>(64), lent = NativeHeap.Allocate<RebarCoupler>(64);
            ((IDisposable)Module1.RebarCouplerProxy_RebarCoupler_Creator(owned, true)).Dispose();
            ((IDisposable)Module1.RebarCouplerProxy_RebarCoupler_Creator(lent, false)).Dispose();
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf(owned));
            Assert.Equal(BlockState.Live, NativeHeap.StateOf(lent));
            Assert.Throws<InternalExceptionProxy>(() => Module1.RebarShapeDefinitionProxy_RebarShapeDefinition_Creator(NativeHeap.Allocate<RebarShapeDefinition>(32), false));
        }

        [Fact]
        public void ReleaseDestroysThenFrees()
        {
            RebarConstraintsManager* manager = NativeHeap.Allocate<RebarConstraintsManager>(48);
            // Flag 1 asks for release. The call returns its own argument and ends in the sized
            // delete of the 48-byte block.
            Assert.True(Module1.ReleaseRebarConstraintsManager(manager, 1) == manager);
            Assert.Equal(BlockState.Deleted, NativeHeap.StateOf(manager));
        }

        [Fact]
        public void ResetClearsHolderOnly()
        {
            // Resetting only zeroes the holder and returns its address; the object it pointed at
            // is left Live.
            RebarHostData* data = NativeHeap.Allocate<RebarHostData>(64);
            NativePointerHolder3 holder = new NativePointerHolder3 { p = (nint)data };
            Assert.True(Module1.ResetNativePointerHolder(&holder) == &holder);
            Assert.Equal(0, holder.p);
            Assert.Equal(BlockState.Live, NativeHeap.StateOf(data));
        }

        [Fact]
        public void BridgesRegisterOncePerCall()
        {
            // NativeHeap never clears its bridge list and the list is shared by all tests, so only
            // the names added after this count are checked.
            int before = NativeHeap.Bridges.Length;
            var constructor = (k.IRebarUpdateServerBridgeCreatorConstructor*)NativeHeap.Allocate<byte>(8);
            Module1.CreateRebarSpliceServerBridge();
            Assert.True(Module1.InitRebarUpdateServerBridge(constructor) == constructor);
            // Two calls add exactly two names, in call order: the splice bridge first, then the
            // update bridge.
            Assert.Equal(new[] { "RebarSpliceServerBridge", "RebarUpdateServerBridge" }, NativeHeap.Bridges[before..]);
        }

        [Fact]
        public void OwnedWrapperDisposedIsRefused()
        {
            // After an owned wrapper is disposed, its object is freed, the wrapper reports itself
            // invalid and marshaling it to native throws.
            RebarContainerItem* item = NativeHeap.Allocate<RebarContainerItem>(440);
            var proxy = (RebarContainerItemProxy)Module1.RebarContainerItemProxy_RebarContainerItem_Creator(item, true);
            Assert.True(proxy.IsValidObject);
            proxy.Dispose();
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf(item));
            Assert.False(proxy.IsValidObject);
            Assert.Throws<InvalidObjectExceptionProxy>(() => { RebarContainerItem* slot; Module1.MarshalRebarContainerItemToNative(proxy, &slot, null); });
        }

        [Fact]
        public void BorrowedWrapperOutlivesItsObject()
        {
            // A borrowed wrapper sees its object released behind its back: the release clears the
            // weak link, so validity turns false and access throws. Disposing it afterwards
            // through using must still not throw.
            RebarContainerParameterManager* manager = NativeHeap.Allocate<RebarContainerParameterManager>(88);
            using var proxy = (RebarContainerParameterManagerProxy)Module1.RebarContainerParameterManagerProxy_RebarContainerParameterManager_Creator(manager, false);
            Assert.True(proxy.IsValidObject);
            Module1.ReleaseRebarContainerParameterManager(manager, 1);
            Assert.False(proxy.IsValidObject);
            Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsRebarContainerParameterManager());
        }

        [Fact]
        public void ElementWrapperReleasesThroughItsBase()
        {
            // Disposing owned element wrappers goes through the element base: the container's
            // block ends Freed, and the disposed rebar wrapper can no longer be marshaled.
            RebarContainer* container = NativeHeap.Allocate<RebarContainer>(64);
            ((IDisposable)Module1.RebarContainerProxy_RebarContainer_Creator(container, true)).Dispose();
            var rebar = (RebarProxy)Module1.RebarProxy_Rebar_Creator(NativeHeap.Allocate<Rebar>(64), true);
            rebar.Dispose();
            Assert.Equal(BlockState.Freed, NativeHeap.StateOf(container));
            Assert.Throws<InvalidObjectExceptionProxy>(() => { Rebar* slot; Module1.MarshalRebarToNative(rebar, &slot, null); });
        }
    }
}
