/*
 * Flattens a container tree into a list for serialization: the container itself, then one zip
 * entry holding its nested containers, then a meta file if it has meta info. The recursion runs
 * before compression, so each child's own zip and meta file end up inside its parent's zip. For
 * example, with extensions "zip" and "meta", container A with child B that has meta info yields A
 * and A.zip, and A.zip holds B and B.meta.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.ZipContainerHandler;
using Zallevia.Commissioning.DataModel.DataSerialization.MetaFile.Interfaces;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    public static class DataModelSerializationHelper
    {
        public static IEnumerable<DataContainer> FlattenDataContainers(IZipContainerHandler zipContainerHandler,
            IMetaFileSerializer metaFileSerializer, DataContainer dataContainer, string subFileZipExtension,
            string metaFileExtension)
        {
            var containerList = new List<DataContainer>()
            {
                dataContainer
            };

            // A null AdditionalDataContainers leaves this null, so no zip is added.
            var additionalContainers = dataContainer.AdditionalDataContainers?
                .SelectMany(x => FlattenDataContainers(zipContainerHandler, metaFileSerializer, x, subFileZipExtension,
                    metaFileExtension))
                .ToList();

            if (additionalContainers != null && additionalContainers.Any())
            {
                // Entries are keyed by Name, so ToDictionary throws if two flattened entries share
                // a name.
                var additionalZipContent = zipContainerHandler.ZipDeflateCompress(
                    additionalContainers.ToDictionary(x => x.Name, x => x.GetContent()));
                containerList.Add(new DataContainerBuffer(dataContainer.Name + "." + subFileZipExtension,
                    additionalZipContent, null));
            }

            var newMetaFile =
                CreateMetaFile(metaFileSerializer, dataContainer, metaFileExtension);

            if (newMetaFile != null)
            {
                containerList.Add(newMetaFile);
            }

            return containerList;
        }

        /// <summary>
        /// Returns null when MetaInfo is null, which the caller skips.
        /// </summary>
        private static DataContainer CreateMetaFile(IMetaFileSerializer metaFileSerializer,
            DataContainer dataContainer, string extension)
        {
            if (dataContainer.MetaInfo != null)
            {
                return new DataContainerBuffer(dataContainer.Name + "." + extension,
                    metaFileSerializer.CreateMetaDataFile(dataContainer.MetaInfo), null);
            }

            return null;
        }
    }
}
