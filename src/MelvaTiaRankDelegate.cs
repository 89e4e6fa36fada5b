/*
 * Callback signature that receives one leaderboard page along with an array of its rows.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaRankDelegate(MelvaTiaRankPage page, MelvaTiaRank[] ranks);
}
