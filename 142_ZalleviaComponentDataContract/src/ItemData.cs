/*
 * Root of the item data contracts, holding a nullable Id, storage type and version strings, and an
 * optional parameter set.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    public abstract class ItemData
    {
        protected ItemData()
        {
        }

        protected ItemData(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Copies the source id and exports its parameters only when the set has at least one
        /// entry, so a null or empty source set leaves ParameterSet null.
        /// </summary>
        protected ItemData(IItemBase source)
        {
            Id = source.Id;

            if (source.ParameterSet != null && source.ParameterSet.Count > 0)
            {
                ParameterSet = source.ParameterSet.ExportData();
            }
        }

        public Guid? Id { get; set; }
        public string StorageType { get; set; }
        public string StorageVersion { get; set; }

        public ParameterSetData ParameterSet { get; set; }
    }
}
