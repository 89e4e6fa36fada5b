/*
 * Callback signature that receives one stat record struct by value.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// Receives one stat by value, including its full id and member number.
    /// </summary>
    public delegate void MelvaTiaStatDelegate(MelvaTiaStat stat);
}
