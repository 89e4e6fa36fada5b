/*
 * Callback signature that receives a shutdown notice struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaShutdownDelegate(MelvaTiaShutdown shutdown);
}
