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
		public ulong MemberNo;
		public ulong UpdatedAt;
    }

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
