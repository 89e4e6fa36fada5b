/*
 * Callback signature that receives the result of setting a stat as one struct, by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaSetStatDelegate(MelvaTiaStatValue statValue);
}
