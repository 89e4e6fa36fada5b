/*
 * Callback signature that receives the array of shop categories.
 */
namespace DalsaZo.NET
{
    public delegate void MelvaTiaFetchShopCategoriesDelegate(MelvaTiaShopCategory[] categories);
}
