/*
 * Native layout of a shutdown notice: a UTF-16 message between two int timing fields, kept in
 * declared order.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    /// <summary>
    /// InadvanceTimeInMinutes is in minutes while ExposureTimeInSeconds is in seconds, so convert
    /// before comparing them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaShutdown
    {
        public int InadvanceTimeInMinutes;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Message;
        public int ExposureTimeInSeconds;
    }
}
