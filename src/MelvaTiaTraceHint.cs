/*
 * Trace record that pairs a result code with five ANSI strings. Result is the int-backed enum and
 * takes four bytes, and with Pack = 4 SessionId starts at offset 4 even on 64-bit.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaTraceHint
    {
        /// <summary>
        /// Result comes first, so its native size decides the offset of every string after it.
        /// </summary>
        public MelvaTiaResult Result;
        [MarshalAs(UnmanagedType.LPStr)]
        public string SessionId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string RefSessionId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Uuid;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ServiceProtocol;
        [MarshalAs(UnmanagedType.LPStr)]
        public string RefSourceType;
    }
}
