// The typed tool parameter value container (GenericToolParameterValueContainer<TType>, 062, implements it).
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    public interface IToolParameterValueContainer<TType> : IToolParameterValueContainer, IParameterValueBase<TType>
    {
    }
}
