/*
 * Callback that receives one custom event along with an array of its parameters.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// The custom event and its parameters arrive together in one call.
    /// </summary>
    public delegate void MelvaTiaStashCustomEventDelegate(MelvaTiaCustomEvent customEvent, MelvaTiaCustomEventParameter[] parameters);
}
