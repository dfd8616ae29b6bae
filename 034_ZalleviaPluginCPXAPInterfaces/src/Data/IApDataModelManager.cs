using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Exposes the <see cref="IApDeviceDataModel">AP component data models</see> representing the devices the project contains. Provides methods to
    /// add and remove <see cref="IApDeviceDataModel">data models</see>.
    /// </summary>
    public interface IApDataModelManager : IDataModelManager, INeedMessenger
    {
        /// <summary>
        /// Gets the <see cref="IApDeviceDataModel">ComponentDataModels</see> of all connected components
        /// </summary>
        IReadOnlyDictionary<int, IApDeviceDataModel> DeviceDataModels { get; }

        /// <summary>
        /// Adds a <see cref="IApDeviceDataModel"/> at the specified index.
        /// </summary>
        /// <param name="initialOrderCode">The initial order code used for the data model.</param>
        /// <param name="deviceDescription">The associated <see cref="IApDeviceDescription"/>.</param>
        /// <param name="index">The target index. Negative values indicate appending to the end of the application.</param>
        /// <param name="force">
        /// Indicates if occurring exceptions should be ignored.
        /// Sometimes this is really usefull (e.g. if called by <see cref="IDataModelManager.GetDataModelFromDataModelInfo"/>).
        /// </param>
        /// <returns>The created data model.</returns>
        IApDeviceDataModel AddDeviceDataModel(string initialOrderCode, IApDeviceDescription deviceDescription, int? index = null, bool force = false);

        /// <summary>
        /// Gets the data model with the specified id.
        /// </summary>
        /// <param name="dataModelId">The id of the data model to retrieve.</param>
        /// <returns>If found, the data model with for the specified id, otherwise the exception <see cref="InvalidOperationException"/> is thrown.</returns>
        IApDeviceDataModel GetDeviceDataModel(int dataModelId);
    }
}
