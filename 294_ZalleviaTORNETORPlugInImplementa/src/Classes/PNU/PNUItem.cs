using System;
using Zallevia.EditorSDK;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.Common;
using System.Globalization;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Represents a PNU.
    /// </summary>
    public class PNUItem : IComparable
    {
        /// <summary>
        /// Used only for export lookups. SaveImportData always looks up axis 0.
        /// </summary>
        private int axisIndex;
        protected static readonly ILogger log = LoggerFactory.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName);
        private PNUImportData importData;
        private int index;
        private int pnu;

        /// <summary>
        /// Gets the PNU.
        /// </summary>
        /// <value>The PNU.</value>
        public int PNU
        {
            get
            {
                return this.pnu;
            }
        }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <value>The index.</value>
        public int Index
        {
            get
            {
                return this.index;
            }
        }

        /// <summary>
        /// Gets or sets the import data.
        /// </summary>
        /// <value>The import data.</value>
        public PNUImportData ImportData
        {
            get
            {
                return this.importData;
            }

            set
            {
                this.importData = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PNUItem"/> class.
        /// </summary>
        /// <param name="pnu">The pnu.o</param>
        /// <param name="index">The index.</param>
        public PNUItem(int pnu, int index)
            :this(pnu, index, 0, null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUItem"/> class.
        /// </summary>
        /// <param name="pnu">The pnu.</param>
        /// <param name="index">The index.</param>
        /// <param name="axisIndex">The axis index.</param>
        public PNUItem(int pnu, int index, int axisIndex)
            : this(pnu, index, axisIndex, null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUItem"/> class.
        /// </summary>
        /// <param name="pnu">The pnu.</param>
        /// <param name="index">The index.</param>
        /// <param name="importData">The import data.</param>
        public PNUItem(int pnu, int index, PNUImportData importData)
            : this(pnu, index, 0, importData)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUItem"/> class.
        /// </summary>
        /// <param name="pnu">The pnu.</param>
        /// <param name="index">The index.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="importData">The import data.</param>
        private PNUItem(int pnu, int index, int axisIndex, PNUImportData importData)
        {
            this.pnu = pnu;
            this.index = index;
            this.axisIndex = axisIndex;
            this.importData = importData;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: 
        /// -Less than zero: This instance is less than obj. 
        /// -Zero: This instance is equal to obj. 
        /// -Greater than zero: This instance is greater than obj.
        /// </returns>
        public int CompareTo(object obj)
        {
            // A non-PNUItem sorts after this item. CompareTo is symmetric only between PNUItems.
            if (!(obj is PNUItem))
                return 1;

            PNUItem item = obj as PNUItem;

            if (item.PNU < this.pnu)
                return 1;

            if (item.PNU > this.pnu)
                return -1;

            if (item.Index < this.index) 
                return 1;

            if (item.Index > this.index) 
                return -1;

            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            PNUItem item = obj as PNUItem;
            if (item == null)
                return false;

            // Equality uses PNU and index only. Axis index and import data are ignored, so
            // AddRange and Contains treat items that differ only in those as duplicates.
            return this.pnu == item.PNU && this.index == item.Index;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is built from the same "pnu:index" pair that Equals compares, so equal
            // items hash alike.
            string count = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", this.pnu, this.index);
            return count.GetHashCode();
        }

        /// <summary>
        /// Convert the PNU to a string.
        /// </summary>
        /// <returns>The PNU as a string.</returns>
        public string ToCSVString(IEditorServiceProvider serviceProvider, PNUExportConfiguration exportConfiguration)
        {
            PNUExportData exportData = PNUExportDataMapping.GetExportData(this, this.axisIndex, serviceProvider);
            if (exportData == null || exportData.IsNotExportable)
            {
                log.Info(string.Format("PNU {0}:{1} is not exportable.", this.PNU, this.Index));
                return string.Empty;
            }

            bool isDefaultValue = false;
            if (exportData.DefaultValueVar != null)
            {
                // When the flag variable is set, the parameter still holds its default value.
                isDefaultValue = exportData.DefaultValueVar.Value;
            }

            if ((exportData.IsReadOnlyParameter && exportConfiguration.IncludeReadOnlys == false) ||
                (exportData.IsDeveloperOnlyParameter && exportConfiguration.IncludeDeveloperOnlys == false) ||
                (exportData.IsStringParameter && exportConfiguration.IncludeStrings == false) ||
                (exportData.IsComment && exportConfiguration.IncludeComments == false) ||
                (isDefaultValue && exportConfiguration.IncludeDefaults == false))
            {
                return string.Empty;
            }

            string translationKey = exportData.TranslationKey;
            // With no explicit key, the key comes from the PNU and index.
            if (translationKey == null)
            {
                CMAXPNUObjectTranslationMapping translationMapping = new CMAXPNUObjectTranslationMapping(TranslationsAccessor.GetTranslations(serviceProvider));
                translationKey = translationMapping.GetTranslationKey(this.PNU, this.Index);
            }

            if (serviceProvider.TransTable.Contains(translationKey))
            {
                translationKey = serviceProvider.TransTable[translationKey].TranslatedMsg;
                // The translated text may hold {0}, which is filled with the index. Stray braces
                // in the text would make String.Format throw.
                translationKey = String.Format(CultureInfo.InvariantCulture, translationKey, this.index);
            }

            if (exportData.DeviceFactorName != null)
            {
                // Worked number: a stored value of 1.5 with a factor of 1000 is written as 1500,
                // formatted with invariant culture.
                double doubleValue = exportData.Variable.Value.DoubleValue;
                int factor = serviceProvider.GlobalVariables[exportData.DeviceFactorName].Value.IntValue;

                return String.Format(CultureInfo.InvariantCulture, @"{0}{4}{1}{4}{2}{4}{3}", translationKey, this.PNU, this.Index, doubleValue * factor, exportConfiguration.Separator);
            }
            else if (exportData.Variable.Value.IsBool)
            {
                // Booleans are written as their integer value, not as True or False.
                int intValue = exportData.Variable.Value.IntValue;

                return String.Format(CultureInfo.InvariantCulture, @"{0}{4}{1}{4}{2}{4}{3}", translationKey, this.PNU, this.Index, intValue, exportConfiguration.Separator);
            }
            else
            {
                string stringValue = exportData.Variable.Value.StringValue;

                return String.Format(CultureInfo.InvariantCulture, @"{0}{4}{1}{4}{2}{4}{3}", translationKey, this.PNU, this.Index, stringValue, exportConfiguration.Separator);
            }
        }

        /// <summary>
        /// Saves the import data.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <returns><code>true</code> if saving was successful, otherwise <code>false</code>.</returns>
        public bool SaveImportData(IEditorServiceProvider serviceProvider)
        {
            // Always looks up axis 0, whatever axis the item was exported from.
            PNUExportData dataMapping = PNUExportDataMapping.GetExportData(this, 0, serviceProvider);
            if (dataMapping == null)
            {
                log.Info(string.Format("PNU {0}:{1} is not importable.", this.PNU, this.Index));
                return false;
            }

            bool isDefaultValue = false;
            if (dataMapping.DefaultValueVar != null)
            {
                isDefaultValue = dataMapping.DefaultValueVar.Value;
            }

            // A parameter still at its default is not overwritten, but it still counts as saved.
            if (isDefaultValue == false)
            {
                if (dataMapping.DeviceFactorName != null)
                {
                    int factor = serviceProvider.GlobalVariables[dataMapping.DeviceFactorName].Value.IntValue;
                    double doubleValue = double.Parse(this.importData.Value, CultureInfo.InvariantCulture);
                    // This reverses the export scaling: 1500 with a factor of 1000 gives 1.5. A
                    // factor of 0 divides by zero, giving Infinity or NaN rather than throwing.
                    dataMapping.Variable.Value = doubleValue / factor;
                }
                else
                {
                    // The raw text is passed on as is, and converting it is left to the variable's
                    // own setter.
                    dataMapping.Variable.Value = importData.Value;
                }
            }

            return true;
        }
    }
}
