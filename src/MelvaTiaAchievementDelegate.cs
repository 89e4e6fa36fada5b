/*
 * Callback signature that receives one achievement struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaAchievementDelegate(MelvaTiaAchievement achievement);
}
