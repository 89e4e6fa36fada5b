/*
 * Native stat record. With Pack = 4 on 64-bit, CurrentValue sits at offset 16 and MemberNo follows
 * at offset 20, not 24.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaStat
    {
        public MelvaTiaStatFullId StatFullId;
        public int CurrentValue;
        public UInt64 MemberNo;
        public UInt64 UpdatedAt;
    }
}
