/*
 * Native layout of one shop category. CategoryId and ParentCategoryId marshal as ANSI strings,
 * while Name marshals as UTF-16, so the native side must match each field.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaShopCategory
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string CategoryId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ParentCategoryId;
        public int DisplayNo;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Name;
        public int Depth;
    }
}
