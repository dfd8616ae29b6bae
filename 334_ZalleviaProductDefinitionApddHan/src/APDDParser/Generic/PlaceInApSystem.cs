/*
 * Stores a place-in-AP-system value together with the id of its enum data type.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class PlaceInApSystem
    {
        #region Constructors and Destructors

        /// <summary>
        /// Both arguments are ints in alphabetical order, with enumDataType first. Passing the
        /// value first still compiles and swaps the two.
        /// </summary>
        public PlaceInApSystem(int enumDataType, int placeInApSystemValue)
        {
            PlaceInApSystemValue = placeInApSystemValue;
            EnumDataType = enumDataType;
        }

        #endregion

        #region Public Properties

        public int PlaceInApSystemValue { get; }
        public int EnumDataType { get; }

        #endregion
    }
}
