namespace Zallevia.ComponentData
{
    using System;
    using System.Collections.Generic;
    using Contract;

    /// <summary>
    /// Represents the base class for any engineering object that can be im- and exported into/from data object.
    /// </summary>
    public abstract class ImportExportItem<TData> : ItemBase, IImportData<TData>, IExportData<TData>
        where TData : ItemData
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportExportItem"/> class.
        /// </summary>
        protected ImportExportItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportExportItem"/> class.
        /// </summary>
        /// <param name="id">The <see cref="Guid"/> of this object.</param>
        protected ImportExportItem(Guid id)
            : base(id)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a data object with the contents of this engineering object.
        /// </summary>
        /// <returns>The data object that contains the values of this engineering object.</returns>
        public TData ExportData()
        {
            return ExportData(new Dictionary<object, object>());
        }
        public TData ExportData(Dictionary<object, object> exportCache)
        {
            object instance;
            // The cache maps each object to its data, so an object reached twice in a graph
            // exports to one shared data instance.
            if (exportCache.TryGetValue(this, out instance))
            {
                return (TData) instance;
            }

            var data = CreateData();
            // The data is cached before the subclass fills it, so a cycle back to this object
            // returns the same data instead of recursing forever.
            exportCache.Add(this, data);

            data.ParameterSet = ParameterSet.ExportData();
            ExportDataImpl(data, exportCache);

            return data;
        }

        /// <summary>
        /// Updates this engineering object with the values of the passed data object.
        /// </summary>
        /// <param name="data">The data object that contains the values for this engineering object.</param>
        public void ImportData(TData data)
        {
            ImportData(data, new Dictionary<object, object>(), null);
        }

        public void ImportData(TData data, Func<ItemData, Guid> idOverrideFunc)
        {
            ImportData(data, new Dictionary<object, object>(), idOverrideFunc);
        }

        public void ImportData(TData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            object instance;

            // Null data is ignored, and data already imported into this same object is skipped,
            // which breaks cycles.
            if (data == null || (importCache != null && importCache.TryGetValue(data, out instance) && 
                                                                  ReferenceEquals(instance, this)))
            {
                return;
            }

            ImportDataImpl(data, importCache, idOverrideFunc);

            if (importCache != null)
            {
                // Recorded after a successful import only; if ImportDataImpl throws, the data is
                // not marked as done.
                importCache[data] = this;
            }
        }

        #endregion

        #region Methods
        protected virtual void ImportDataImpl(TData data, Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc)
        {
            // The override takes precedence over CanUpdateId; without either, the data's id is
            // used, or a new guid if it has none.
            if (idOverrideFunc != null)
            {
                Id = idOverrideFunc(data);
            }
            else if (CanUpdateId)
            {
                Id = data.Id ?? Guid.NewGuid();
            }

            ParameterSet.ImportData(data.ParameterSet);
        }
        protected virtual bool CanUpdateId => true;

        /// <summary>
        /// When overridden, updates the specific part of the data object with the values of this engineering object.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <param name="exportCache">The export cache.</param>
        protected abstract void ExportDataImpl(TData data, Dictionary<object, object> exportCache);

        /// <summary>
        /// When overridden, creates an empty, appropriate data object.
        /// </summary>
        /// <returns>The data object.</returns>
        protected abstract TData CreateData();
        #endregion
    }
}
