/*
 * Native layout of one shop category. CategoryId and ParentCategoryId marshal as ANSI strings,
 * while Name marshals as UTF-16, so the native side must match each field.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// Field order and 4-byte packing must match the native struct; reordering fields shifts every
    /// offset after them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaShopCategory
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string CategoryId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ParentCategoryId;
        public int DisplayNo;
        /// <summary>
        /// Name is a wide string, unlike the two ANSI id fields above it.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Name;
        public int Depth;
    }
}
