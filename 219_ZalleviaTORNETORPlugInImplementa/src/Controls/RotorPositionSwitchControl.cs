/*
 * Points the inherited position switch controls at the parameters of one rotor position switch.
 * The index selects an entry of RotorPositionSwitches, and each control receives the full name of
 * its field: active, low, high and invert signal. The check box translation key is chosen per
 * index for 0 to 3; for any other index the switch sets no key, so the previous one stays.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Summary description for RotorPositionSwitchControl.
	/// </summary>
	public class RotorPositionSwitchControl : PositionSwitchControl
	{
		/// <summary>
		/// Binds the controls to the settings of the rotor position
		/// switch with the given index
		/// </summary>
		/// <param name="index"></param>
		protected override void SetDataSource(int index)
		{
			this.CheckBoxActiveCheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].Active.FullName;
			switch (index)
			{
				case 0:
					this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerRotorPositionSwitch1.ID;
					break;
				case 1:
					this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerRotorPositionSwitch2.ID;
					break;
				case 2:
					this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerRotorPositionSwitch3.ID;
					break;
				case 3:
					this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerRotorPositionSwitch4.ID;
					break;
			}
			this.TextBoxLowValueVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].Low.FullName;
			this.TextBoxHighValueVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].High.FullName;
			this.CheckBoxInvertSignalCheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].InvertSignal.FullName;
		}
	}
}
