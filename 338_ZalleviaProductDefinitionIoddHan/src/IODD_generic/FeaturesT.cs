/*
 * Lists a device's feature settings: two flags, a supported access locks object and a list of
 * 16-bit profile characteristic values.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class FeaturesT
    {
        private bool blockParameterField;
        private bool dataStorageField;
        private System.Collections.Generic.List<ushort> profileCharacteristicField;
        private SupportedAccessLocksT supportedAccessLocksField;
        /// <summary>
        /// Creates the access locks object through its setter, which has no null check, and an
        /// empty characteristic list. Both flags start false.
        /// </summary>
        public FeaturesT()
        {
            this.SupportedAccessLocks = new SupportedAccessLocksT();
            this.profileCharacteristicField = new List<ushort>();
        }

        public SupportedAccessLocksT SupportedAccessLocks
        {
            get
            {
                return supportedAccessLocksField;
            }
            set
            {
                // Accepts null, which replaces the instance the constructor made.
                supportedAccessLocksField = value;
            }
        }

        public bool BlockParameter
        {
            get
            {
                return blockParameterField;
            }
            set
            {
                blockParameterField = value;
            }
        }

        public bool DataStorage
        {
            get
            {
                return dataStorageField;
            }
            set
            {
                dataStorageField = value;
            }
        }

        /// <summary>
        /// Each entry is an unsigned 16-bit value from 0 to 65535. The list may hold duplicates and
        /// has no ordering rule.
        /// </summary>
        public System.Collections.Generic.List<ushort> ProfileCharacteristic
        {
            get
            {
                return profileCharacteristicField;
            }
            set
            {
                profileCharacteristicField = value;
            }
        }
    }
}
