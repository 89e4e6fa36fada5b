/*
 * Callback signature that receives the game ownership struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaOwnershipDelegate(MelvaTiaOwnership ownership);
}
