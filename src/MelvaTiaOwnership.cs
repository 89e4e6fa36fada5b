/*
 * Game ownership answer. The I1 attribute makes Ownership marshal as one byte.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaOwnership
    {
        [MarshalAs(UnmanagedType.I1)]
        public bool Ownership;
    }
}
