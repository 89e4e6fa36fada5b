/*
 * Callback signature that receives one user record struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaUserDelegate(MelvaTiaUser user);
}
