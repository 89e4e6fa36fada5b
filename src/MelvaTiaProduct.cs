/*
 * One shop product: a 64-bit product id, its ANSI category id and a UTF-16 name.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaProduct
    {
        public Int64 ProductId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string CategoryId;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Name;
    }
}
