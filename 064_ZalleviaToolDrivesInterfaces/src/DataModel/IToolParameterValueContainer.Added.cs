// Written for this build from its implementation (GenericToolParameterValueContainer<TType>, 062): the typed tool
// parameter value container.
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    public interface IToolParameterValueContainer<TType> : IToolParameterValueContainer, IParameterValueBase<TType>
    {
    }
}
