/*
 * Manager contract that exposes its ReInitHandler instance through a read-only property.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase.ReInitHandler
{
    public interface IReInitManager : IManager
    {
        #region Properties

        ReInitHandler ReInitHandler { get; }

        #endregion Properties
    }
}
