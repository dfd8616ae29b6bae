using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Parameter;
using System.Drawing.Design;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    /// <summary>
    /// TemperatureMonitoringTypeFilter is a combobox filter for the 
    /// parameter cmmpas8_temperatureMonitoringType
    /// </summary>
    public class TemperatureMonitoringTypeFilter : ComboBoxFilter
    {
		/// <summary>
		/// Registers the dependency on the temperature monitoring type.
		/// </summary>
		public TemperatureMonitoringTypeFilter()
            : base()
        {
            AddVariableDependency(Constants.Params.CmmpAs.Configuration.UserDefinedMotor.Parameters.TemperatureMonitoringType.Fullname);
        }

        /// <summary>
        /// Enables or disables enumEntries in the combobox.
        /// </summary>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry.Value == -1)//temp.sensor type parameter can not be predefined
                return false;
            return true;
        }

    } // class TemperatureMonitoringTypeFilter
}
