/*
 * Exposes the base data model manager's models as AP device data models and creates new ones from
 * an order code and a device description. New models are registered with the base manager first
 * and only then given their product description container, so the returned model is already stored
 * when its description is set.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel;

namespace Zallevia.Plugin.CPX_AP.Data
{
    public class ApDataModelManager : DataModelManager, IApDataModelManager
    {
        /// <summary>
        /// Creates a instance of <see cref="ApDataModelManager"/>.
        /// </summary>
        /// <param name="dataModelOrderCriteria">The active order criteria.</param>
        public ApDataModelManager(
            DataModelOrderCriteria dataModelOrderCriteria) : base(dataModelOrderCriteria)
        {
        }

        /// <summary>
        /// Builds a new dictionary on every read by casting each stored model, so later changes to
        /// the manager are not reflected in a dictionary already obtained.
        /// </summary>
        public IReadOnlyDictionary<int, IApDeviceDataModel> DeviceDataModels => DataModels.ToDictionary(x => x.Key, x => (IApDeviceDataModel)x.Value);

        public IApDeviceDataModel GetDeviceDataModel(int dataModelId)
        {
            return (IApDeviceDataModel)GetDataModel(dataModelId);
        }


        public IApDeviceDataModel AddDeviceDataModel(string initialOrderCode, IApDeviceDescription deviceDescription, int? index = null, bool force = false)
        {
            var model = new ApDeviceDataModel();

            // Index and force pass unchanged to the base manager; if the container step below
            // throws, the model stays registered.
            AddDataModel(model, index, force);
            // The description source is stored as its string form, and the file name and raw data
            // travel together in one buffer.
            model.SetProductDescriptionDataContainer(initialOrderCode, deviceDescription.Source.ToString(),
                new DataContainerBuffer(deviceDescription.FileName, deviceDescription.RawData));
            return model;
        }
    }
}
