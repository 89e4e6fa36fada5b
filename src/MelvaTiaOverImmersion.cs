/*
 * Over-immersion notice: a UTF-16 message and the popup type.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaOverImmersion
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Message;
        public int Type;
    }
}
