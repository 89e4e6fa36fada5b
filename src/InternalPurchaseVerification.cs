/*
 * Blittable answer that MelvaTia_VerifyPurchase returns by value: a result code and whether the
 * product was bought, as one byte.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct InternalPurchaseVerification
    {
        public MelvaTiaResult Result;
        public byte IsPurchased;
    }
}
