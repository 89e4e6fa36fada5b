/*
 * Callback signature that receives the array of news popups.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaNewsPopupDelegate(MelvaTiaPopup[] popups);
}
