/*
 * Callback signature that receives an access token struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaTokenDelegate(MelvaTiaToken token);
}
