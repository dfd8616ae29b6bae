using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface of the ActiveCamTableManager.
    /// </summary>
    public interface ICamTableManager : IManager, IParameterRelatedManager, INeedResolveNeedsMethod
    {
        /// <summary>
        /// Gets the CamTables.
        /// </summary>
        IEnumerable<ICamTable> CamTables { get;  }
    }
}
