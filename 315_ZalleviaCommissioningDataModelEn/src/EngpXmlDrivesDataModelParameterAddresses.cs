/*
 * Supplies fixed parameter addresses as static properties typed as IParameterAddress. Each getter
 * constructs an EngpXmlParameterAddress from four integers, and the property name spells those
 * same numbers joined by underscores. No state is shared and no call order applies.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    /// <summary>
    /// Each property has an expression body, so every read builds a new address object rather than
    /// returning one stored instance.
    /// </summary>
    internal static class EngpXmlDrivesDataModelParameterAddresses
    {


        /// <summary>
        /// Members from here pass 0 as the first argument, and only the second argument differs
        /// between them.
        /// </summary>
        public static IParameterAddress P0_960_0_0 => new EngpXmlParameterAddress(0, 960, 0, 0);

        public static IParameterAddress P0_961_0_0 => new EngpXmlParameterAddress(0, 961, 0, 0);

        public static IParameterAddress P0_962_0_0 => new EngpXmlParameterAddress(0, 962, 0, 0);

        public static IParameterAddress P0_963_0_0 => new EngpXmlParameterAddress(0, 963, 0, 0);

        public static IParameterAddress P0_964_0_0 => new EngpXmlParameterAddress(0, 964, 0, 0);

        public static IParameterAddress P0_965_0_0 => new EngpXmlParameterAddress(0, 965, 0, 0);

        public static IParameterAddress P0_966_0_0 => new EngpXmlParameterAddress(0, 966, 0, 0);

        public static IParameterAddress P0_9550_0_0 => new EngpXmlParameterAddress(0, 9550, 0, 0);

        public static IParameterAddress P0_9560_0_0 => new EngpXmlParameterAddress(0, 9560, 0, 0);

        public static IParameterAddress P0_9570_0_0 => new EngpXmlParameterAddress(0, 9570, 0, 0);

        public static IParameterAddress P0_9580_0_0 => new EngpXmlParameterAddress(0, 9580, 0, 0);

        public static IParameterAddress P0_9590_0_0 => new EngpXmlParameterAddress(0, 9590, 0, 0);

        public static IParameterAddress P0_100179_0_0 => new EngpXmlParameterAddress(0, 100179, 0, 0);



        /// <summary>
        /// From here the first argument is 1; for example, P1_1150_0_0 passes 1, 1150, 0 and 0.
        /// </summary>
        public static IParameterAddress P1_1150_0_0 => new EngpXmlParameterAddress(1, 1150, 0, 0);

        public static IParameterAddress P1_1194_0_0 => new EngpXmlParameterAddress(1, 1194, 0, 0);

        public static IParameterAddress P1_1195_0_0 => new EngpXmlParameterAddress(1, 1195, 0, 0);

        public static IParameterAddress P1_1242_0_0 => new EngpXmlParameterAddress(1, 1242, 0, 0);

        public static IParameterAddress P1_1243_0_0 => new EngpXmlParameterAddress(1, 1243, 0, 0);
    }
}
