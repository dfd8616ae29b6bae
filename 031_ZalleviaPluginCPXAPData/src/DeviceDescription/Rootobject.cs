/*
 * Top-level shape that combines the description metadata with arrays of product categories and
 * product families.
 */
namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription
{
    public class Rootobject
    {
        public Description Description { get; set; }

        public Productcategorylist[] ProductCategoryList { get; set; }

        public Productfamilylist[] ProductFamilyList { get; set; }
    }
}
