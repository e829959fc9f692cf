// Stand-in for the host program's other assemblies, written from the callers in src/: the element
// and geometry wrappers, the proxy exceptions and the conversion parameter that this library uses,
// and the three-argument form of SuppressMessage that Module1.cs is written against.

using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>Holds a host element; an owned element is destroyed and freed on either dispose path,
    /// and any access after that throws.</summary>
    internal class ElementProxy : IDisposable
    {
        protected unsafe void* m_pElement;
        protected readonly bool m_owned;

        internal unsafe ElementProxy(void* pElement, bool owned)
        {
            m_pElement = pElement;
            m_owned = owned;
        }

        internal unsafe void* getNativeObjectAsElement()
        {
            if (m_pElement == null)
            {
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy("HostProxies.cs", 0, "ElementProxy::getNativeObjectAsElement"), "Cannot access disposed object of type Element.");
            }
            return m_pElement;
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (m_owned && m_pElement != null)
            {
                NativeHeap.Destroy(m_pElement);
                NativeHeap.Free(m_pElement);
            }
            m_pElement = null;
        }

        ~ElementProxy()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class ElementTypeProxy : ElementProxy
    {
        internal unsafe ElementTypeProxy(void* pElement, bool owned) : base(pElement, owned) { }
    }

    internal unsafe class GeometryObjectProxy
    {
        readonly GNode* m_pNode;
        internal GeometryObjectProxy(GNode* pNode) { m_pNode = pNode; }
        internal GNode* getNativeObjectAsGNode() { return m_pNode; }
    }

    internal unsafe class IndependentTagProxy
    {
        readonly IndependentTag* m_pTag;
        internal IndependentTagProxy(IndependentTag* pTag) { m_pTag = pTag; }
        internal IndependentTag* getNativeObjectAsIndependentTag() { return m_pTag; }
    }

    internal unsafe class CurveLoopProxy
    {
        readonly CurveLoop* m_pLoop;
        internal CurveLoopProxy(CurveLoop* pLoop) { m_pLoop = pLoop; }
        internal CurveLoop* getNativeObjectAsCurveLoop() { return m_pLoop; }
    }

    internal unsafe class ReferenceProxy
    {
        readonly Pick* m_pPick;
        internal ReferenceProxy(Pick* pPick) { m_pPick = pPick; }
        internal Pick* getNativeObjectAsConstPick() { return m_pPick; }
        internal Pick* getNativeObjectAsPick() { return m_pPick; }
    }

    internal unsafe class SurfaceProxy
    {
        readonly Surface* m_pSurface;
        internal SurfaceProxy(Surface* pSurface) { m_pSurface = pSurface; }
        internal Surface* getNativeObjectAsSurface() { return m_pSurface; }
    }

    internal unsafe class FaceProxy
    {
        readonly GFace* m_pFace;
        internal FaceProxy(GFace* pFace, bool owned) { m_pFace = pFace; }
        internal GFace* getNativeObjectAsConstGFace() { return m_pFace; }
        internal bool IsReadOnly { get; private set; }
        internal void SetReadOnlyInternal(bool readOnly) { IsReadOnly = readOnly; }
    }
}

namespace Autodesk.Revit.Proxy.Exceptions
{
    /// <summary>Names the native function that raised an exception.</summary>
    internal class FunctionIdProxy
    {
        internal readonly string File;
        internal readonly int Line;
        internal readonly string Function;

        internal FunctionIdProxy(string file, int line, string function)
        {
            File = file;
            Line = line;
            Function = function;
        }
    }

    internal class ArgumentNullExceptionProxy : ArgumentNullException
    {
        internal readonly FunctionIdProxy FunctionId;
        internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName) : base(argName) { FunctionId = functionId; }
        internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message) : base(argName, message) { FunctionId = functionId; }
    }

    internal class InvalidObjectExceptionProxy : InvalidOperationException
    {
        internal readonly FunctionIdProxy FunctionId;
        internal InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message) : base(message) { FunctionId = functionId; }
    }

    internal class InternalExceptionProxy : Exception
    {
        internal readonly FunctionIdProxy FunctionId;
        internal InternalExceptionProxy(FunctionIdProxy functionId, string message) : base(message) { FunctionId = functionId; }
    }
}

namespace Autodesk.Revit.Proxy.Utility
{
    /// <summary>How a null wrapper is passed to native code; kAllowNull and NullAsValue are one option.</summary>
    internal enum ManagedProxyToNativeOption { kAllowNull, NullAsValue = kAllowNull, kDisallowNull }

    internal class ManagedProxyToNativeParameter
    {
        internal ManagedProxyToNativeParameter(ManagedProxyToNativeOption option, string argName)
        {
            Option = option;
            ArgName = argName;
        }

        internal ManagedProxyToNativeOption Option { get; }
        internal string ArgName { get; }

        public override string ToString()
        {
            return "The argument \"" + ArgName + "\" cannot be null.";
        }
    }
}

namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>The category, check id and justification form of the framework's attribute.</summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    internal sealed class SuppressMessageAttribute : Attribute
    {
        /// <summary>
        /// Takes the justification as a third constructor argument and is internal, unlike the
        /// framework's public attribute. The framework's constructor takes only category and check
        /// id, and its Justification is a settable property. This stub also lacks MessageId, Scope
        /// and Target.
        /// </summary>
        internal SuppressMessageAttribute(string category, string checkId, string justification)
        {
            Category = category;
            CheckId = checkId;
            Justification = justification;
        }

        public string Category { get; }
        public string CheckId { get; }
        public string Justification { get; }
    }
}
