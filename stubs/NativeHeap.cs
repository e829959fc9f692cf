// Stand-in for the host program's native core, written from the callers in src/: a small native
// heap in managed code, the host state that the release paths ask for, and Module1's native entry
// points over it. Blocks are real unmanaged memory; a freed block is kept, never handed out again,
// so a caller can still ask what became of it.

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

/// <summary>What the heap knows of a block: Freed is the type's own free routine, Deleted the sized delete.</summary>
internal enum BlockState { Unknown, Live, Destroyed, Freed, Deleted }

internal static unsafe class NativeHeap
{
    sealed class Block { internal ulong Size; internal BlockState State; }

    static readonly object s_lock = new object();
    static readonly Dictionary<nint, Block> s_blocks = new Dictionary<nint, Block>();
    static readonly Dictionary<nint, nint> s_links = new Dictionary<nint, nint>();
    static readonly HashSet<nint> s_hospice = new HashSet<nint>();
    static readonly List<string> s_bridges = new List<string>();
    static void* s_hospiceOwner;

    /// <summary>The one allocation call: a new live native object of the given size.</summary>
    internal static T* Allocate<T>(ulong size) where T : unmanaged
    {
        void* p = NativeMemory.AllocZeroed((nuint)size);
        lock (s_lock) { s_blocks[(nint)p] = new Block { Size = size, State = BlockState.Live }; }
        return (T*)p;
    }

    internal static BlockState StateOf(void* p)
    {
        lock (s_lock) { return s_blocks.TryGetValue((nint)p, out Block b) ? b.State : BlockState.Unknown; }
    }

    /// <summary>The owner of the host's discarded-objects hospice, or null; it holds the hospice in its first field.</summary>
    internal static void* HospiceOwner { get { lock (s_lock) { return s_hospiceOwner; } } }

    /// <summary>Gives the host a new hospice, or takes it away.</summary>
    internal static void SetHospice(bool present)
    {
        void* owner = present ? Allocate<byte>(8) : null;
        if (present) { *(void**)owner = Allocate<DiscardedObjectsHospice>(8); }
        lock (s_lock) { s_hospiceOwner = owner; }
    }

    /// <summary>The host's answer to whether an object may be destroyed directly when there is no hospice.</summary>
    internal static volatile bool DirectDestructionAllowed;

    internal static bool IsInHospice(void* p) { lock (s_lock) { return s_hospice.Contains((nint)p); } }

    /// <summary>How many undeleted weak links follow the object.</summary>
    internal static int LinksTo(void* p)
    {
        lock (s_lock) { int n = 0; foreach (nint target in s_links.Values) { if (target == (nint)p) { n++; } } return n; }
    }

    internal static string[] Bridges { get { lock (s_lock) { return s_bridges.ToArray(); } } }

    internal static void RegisterBridge(string name) { lock (s_lock) { s_bridges.Add(name); } }

    static Block Allocated(void* p, string call)
    {
        if (!s_blocks.TryGetValue((nint)p, out Block b) || b.State == BlockState.Freed || b.State == BlockState.Deleted)
        {
            throw new InvalidOperationException($"{call}: 0x{(nint)p:x} is not an allocated block.");
        }
        return b;
    }

    /// <summary>Tears an object down; every weak link to it then resolves to null.</summary>
    internal static void Destroy(void* p)
    {
        lock (s_lock)
        {
            Block b = Allocated(p, "destroy");
            if (b.State != BlockState.Live) { throw new InvalidOperationException($"destroy: 0x{(nint)p:x} is destroyed already."); }
            b.State = BlockState.Destroyed;
            foreach (nint link in new List<nint>(s_links.Keys))
            {
                if (s_links[link] == (nint)p) { s_links[link] = 0; }
            }
        }
    }

    internal static void Free(void* p) { lock (s_lock) { Allocated(p, "free").State = BlockState.Freed; } }

    internal static void Delete(void* p, ulong size)
    {
        lock (s_lock)
        {
            Block b = Allocated(p, "delete");
            if (b.Size != size) { throw new InvalidOperationException($"delete: 0x{(nint)p:x} was made with {b.Size} bytes, not {size}."); }
            b.State = BlockState.Deleted;
        }
    }

    internal static ProxyLink* NewLink(void* target)
    {
        ProxyLink* link = Allocate<ProxyLink>(8);
        lock (s_lock) { s_links[(nint)link] = (nint)target; }
        return link;
    }

    internal static void* Target(void* link)
    {
        lock (s_lock)
        {
            if (!s_links.TryGetValue((nint)link, out nint target)) { throw new InvalidOperationException($"link 0x{(nint)link:x} is deleted."); }
            return (void*)target;
        }
    }

    internal static void DeleteLink(void* link, uint flags)
    {
        lock (s_lock)
        {
            if (!s_links.Remove((nint)link)) { throw new InvalidOperationException($"link 0x{(nint)link:x} is deleted already."); }
            if ((flags & 1u) != 0u) { Allocated(link, "delete link").State = BlockState.Freed; }
        }
    }

    internal static void Discard(DiscardedObjectsHospice* hospice, void* p)
    {
        lock (s_lock)
        {
            if (s_hospiceOwner == null || *(DiscardedObjectsHospice**)s_hospiceOwner != hospice) { throw new InvalidOperationException("discard: not the host's hospice."); }
            Allocated(p, "discard");
            s_hospice.Add((nint)p);
        }
    }
}

internal unsafe partial class Module1
{
    internal static void delete(void* p, ulong size) { NativeHeap.Delete(p, size); }

    internal static void DestroyRebarConstraint(RebarConstraint* p) { NativeHeap.Destroy(p); }
    internal static void DestroyRebarConstraintsManager(RebarConstraintsManager* p) { NativeHeap.Destroy(p); }
    internal static void DestroyRebarContainerItem(RebarContainerItem* p) { NativeHeap.Destroy(p); }
    internal static void FreeRebarContainerItem(void* p) { NativeHeap.Free(p); }
    internal static void DestroyRebarContainerParameterManager(RebarContainerParameterManager* p) { NativeHeap.Destroy(p); }
    internal static void FreeRebarContainerParameterManager(void* p) { NativeHeap.Free(p); }
    internal static void DestroyRebarFreeFormAccessor(RebarFreeFormAccessor* p) { NativeHeap.Destroy(p); }
    internal static void DestroyReinforcementData(ReinforcementData* p) { NativeHeap.Destroy(p); }
    internal static void FreeReinforcementData(void* p) { NativeHeap.Free(p); }
    internal static void DestroyRebarHostData(RebarHostData* p) { NativeHeap.Destroy(p); }
    internal static void FreeRebarHostData(void* p) { NativeHeap.Free(p); }
    internal static void DestroyRebarShapeDrivenAccessor(RebarShapeDrivenAccessor* p) { NativeHeap.Destroy(p); }
    internal static void DestroyRebarShapeEdge(RebarShapeEdge* p) { NativeHeap.Destroy(p); }
    internal static void FreeRebarShapeEdge(void* p) { NativeHeap.Free(p); }
    internal static void DestroyRebarShapeMultiplanarDefinition(RebarShapeMultiplanarDefinition* p) { NativeHeap.Destroy(p); }
    internal static void FreeRebarShapeMultiplanarDefinition(void* p) { NativeHeap.Free(p); }
    internal static void nat(FabricWireItem* p) { NativeHeap.Destroy(p); }
    internal static void lkq(void* p) { NativeHeap.Free(p); }

    /// <summary>Disposes a splice handle: the object it holds is destroyed and freed.</summary>
    internal static void ixb(std.ali* h)
    {
        void* p = (void*)h->p;
        if (p != null)
        {
            NativeHeap.Destroy(p);
            NativeHeap.Free(p);
        }
    }

    internal static void* ngr() { return NativeHeap.HospiceOwner; }
    internal static DiscardedObjectsHospice* liu(void* owner) { return *(DiscardedObjectsHospice**)owner; }
    [return: MarshalAs(UnmanagedType.I1)]
    internal static bool ngq() { return NativeHeap.DirectDestructionAllowed; }
    internal static void jll(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }
    internal static void jlv(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }
    internal static void jme(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }
    internal static void jmo(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }
    internal static void jmw(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }
    internal static void jnf(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }
    internal static void DiscardReinforcementData(DiscardedObjectsHospice* h, void* p) { NativeHeap.Discard(h, p); }

    internal static ProxyLink* createProxyLink(void* target) { return NativeHeap.NewLink(target); }
    internal static void* lrf(ProxyLink* link) { return NativeHeap.Target(link); }
    internal static void izl(NativeLink* link, uint flags) { NativeHeap.DeleteLink(link, flags); }
    internal static void izm(FreeFormAccessorLink* link, uint flags) { NativeHeap.DeleteLink(link, flags); }
    internal static void izn(ReinforcementDataLink* link, uint flags) { NativeHeap.DeleteLink(link, flags); }
    internal static void izo(ParameterManagerLink* link, uint flags) { NativeHeap.DeleteLink(link, flags); }
    internal static void izp(ContainerItemLink* link, uint flags) { NativeHeap.DeleteLink(link, flags); }
    internal static void izq(ConstraintsManagerLink* link, uint flags) { NativeHeap.DeleteLink(link, flags); }

    internal static void validateManagedInstance(void* link)
    {
        if (link == null) { throw new InvalidObjectExceptionProxy(new FunctionIdProxy("NativeHeap.cs", 0, "Module1::validateManagedInstance"), "The managed object is no longer valid."); }
    }

    internal static void validateNativeInstance(void* p)
    {
        if (p == null) { throw new InvalidObjectExceptionProxy(new FunctionIdProxy("NativeHeap.cs", 0, "Module1::validateNativeInstance"), "The referenced object is not valid, possibly because it has been deleted from the database, or its creation was undone."); }
    }
}
