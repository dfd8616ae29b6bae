/*
 * One product family entry, with its numeric id, name and descriptive text.
 */
namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription
{
    public class Productfamilylist
    {
        public string ProductFamilyDescription { get; set; }

        public int ProductFamilyId { get; set; }

        public string ProductFamilyName { get; set; }
    }
}
