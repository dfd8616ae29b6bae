namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository
{
    /// <summary>
    /// Defines the FirmwareProductIdentifier structure.
    /// </summary>
    public class FirmwareProductIdentifier
    {
        /// <summary>
        /// Gets or sets the part number.
        /// This is the unique identification for a device
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the type Code.
        /// This corresponds to legacy type code for a device.
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the product group.
        /// This corresponds to the product group of the device which is in the form of Vx.x.x. This was introduced for newer products.
        /// </summary>
        public string ProductGroup { get; set; }

        #region Overriden Methods

        /// <summary>
        /// Method to convert the class to string.
        /// </summary>
        /// <returns>Class converted into a string.</returns>
        public override string ToString()
        {
            // Null members are concatenated as empty text.
            return "TypeCode: " + TypeCode + ", PartNumber: " + PartNumber + ", ProductGroup: " + ProductGroup;
        }

        #endregion
    }
}
