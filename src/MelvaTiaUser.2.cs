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
        public ulong MemberNo;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Nickname;
        [MarshalAs(UnmanagedType.LPStr)]
        public string GameUserId;
    }
}
