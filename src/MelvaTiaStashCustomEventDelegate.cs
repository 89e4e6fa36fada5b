/*
 * Callback that receives one custom event along with an array of its parameters.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaStashCustomEventDelegate(MelvaTiaCustomEvent customEvent, MelvaTiaCustomEventParameter[] parameters);
}
