/*
 * Initialization state of the kit, an int across the native boundary: None before MelvaTia_Init and
 * after MelvaTia_UnInit, Initializing until the first MelvaTia_RunCallback, then Complete.
 */
namespace DalsaZo.NET
{
    public enum MelvaTiaInitializationState
    {
        None                                    = 0,
        Initializing                            = 1,
        Complete                                = 2
    };
}
