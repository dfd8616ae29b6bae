/*
 * Wraps the device features, of which only the oscilloscope is represented.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class DeviceFeatures
    {
        #region Constructors and Destructors

        /// <summary>
        /// The Oscilloscope argument is stored unchecked and may be null.
        /// </summary>
        public DeviceFeatures(Oscilloscope oscilloscope)
        {
            Oscilloscope = oscilloscope;
        }

        #endregion

        #region Public Properties

        public Oscilloscope Oscilloscope { get; }

        #endregion
    }
}
