using System;

namespace Zallevia.Scan
{
    /// <summary>
    /// One product (order variant) of a device type: the identifier the device reports, part number and order code.
    /// </summary>
    public class ProductInfo
    {
        public ProductInfo(Guid guid, uint deviceIdentifier, string partNumber, string orderCode, string productGroup, string description)
        {
            Guid = guid;
            DeviceIdentifier = deviceIdentifier;
            PartNumber = partNumber;
            OrderCode = orderCode;
            ProductGroup = productGroup;
            Description = description;
        }

        public ProductInfo(Guid guid, uint deviceIdentifier, string partNumber, string orderCode, string description)
            : this(guid, deviceIdentifier, partNumber, orderCode, null, description)
        {
        }

        public Guid Guid { get; private set; }

        public uint DeviceIdentifier { get; private set; }

        public string PartNumber { get; private set; }

        public string OrderCode { get; private set; }

        public string ProductGroup { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Tab-separated "KEY:value" fields, as the command line's product list reads them.
        /// </summary>
        public override string ToString()
        {
            return "ID:" + Guid + "\tPARTNUMBER:" + PartNumber + "\tORDERCODE:" + OrderCode + "\tPRODUCTGROUP:" + ProductGroup + "\tDESCRIPTION:" + Description;
        }
    }
}
