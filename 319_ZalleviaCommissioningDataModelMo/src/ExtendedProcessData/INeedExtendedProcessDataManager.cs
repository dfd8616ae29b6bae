/*
 * Lets a consumer be handed a delegate that returns the extended process data manager.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    public interface INeedExtendedProcessDataManager
    {
        Func<IExtendedProcessDataManager> ExtendedProcessDataManager { get; set; }
    }
}
