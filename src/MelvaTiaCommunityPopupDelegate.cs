/*
 * Callback signature that receives the array of community popups.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaCommunityPopupDelegate(MelvaTiaPopup[] popups);
}
