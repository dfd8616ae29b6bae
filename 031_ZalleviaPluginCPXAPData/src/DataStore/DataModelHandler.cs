/*
 * Keeps the data model manager's list in step with the device configuration. The constructor
 * subscribes to the device manager's ConfigurationChanged event. Removals are forwarded by their
 * old index, and moves are forwarded with the moved device's data model and its new index. Every
 * other collection action is ignored.
 */
using System.Collections.Specialized;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore;

public class DataModelHandler
{
    private readonly ILazyRequest<IApDataModelManager> _dataModelManager;
    public DataModelHandler(ILazyRequest<IApDataModelManager> dataModelManager, ILazyRequest<IDeviceManager> deviceManager)
    {
        _dataModelManager = dataModelManager;
        // deviceManager.Value is read here at construction, whereas _dataModelManager.Value is
        // read only inside the event handler.
        deviceManager.Value.ConfigurationChanged += DeviceManagerConfigurationChanged;
    }

    private void DeviceManagerConfigurationChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Remove:
                // The device's old position is used directly as the data model index, so this
                // relies on both lists sharing one order.
                _dataModelManager.Value.RemoveDataModel(e.OldStartingIndex);
                break;
            case NotifyCollectionChangedAction.Move:
                // Only the first new item is used, so a move of several items shifts only that one
                // device's data model.
                _dataModelManager.Value.MoveDataModel((e.NewItems[0] as IApDevice).DeviceDataModel, e.NewStartingIndex, false);
                break;
        }
    }
}
