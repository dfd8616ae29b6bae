/*
 * Routes online-file operations to versioned serializers. The list built in the constructor holds
 * only the V1_0 serializer, and that serializer also handles every write. Reading tries each
 * serializer in list order with IsSavedDataCompatible, and the first one that accepts the bytes
 * loads them. Applying accepts only data of the V1_0 type. Supporting another version means adding
 * it to the list and extending the type check in ApplyData.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.V1_0;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile
{
    public class OnlineFilesSerializer : IOnlineFileSerializer
    {
        /// <summary>
        /// Sets the order in which LoadData and IsSavedDataCompatible try serializers; an earlier
        /// entry wins when more than one accepts the same bytes.
        /// </summary>
        private readonly List<IOnlineFileSerializer> _serializers;

        public OnlineFilesSerializer(IMessenger messenger, string pluginType, string pluginVersion)
        {
            CurrentSerializer = new OnlineFileSerializerV1_0(messenger, pluginType, pluginVersion);
            _serializers = new List<IOnlineFileSerializer> { CurrentSerializer };
        }

        private IOnlineFileSerializer CurrentSerializer { get; }

        /// <inheritdoc />
        public byte[] CreateData(IDataModel dataModel)
        {
            return CurrentSerializer.CreateData(dataModel);
        }

        /// <inheritdoc />
        public IOnlineFileData LoadData(byte[] savedDataBytes)
        {
            foreach (IOnlineFileSerializer serializer in _serializers)
            {
                if (!serializer.IsSavedDataCompatible(savedDataBytes))
                {
                    continue;
                }

                return serializer.LoadData(savedDataBytes);
            }

            // Reached when no serializer accepts the bytes, which includes null bytes for the V1_0
            // serializer.
            return null;
        }

        /// <inheritdoc />
        public bool ApplyData(IOnlineFileData savedData, IDataModel dataModel, out IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            if (savedData is OnlineFileDataV1_0 savedOnlineData)
            {
                return CurrentSerializer.ApplyData(savedOnlineData, dataModel, out failedToLoadParameterAddresses);
            }

            // Data of any other type, including null, ends here with a null failure list, whereas
            // the V1_0 serializer's own early returns leave an empty list.
            failedToLoadParameterAddresses = null;
            return false;
        }

        /// <inheritdoc />
        public bool IsSavedDataCompatible(byte[] savedDataBytes)
        {
            foreach (IOnlineFileSerializer serializer in _serializers)
            {
                if (!serializer.IsSavedDataCompatible(savedDataBytes))
                {
                    continue;
                }

                return true;
            }

            return false;
        }
    }
}
