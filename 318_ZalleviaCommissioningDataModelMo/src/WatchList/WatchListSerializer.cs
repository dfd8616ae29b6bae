/*
 * Chooses between the V1 and V2 watch-list formats. Writing goes to the format the caller names,
 * V2 by default. Reading asks each format in turn whether it supports the bytes and lets the first
 * match do the work. One instance of each concrete serializer is created and used by both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV1;
using Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV2;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList
{
    public class WatchListSerializer : IWatchListSerializer
    {
        private readonly WatchListSerializerV1 _watchListSerializerV1;
        private readonly WatchListSerializerV2 _watchListSerializerV2;
        private readonly IEnumerable<IConcreteWatchListSerializer> _watchListSerializers;

        public WatchListSerializer()
        {
            _watchListSerializerV1 = new WatchListSerializerV1();
            _watchListSerializerV2 = new WatchListSerializerV2();
            // The order sets precedence in Deserialize and Supports. V2, whose check needs a
            // matching Version field, is asked before V1, which accepts any JSON that reads as its
            // list.
            _watchListSerializers = new List<IConcreteWatchListSerializer> {_watchListSerializerV2, _watchListSerializerV1};
        }

        public byte[] Serialize(IDataModelManager dataModelManager, IWatchListManager watchListManager, WatchListFileVersion watchListFileVersion = WatchListFileVersion.V2)
        {
            switch (watchListFileVersion)
            {
                case WatchListFileVersion.V1:
                    return _watchListSerializerV1.Serialize(dataModelManager, watchListManager);
                case WatchListFileVersion.V2:
                    return _watchListSerializerV2.Serialize(dataModelManager, watchListManager);
            }

            // Reached only for enum values with no case here, such as an integer cast to
            // WatchListFileVersion that matches neither V1 nor V2.
            throw new ArgumentOutOfRangeException(nameof(watchListFileVersion), watchListFileVersion, null);
        }

        public bool Deserialize(IDataModelManager dataModelManager, IWatchListManager watchListManager, byte[] serializedDataBytes)
        {
            foreach (var watchListSerializer in _watchListSerializers)
            {
                if (watchListSerializer.Supports(serializedDataBytes))
                {
                    return watchListSerializer.Deserialize(dataModelManager, watchListManager, serializedDataBytes);
                }
            }

            // No format recognised the bytes; this includes null input, which both Supports
            // methods reject.
            return false;
        }

        public bool Supports(byte[] serializedDataBytes) => _watchListSerializers.Any(x => x.Supports(serializedDataBytes));
    }
}
