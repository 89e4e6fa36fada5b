/*
 * Result of setting a stat. The I1 attribute makes Updated marshal as one byte, and ErrorMessage
 * marshals as an ANSI string.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaStatValue
    {
        public int CurrentValue;
        /// <summary>
        /// Marshalled as one byte; the default four-byte BOOL would misalign ErrorMessage.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool Updated;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ErrorMessage;
    }
}
