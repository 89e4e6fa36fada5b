/*
 * Callback signature that receives one user record struct by value.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// Receives one user by value, with member number, nickname and game user id.
    /// </summary>
    public delegate void MelvaTiaUserDelegate(MelvaTiaUser user);
}
