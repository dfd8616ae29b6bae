/*
 * Wraps the ULoad oscilloscope graph settings, which are its only content.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Oscilloscope
    {
        #region Constructors and Destructors

        /// <summary>
        /// The graph object is stored as given and may be null.
        /// </summary>
        public Oscilloscope(ULoadOscilloscopeGraph uLoadOscilloscopeGraph)
        {
            ULoadOscilloscopeGraph = uLoadOscilloscopeGraph;
        }

        #endregion

        #region Public Properties

        public ULoadOscilloscopeGraph ULoadOscilloscopeGraph { get; }

        #endregion
    }
}
