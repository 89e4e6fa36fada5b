/*
 * Callback signature that receives the renewed access token struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaRenewTokenDelegate(MelvaTiaToken token);
}
