/*
 * Holds the descriptive data of one device variant. Four text references cover the product name,
 * product text, name and description. Plain strings hold the product id, symbol, icon and the
 * hardware and firmware revisions. The text-reference setters reject null with
 * ArgumentNullException, while the string setters accept any value. No constructor assigns the
 * fields, so every property returns null on a fresh instance until it is set.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DeviceVariantT
    {
        #region Members

        /// <summary>
        /// These four TextRefT fields are only written through their null-rejecting setters, but
        /// they are still null before the first assignment.
        /// </summary>
        private TextRefT description;
        /// <summary>
        /// The string fields are stored without any check, so null or empty values pass through.
        /// </summary>
        private string deviceIcon;
        private string deviceSymbol;
        private string firmwareRevision;
        private string hardwareRevision;
        private TextRefT name;
        private TextRefT productName;
        private TextRefT productText;
        private string productId;

        #endregion // Members
        #region Properties

        /// <remarks />
        public TextRefT ProductName
        {
            get
            {
                return this.productName;
            }

            // Refusing null here does not stop the getter returning null on an instance whose
            // ProductName was never set.
            set
            {
                if (value == null)
                {
                    // The exception carries the property name, because a setter has no named
                    // parameter other than value.
                    throw new System.ArgumentNullException("ProductName");
                }

                this.productName = value;
            }
        }

        /// <remarks />
        public TextRefT ProductText
        {
            get
            {
                return this.productText;
            }

            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("ProductText");
                }

                this.productText = value;
            }
        }

        /// <remarks />
        public TextRefT Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // Same rule as the other text references: assigning null throws and leaves the
                // previous name unchanged.
                if (value == null)
                {
                    throw new System.ArgumentNullException("Name");
                }

                this.name = value;
            }
        }

        /// <remarks />
        public TextRefT Description
        {
            get
            {
                return this.description;
            }
            set
            {
                // The check runs before assignment, so a failed set keeps the old description.
                if (value == null)
                {
                    throw new System.ArgumentNullException("Description");
                }

                this.description = value;
            }
        }

        /// <remarks />
        public string ProductId
        {
            get
            {
                return productId;
            }

            // No validation: any string, including null, becomes the product id.
            set
            {
                productId = value;
            }
        }

        /// <remarks />
        public string DeviceSymbol
        {
            get
            {
                return deviceSymbol;
            }

            set
            {
                deviceSymbol = value;
            }
        }

        /// <remarks />
        public string DeviceIcon
        {
            get
            {
                return deviceIcon;
            }

            set
            {
                deviceIcon = value;
            }
        }

        /// <remarks />
        public string HardwareRevision
        {
            get
            {
                return hardwareRevision;
            }

            // Revisions are kept as free text; nothing parses or compares them as version numbers.
            set
            {
                hardwareRevision = value;
            }
        }

        /// <remarks />
        public string FirmwareRevision
        {
            get
            {
                return firmwareRevision;
            }

            set
            {
                firmwareRevision = value;
            }
        }

        #endregion // Properties
    }
}
