/*
 * Callback signature that receives an access token struct by value.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// Receives the token struct by value, with its AccessToken string.
    /// </summary>
    public delegate void MelvaTiaTokenDelegate(MelvaTiaToken token);
}
