/*
 * Message argument that pairs a loaded device data model with an integer index; both are set once
 * in the constructor and are read-only afterwards.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs
{
    public class SavedDeviceDataModelsLoadedArgs
    {
        public SavedDeviceDataModelsLoadedArgs(IApDeviceDataModel dataModel, int index)
        {
            DataModel = dataModel;
            Index = index;
        }

        public IApDeviceDataModel DataModel { get; }
        public int Index { get; }
    }
}
