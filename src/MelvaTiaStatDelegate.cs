/*
 * Callback signature that receives one stat record struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaStatDelegate(MelvaTiaStat stat);
}
