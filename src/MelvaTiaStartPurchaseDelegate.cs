/*
 * Callback signature that receives one purchase struct by value.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaStartPurchaseDelegate(MelvaTiaPurchase purchase);
}
