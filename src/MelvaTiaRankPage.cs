/*
 * One leaderboard page: its number, the rows it holds and the count of every ranked row.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaRankPage
    {
        public uint PageIndex;
        public uint ListCount;
        public uint TotalCount;
    }
}
