using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface for SwitchingConditionInformation.
    /// </summary>
    public interface ISwitchingConditionInformationProvider
    {
        /// <summary>
        /// Gets the SwitchingConditionInformation for the given camSet
        /// </summary>
        /// <param name="camSet">The camSet</param>
        SwitchingConditionInformation GetSwitchingConditionInformationFor(ICamSet camSet);

        /// <summary>
        /// Gets the interpretation of a parameter
        /// </summary>
        /// <param name="parameterAddress">The parameterAddress of the parameter</param>
        /// <returns>The interpretation of the parameter</returns>
        ParameterInterpretation GetParameterInterpretation(IParameterAddress parameterAddress);
    }
}
