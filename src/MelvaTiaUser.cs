/*
 * User record: an unsigned 64-bit member number, a UTF-16 nickname and an ANSI game user id.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// Nickname is wide while GameUserId is ANSI; keep each field's string encoding when changing
    /// this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaUser
    {
        public UInt64 MemberNo;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Nickname;
        [MarshalAs(UnmanagedType.LPStr)]
        public string GameUserId;
    }
}
