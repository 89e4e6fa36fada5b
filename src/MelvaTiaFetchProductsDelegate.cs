/*
 * Callback signature that receives the array of products of one category.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaFetchProductsDelegate(MelvaTiaProduct[] products);
}
