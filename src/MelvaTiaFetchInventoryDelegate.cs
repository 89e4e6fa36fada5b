/*
 * Callback signature that receives the array of paid products.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaFetchInventoryDelegate(MelvaTiaOrderProduct[] products);
}
