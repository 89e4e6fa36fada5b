/*
 * Callback signature that receives a shutdown notice struct by value.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// Receives the shutdown notice by value, as a copy of the struct.
    /// </summary>
    public delegate void MelvaTiaShutdownDelegate(MelvaTiaShutdown shutdown);
}
