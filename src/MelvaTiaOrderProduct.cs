/*
 * One product of an order or of the inventory: a 64-bit product id and its amount.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaOrderProduct
    {
        public Int64 ProductId;
        public int Amount;
    }
}
