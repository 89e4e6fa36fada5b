/*
 * Callback signature that receives one purchase struct by value.
 */
namespace DalsaZo.NET
{
    /// <summary>
    /// Receives a MelvaTiaPurchase by value to start a purchase.
    /// </summary>
    public delegate void MelvaTiaStartPurchaseDelegate(MelvaTiaPurchase purchase);
}
