/*
 * Stores a providing-device value together with the id of its enum data type.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ProvidingDevice
    {
        #region Constructors and Destructors

        /// <summary>
        /// Both arguments are ints in alphabetical order, with enumDataType first. Passing the
        /// value first still compiles and swaps the two.
        /// </summary>
        public ProvidingDevice(int enumDataType, int providingDeviceValue)
        {
            ProvidingDeviceValue = providingDeviceValue;
            EnumDataType = enumDataType;
        }

        #endregion

        #region Public Properties

        public int ProvidingDeviceValue { get; }
        public int EnumDataType { get; }

        #endregion
    }
}
