/*
 * Callback signature that receives the array of every achievement.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaAllAchievementDelegate(MelvaTiaAchievement[] achievements);
}
