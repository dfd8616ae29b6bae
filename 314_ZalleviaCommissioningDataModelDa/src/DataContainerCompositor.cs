/*
 * Wraps an existing DataContainer so it can carry a different name, meta info or set of additional
 * containers while its content still comes from the wrapped container. Each constructor hands the
 * chosen name, meta info and additional containers to the base and stores the wrapped container,
 * to which CreateStream and GetContent forward.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    public class DataContainerCompositor : DataContainer
    {
        private readonly DataContainer _dataContainer;

        /// <summary>
        /// Only the name and meta info change; the wrapped container's additional containers are
        /// kept.
        /// </summary>
        public DataContainerCompositor(DataContainer dataContainer,
            IReadOnlyDictionary<string, string> metaInfo, string newName)
            : base(newName, metaInfo, dataContainer.AdditionalDataContainers)
        {
            _dataContainer = dataContainer;
        }

        /// <summary>
        /// Only the name changes.
        /// </summary>
        public DataContainerCompositor(DataContainer dataContainer, string newName)
            : base(newName, dataContainer.MetaInfo, dataContainer.AdditionalDataContainers)
        {
            _dataContainer = dataContainer;
        }

        /// <summary>
        /// Keeps the wrapped name; calling with no extra containers passes an empty array.
        /// </summary>
        public DataContainerCompositor(DataContainer dataContainer,
            IReadOnlyDictionary<string, string> metaInfo,
            params DataContainer[] additionalDataContainers)
            : base(dataContainer.Name, metaInfo, additionalDataContainers)
        {
            _dataContainer = dataContainer;
        }

        public override Stream CreateStream()
        {
            return _dataContainer.CreateStream();
        }

        public override byte[] GetContent()
        {
            return _dataContainer.GetContent();
        }
    }
}
