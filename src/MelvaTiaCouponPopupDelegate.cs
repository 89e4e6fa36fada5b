/*
 * Callback signature that receives the array of coupon popups.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaCouponPopupDelegate(MelvaTiaPopup[] popups);
}
