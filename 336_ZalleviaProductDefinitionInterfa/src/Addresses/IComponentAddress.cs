using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    /// <summary>
    /// Represents the address of a physical quantity, data type or component.
    /// <see cref="PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalQuantityDefinition.ComponentAddress"/>
    /// <see cref="PropertyDefinitions.ParameterDefinition.IParameterDefinition.ComponentAddress"/>
    /// <see cref="PropertyDefinitions.ChannelDefinition.IChannelDefinition.ComponentAddress"/>
    /// <see cref="PropertyDefinitions.MethodDefinition.IMethodDefinition.ComponentAddress"/>
    /// <see cref="PropertyDefinitions.DynamicParameterCreatorDefinition.IDynamicParameterCreatorDefinition.ComponentAddress"/>
    /// </summary>
    public interface IComponentAddress : IAddress
    {
        /// <summary>
        /// Returns the path of the component.
        /// </summary>
        LocalizedString GetPath();
    }
}
