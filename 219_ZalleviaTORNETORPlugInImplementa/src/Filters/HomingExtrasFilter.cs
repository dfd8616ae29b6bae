using Zallevia.Common;
using Zallevia.EditorSDK; 
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
	/// <summary>
	/// Erlaubt für das Combobox Homing Extras nur 
	/// Normal wenn Destination Axis Reference Switch ist. Ansonsten nur Search Abort.
	/// Nur SearchEnd wenn Destination = ReferenceSwitch und der Nullpuls nicht enabledt ist.
	/// </summary>
	public class HomingExtrasFilter : ComboBoxFilter
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public HomingExtrasFilter()
		{
			this.AddVariableDependency(Constants.Params.CmmpAs.Axis.Homing.Method.Destination.Fullname);
			this.AddVariableDependency(Constants.Params.CmmpAs.Axis.Homing.Method.ZeroPulse.Fullname);
		}
		#region Methoden
		/// <summary>
		/// Nur die entsprechenden Items anzeigen.
		/// </summary>
		/// <param name="enumEntry"></param>
		/// <returns></returns>
		public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
		{	
			bool zeroPulse = ( bool ) Constants.Params.CmmpAs.Axis.Homing.Method.ZeroPulse.GetValue ( ServiceProvider );
			Constants.Enums.AxisHomingDestination destination = (Constants.Enums.AxisHomingDestination) 
				Constants.Params.CmmpAs.Axis.Homing.Method.Destination.GetValue ( ServiceProvider );
			switch ( ( Constants.Enums.AxisHomingExtras ) enumEntry.Value )
			{
				case Constants.Enums.AxisHomingExtras.Normal :
					if ( destination == Constants.Enums.AxisHomingDestination.ReferenceSwitch ) 
					{
						return true;
					}
					else 
					{
						return false;
					}
				case Constants.Enums.AxisHomingExtras.SearchEnd :
					if ( destination == Constants.Enums.AxisHomingDestination.ReferenceSwitch &&
						! zeroPulse ) 
					{
						return true;
					}
					else 
					{
						return false;
					}
				default :
					return true;
			}
		}
		#endregion
	}
}
