/*
 * Callback signature that receives the array of manual popups for a resource key.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaManualPopupDelegate(MelvaTiaPopup[] popups);
}
