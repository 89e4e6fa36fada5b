/*
 * Callback signature that receives the array of auto popups.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaAutoPopupDelegate(MelvaTiaPopup[] popups);
}
