/*
 * One leaderboard row: an unsigned 64-bit member number, a UTF-16 nickname, score and rank.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaRank
    {
        public UInt64 MemberNo;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Nickname;
        public int Score;
        public uint Rank;
    }
}
