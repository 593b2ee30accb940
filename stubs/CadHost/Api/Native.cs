// Stand-in for the native side of the CAD host's API (the records, vectors and heap that 003's
// files name). The host here is managed: a record carries a handle to the managed object it was
// made from, so ApplyObject reads that object back. No native code is involved.
using System;
using System.Runtime.InteropServices;

namespace bcadapi
{
    /// <summary>The host's API block; never set here, so GetApiImpl() stays null.</summary>
    public struct IBcadAPI { public int a; public int marker; }

    /// <summary>Native editor counterpart; a managed host has none.</summary>
    public struct IPluginEditor { public int reserved; }

    public struct NStr { public IntPtr chars; public int length; }
    public struct DVec { public IntPtr data; public int count; }
    public struct IVec { public IntPtr data; public int count; }
    public unsafe struct V3 { public fixed double vet[3]; }

    /// <summary>Common head of every object record: the managed object and its visibility.</summary>
    public struct ObjectInfo { public IntPtr handle; public bool visible; }
    public struct WireInfo { public ObjectInfo obj; }
    public struct MaterialInfo { public ObjectInfo obj; }
    public struct PolyLineInfo { public WireInfo wire; public int mode; public DVec body; }
    public struct TextInfo { public WireInfo wire; public NStr fontName; public NStr str; public V3 coord; public V3 norm; public double w, h, a, i; }
    public struct PointInfo { public WireInfo wire; public V3 coord; }
    public struct HatchInfo
    {
        public WireInfo wire;
        public NStr patternName;
        public DVec PContNodes, MContNodes, PNodes, MNodes;
        public IVec PContDims, MContDims, PDims, MDims;
        public double scale, angle;
    }

    /// <summary>Builds and reads the object records.</summary>
    public static unsafe class StaticService
    {
        /// <summary>A record holding a handle to <paramref name="obj"/>; ApplyObject frees it.</summary>
        public static ObjectInfo* objectInfo(CyteRel.bCAD4.OBJECT obj)
        {
            ObjectInfo* info = (ObjectInfo*)CyteRel.bCAD4.NativeHeap.Allocate((uint)sizeof(ObjectInfo));
            info->handle = GCHandle.ToIntPtr(GCHandle.Alloc(obj));
            info->visible = obj.visible;
            return info;
        }

        /// <summary>Copies the common wire fields of a record made by objectInfo into the object.</summary>
        public static void wireInfoT2OBJECT(WireInfo* info, CyteRel.bCAD4.WIRE obj, int what)
        {
            if (info == null || info->obj.handle == IntPtr.Zero) return;
            CyteRel.bCAD4.OBJECT src = GCHandle.FromIntPtr(info->obj.handle).Target as CyteRel.bCAD4.OBJECT;
            if (src == null) return;
            obj.layer = src.layer; obj.name = src.name; obj.kind = src.kind; obj.color = src.color;
            obj.line_width = src.line_width; obj.visible = info->obj.visible; obj.marks = src.marks;
        }

        public static uint vector_size(DVec* v) { return (uint)v->count; }
        public static uint vector_size(IVec* v) { return (uint)v->count; }
        public static double* vector_get(DVec* v, int i) { return (double*)v->data + i; }
        public static int* vector_get(IVec* v, int i) { return (int*)v->data + i; }
        public static char* c_str(NStr* s) { return (char*)s->chars; }
    }
}

namespace proCAD
{
    /// <summary>The host program's namespace; nothing of it is used by managed code.</summary>
    internal static class HostProgram { }
}

namespace CyteRel.bCAD4
{
    /// <summary>Unmanaged memory for the records and arrays handed to the host.</summary>
    internal static unsafe class NativeHeap
    {
        public static void* Allocate(uint size)
        {
            return Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 1u)).ToPointer();
        }

        public static void Free(void* p)
        {
            if (p != null) Marshal.FreeHGlobal(new IntPtr(p));
        }
    }
}

namespace std
{
    /// <summary>std::vector&lt;int&gt;, std::vector&lt;float&gt;, std::vector&lt;double&gt; as seen from managed code.</summary>
    internal struct da { public IntPtr data; public uint count; }
    internal struct db { public IntPtr data; public uint count; }
    internal struct dc { public IntPtr data; public uint count; }
}

/// <summary>Helpers of the native runtime that 003's std.cs and Marshalling name.</summary>
internal static unsafe class Module1
{
    public static void bay(std.NativePairOps* a, std.NativePairOps* b) { }
    public static void baz(std.NativePairOps* a) { }
    public static void abd(std.NativeCopyOps* a, std.NativeCopyOps* b) { }
    public static uint aco(std.da* v) { return v->count; }
    public static int* bdm(std.da* v, uint i) { return (int*)v->data + i; }
    public static uint aek(std.db* v) { return v->count; }
    public static float* ael(std.db* v, uint i) { return (float*)v->data + i; }
    public static uint aei(std.dc* v) { return v->count; }
    public static double* aej(std.dc* v, uint i) { return (double*)v->data + i; }
}
