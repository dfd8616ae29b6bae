/*
 * One product category entry, with its numeric id, name and descriptive text.
 */
namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription
{
    public class Productcategorylist
    {
        public string ProductCategoryDescription { get; set; }

        public int ProductCategoryId { get; set; }
        public string ProductCategoryName { get; set; }
    }
}
