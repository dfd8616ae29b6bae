/*
 * Records whether cross communication is supported, together with a maximum connection count.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class CrossCommunication
    {
        #region Constructors and Destructors

        /// <summary>
        /// The two values are independent. Nothing ties MaximumConnections to Supported, so a count
        /// can be set while Supported is false.
        /// </summary>
        public CrossCommunication(int maximumConnections, bool supported)
        {
            Supported = supported;
            MaximumConnections = maximumConnections;
        }

        #endregion

        #region Public Properties

        public bool Supported { get; }
        public int MaximumConnections { get; }

        #endregion
    }
}
