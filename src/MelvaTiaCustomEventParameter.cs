/*
 * One name and value pair of a custom event, both marshaled as ANSI strings.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaCustomEventParameter
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Name;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Value;
    }
}
