/*
 * Callback signature that receives the initialization state once the kit has finished starting.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaInitializationCompleteDelegate(MelvaTiaInitializationState initState);
}
