/*
 * Callback signature that receives the result code of a request that failed after it was taken.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaErrorDelegate(MelvaTiaResult result);
}
