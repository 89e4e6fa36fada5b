/*
 * Holds one access token, marshaled as a single ANSI string pointer.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaToken
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string AccessToken;
    }
}
