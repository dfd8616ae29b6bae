/*
 * Holds the fieldbus settings used by a Parameter: a startup-parameter flag, a bit offset and
 * whether bytes need swapping.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class FieldbusSettings
    {
        #region Constructors and Destructors

        /// <summary>
        /// byteSwapNeeded and isStartupParameter are adjacent bools, so swapping them compiles
        /// silently.
        /// </summary>
        public FieldbusSettings(ushort bitOffset, bool byteSwapNeeded, bool isStartupParameter)
        {
            IsStartupParameter = isStartupParameter;
            BitOffset = bitOffset;
            ByteSwapNeeded = byteSwapNeeded;
        }

        #endregion

        #region Public Properties

        public bool IsStartupParameter { get; }
        public ushort BitOffset { get; }
        public bool ByteSwapNeeded { get; }

        #endregion
    }
}
