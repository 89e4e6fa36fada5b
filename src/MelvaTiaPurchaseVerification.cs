/*
 * Answer of a purchase check, made from InternalPurchaseVerification.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaPurchaseVerification
    {
        public MelvaTiaResult Result;
        [MarshalAs(UnmanagedType.I1)]
        public bool IsPurchased;
    }
}
