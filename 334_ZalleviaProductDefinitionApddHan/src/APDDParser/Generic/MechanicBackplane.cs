/*
 * Stores a mechanic backplane value together with the id of its enum data type.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class MechanicBackplane
    {
        #region Constructors and Destructors

        /// <summary>
        /// Both arguments are ints in alphabetical order, with enumDataType first. Passing the
        /// value first still compiles and swaps the two.
        /// </summary>
        public MechanicBackplane(int enumDataType, int mechanicBackplaneValue)
        {
            MechanicBackplaneValue = mechanicBackplaneValue;
            EnumDataType = enumDataType;
        }

        #endregion

        #region Public Properties

        public int MechanicBackplaneValue { get; }
        public int EnumDataType { get; }

        #endregion
    }
}
