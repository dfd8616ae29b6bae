using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories
{
    /// <summary>
    /// Responsible for constructing a <see cref="FunctionalDescriptionDefinitionAttribute"/> from a
    /// <see cref="ParameterInstanceTypeHelper.Type"/> and instance count.
    /// </summary>
    internal static class ParameterFunctionalDescriptionDefinitionAttributeFactory
    {
        /// <summary>
        /// Create a new instance of type <c>FunctionalDescriptionDefinitionAttribute</c>.
        /// </summary>
        /// <param name="type">
        /// Instance type.
        /// </param>
        /// <param name="index">
        /// Index /count of instance.
        /// </param>
        /// <returns>
        /// The new instance.
        /// </returns>
        internal static FunctionalDescriptionDefinitionAttribute Create(ParameterInstanceTypeHelper.Type type, uint index)
        {
            switch (type)
            {
                case ParameterInstanceTypeHelper.Type.Phy:
                    return new FunctionalDescriptionDefinitionAttribute((uint)type, type, index % 3);
                case ParameterInstanceTypeHelper.Type.Cyc:
                case ParameterInstanceTypeHelper.Type.NAppl:
                    return new FunctionalDescriptionDefinitionAttribute((uint)type, type, index % 2);
                case ParameterInstanceTypeHelper.Type.InputLogicConfiguration:
                    return new FunctionalDescriptionDefinitionAttribute((uint)type, type, index % 6);
                case ParameterInstanceTypeHelper.Type.Unknown:
                    return null;
                default:
                    return new FunctionalDescriptionDefinitionAttribute((uint)type, type, index);
            }
        }
    }
}
