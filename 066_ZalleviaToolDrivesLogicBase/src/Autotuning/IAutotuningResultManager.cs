/*
 * Manager contract that exposes the autotuning result it holds through a single read-only
 * property.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Communication;

namespace Zallevia.Tool.Drives.LogicBase.Autotuning
{
    public interface IAutotuningResultManager : IManager
    {
        #region Properties

        IAutotuningResult AutotuningResult { get; }

        #endregion Properties
    }
}
