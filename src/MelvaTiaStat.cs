/*
 * Native stat record. With Pack = 4 on 64-bit, CurrentValue sits at offset 16 and MemberNo follows
 * at offset 20, not 24.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// With Pack = 4 the ulong fields sit on 4-byte boundaries, not 8, matching the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaStat
    {
        /// <summary>
        /// Embedded by value, so its two string pointers are laid out inline at the start of this
        /// struct.
        /// </summary>
        public MelvaTiaStatFullId StatFullId;
        public int CurrentValue;
        public UInt64 MemberNo;
        public UInt64 UpdatedAt;
    }
}
