/*
 * Points to one instance of one parameter by its ParameterId and an instance number.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ParameterReference
    {
        #region Constructors and Destructors

        /// <summary>
        /// ParameterId is uint, matching Parameter.ParameterId. Nothing checks that the referenced
        /// parameter or instance exists.
        /// </summary>
        public ParameterReference(uint parameterId, ushort parameterInstance)
        {
            ParameterId = parameterId;
            ParameterInstance = parameterInstance;
        }

        #endregion

        #region Public Properties

        public uint ParameterId { get; }
        public ushort ParameterInstance { get; }

        #endregion
    }
}
