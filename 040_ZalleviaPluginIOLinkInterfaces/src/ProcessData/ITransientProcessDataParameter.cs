using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;

namespace Zallevia.Plugin.IOLink.Interfaces.ProcessData
{
    /// <summary>
    /// A transient parameter for a process data item.
    /// </summary>
    public interface ITransientProcessDataParameter : IParameterValueBase, IHasAdditionalDefault, ICalculable, IParameterUnitOverride
    {
        /// <summary>
        /// Gets the bit offset.
        /// </summary>
        uint BitOffset { get; }

        /// <summary>
        /// Gets a value indicating whether is this parameter forcable.
        /// </summary>
        bool IsForcable { get; }

        /// <summary>
        /// Gets a value indicating whether this parameter is prepared, e.g. the value changed by the user or is a force.
        /// </summary>
        bool IsPrepared { get; }
    }
}
