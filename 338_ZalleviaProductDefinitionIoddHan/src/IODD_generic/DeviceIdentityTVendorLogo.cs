/*
 * Names a vendor logo by a string. The only constructor takes the name, and the Name setter
 * accepts any value, null included.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DeviceIdentityTVendorLogo
    {
        private string nameField;
        public DeviceIdentityTVendorLogo(string name)
        {
            this.nameField = name;
        }

        public string Name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }
    }
}
