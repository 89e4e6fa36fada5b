/*
 * Two-part stat key marshaled as pointers: GameId as UTF-16 and StatId as ANSI, both matching the
 * native side.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaStatFullId
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string GameId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string StatId;
    }
}
