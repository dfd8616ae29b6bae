using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CompatibilityFlags
{
    /// <summary>
    /// Public interface to CompatibilityFlagManager
    /// </summary>
    public interface ICompatibilityFlagManager : IManager, INeedMessenger, INeedInitialization, INeedDataModels, INeedOnlineState
    {
        /// <summary>
        /// Gets the compatibilty flags.
        /// </summary>
        IEnumerable<ICompatibilityFlagContainer> CompatibilityFlagContainers { get; }
    }
}
