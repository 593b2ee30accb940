/*
 * Static wrappers pass native struct pointers straight to Module1: NativePairOps, fixed at 28
 * bytes, links through bay and releases through baz; NativeCopyOps attaches through abd.
 */
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativePairOps
    {
        public static unsafe void Link(NativePairOps* a, NativePairOps* b)
        {
            Module1.bay(a, b);
        }

        public static unsafe void Release(NativePairOps* a)
        {
            Module1.baz(a);
        }
    }

    internal struct NativeCopyOps
    {
        public static unsafe void Attach(NativeCopyOps* a, NativeCopyOps* b)
        {
            Module1.abd(a, b);
        }
    }
}
