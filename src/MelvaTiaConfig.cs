/*
 * Settings a game gives MelvaTia_Init: the environment and log path as ANSI strings, its game id
 * as UTF-16, and the log level. A missing field gives its code from the 50 to 55 block.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaConfig
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Env;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string GameId;
        public int LogLevel;
        [MarshalAs(UnmanagedType.LPStr)]
        public string LogPath;
    }
}
