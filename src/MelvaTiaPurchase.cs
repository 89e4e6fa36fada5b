/*
 * One purchase: its 64-bit transactionMasterNo and, as a one-byte bool, whether it was paid.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaPurchase
    {
        public Int64 TransactionMasterNo;
        [MarshalAs(UnmanagedType.I1)]
        public bool IsPaid;
    }
}
