/*
 * Hides rotating-axis-mode combo box entries that don't fit the current master type. The
 * constructor registers the master type and the rotating-axis mode as dependencies.
 * EnumEntryVisible then reads the master type through the service provider for each entry it is
 * asked about.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
#region Using Directives

using System;
using Zallevia.Common;
using Zallevia.EditorSDK.Forms;

#endregion

public class CamRotatingModeFilter : ComboBoxFilter
{
	public CamRotatingModeFilter()
	{
		this.AddVariableDependency(Constants.Params.CamMotionPlanData.MasterSettings.Type.Fullname);
		this.AddVariableDependency(Constants.Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.Fullname);
	}

	public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
	{
		bool isVirtual = Constants.Params.CamMotionPlanData.MasterSettings.Type.GetValue(this.ServiceProvider) == Constants.Enums.MasterType.Virtual;
		// Inactive always shows. Shortest, PositionSet, Positive and Negative need a Virtual
		// master, and Active needs a non-virtual one, so those two groups never show together.
		switch((Constants.Enums.RotatingAxisMode)enumEntry.Value)
		{
			case Constants.Enums.RotatingAxisMode.Inactive:
				return true;
			case Constants.Enums.RotatingAxisMode.Shortest:
			case Constants.Enums.RotatingAxisMode.PositionSet:
			case Constants.Enums.RotatingAxisMode.Positive:
			case Constants.Enums.RotatingAxisMode.Negative:
				return isVirtual;
			case Constants.Enums.RotatingAxisMode.Active:
				return !isVirtual;
		}
		// Any enum value not listed above is hidden.
		return false;
	}
}
}
