/*
 * Holds one access token, marshaled as a single ANSI string pointer.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// AccessToken is marshalled as an ANSI string, so non-ASCII characters do not survive the
    /// conversion.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaToken
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string AccessToken;
    }
}
