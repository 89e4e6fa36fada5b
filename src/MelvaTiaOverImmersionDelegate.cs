/*
 * Callback signature that receives an over-immersion notice struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaOverImmersionDelegate(MelvaTiaOverImmersion overImmersion);
}
