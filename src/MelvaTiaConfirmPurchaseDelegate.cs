/*
 * Callback signature that receives one purchase struct by value, with whether it was paid.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaConfirmPurchaseDelegate(MelvaTiaPurchase purchase);
}
