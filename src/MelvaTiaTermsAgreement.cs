/*
 * Terms agreement record. Result has no MarshalAs, so it marshals as a four-byte Win32 BOOL,
 * unlike the one-byte Updated in MelvaTiaStatValue.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaTermsAgreement
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string GameId;
        public bool Result;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Region;
        [MarshalAs(UnmanagedType.LPStr)]
        public string AgreementUrl;
    }
}
