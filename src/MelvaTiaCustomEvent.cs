/*
 * Custom event as MelvaTia_StashCustomEvent sends it: three ANSI strings and a float value.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaCustomEvent
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Name;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Category1;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Category2;
        public float SimpleValue;
    }
}
