/*
 * One achievement: ANSI id and type, and whether it is achieved as a one-byte bool.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaAchievement
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Id;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Type;
        [MarshalAs(UnmanagedType.I1)]
        public bool IsAchieved;
    }
}
