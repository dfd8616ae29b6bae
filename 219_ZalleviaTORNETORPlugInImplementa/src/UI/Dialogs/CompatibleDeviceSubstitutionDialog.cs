/*
 * Shows a dialog that checks the current option slot and control interface parameters. It lists
 * the slot changes a compatible device substitution will make and the settings the user must
 * change by hand, and applies them when OK is clicked. OnShown computes a flag set once and stores
 * it in necessaryChanges. The message text, icon, label colour and dialog height are all derived
 * from that stored set, and ChangeParameters reuses it on OK. The Ext 3 slot choice and the
 * fieldbus compatibility mode flag live in dialog-local variables bound to their controls, and
 * they reach the parameters only in ChangeParameters.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;


using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs
{
	public partial class CompatibleDeviceSubstitutionDialog : CmmpAsDialog
	{
		#region Enums //====================================================

		/// <summary>
		/// Each member is a separate bit so several can be combined. For example, Profibus in slot
		/// 1 with SERCOS in slot 2 and a Sercos control interface gives EmptyOptionSlot1 |
		/// WarningChangeSercosManually = 2 | 8 = 10.
		/// </summary>
		[Flags]
		private enum NecessaryChanges
		{
			None								= 0,
			ExchangeOptionSlots					= 1,
			EmptyOptionSlot1					= 2,
			EmptyOptionSlot2					= 4,
			WarningChangeSercosManually			= 8,
			WarningChangeRs485Manually			= 16,
		}
		#endregion ========================================================

		#region Fields //===================================================

		/// <summary>
		/// Set in OnShown and read by GetMessageText, GetMessageIcon, ResizeDialog and
		/// ChangeParameters, so OnShown must run before any of these.
		/// </summary>
		private NecessaryChanges necessaryChanges;
		/// <summary>
		/// Unpersisted working value for the Ext 3 combo box. It starts at SwitchModule and is
		/// copied to OptionSlot3 only when OK is clicked.
		/// </summary>
		private CMMPASVarsT.TypeConfigurationOptionSlotSafetyT optionSlotExt3Var;
		/// <summary>
		/// Working value for the compatibility mode check box. It starts true and is written to
		/// CompatibilityModeEnabled only on OK.
		/// </summary>
		private BoolVar fieldbusCompatibilityModeEnabledVar;

		#endregion ========================================================

		/// <summary>
		/// Constructor.
		/// </summary>
		public CompatibleDeviceSubstitutionDialog(IEditorServiceProvider serviceProvider)
		{
			InitializeComponent();

			ServiceProvider = serviceProvider;
		}
		
		#region Setup //====================================================
		protected override void SetupHelp()
		{
			base.SetupHelp();

			HelpInfo.HelpFile = @"CompatibleDeviceSubstitutionDialog";

			comboBoxPanelOptionSlotExt3.HelpInfo.Bookmark = "OptionSlotExt3";
			checkBoxFieldbusCompatibilityModeEnabled.HelpInfo.Bookmark = @"FieldbusCompatibilityModeEnabled";
			
			buttonOk.HelpInfo.Bookmark = @"Ok";
			buttonCancel.HelpInfo.Bookmark = @"Cancel";
			buttonHelp.HelpInfo.Bookmark = @"Help";
		}
		
		protected override void SetupTranslations()
		{
			base.SetupTranslations();

			comboBoxPanelOptionSlotExt3.LabelTranslationKey			= @"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Text.OptionSlotExt3";
			labelFieldbusCompatibilityMode.TranslationKey			= @"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Text.CompatibilityModeFieldbus";
			checkBoxFieldbusCompatibilityModeEnabled.TranslationKey = @"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Text.Activated";

			buttonOk.TranslationKey		= @"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Text.Ok";
			buttonCancel.TranslationKey	= @"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Text.Cancel";
			buttonHelp.TranslationKey	= @"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Text.Help";
		}
		
		/// <summary>
		/// Both controls are bound to variables created here rather than to Params, so choosing
		/// Cancel leaves the device parameters unchanged.
		/// </summary>
		protected override void SetupDataBinding()
		{
			base.SetupDataBinding();
			
			optionSlotExt3Var = new CMMPASVarsT.TypeConfigurationOptionSlotSafetyT(@"OptionSlotExt3", ServiceProvider.VariantFactory);
			optionSlotExt3Var.Value = CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SwitchModule;
				
			// The filter is assigned before the value link is set.
			comboBoxPanelOptionSlotExt3.ComboBoxFilter = new CompatibleDeviceSubstitutionOptionSlotExt3Filter();
			comboBoxPanelOptionSlotExt3.ValueVarLink = optionSlotExt3Var;

			fieldbusCompatibilityModeEnabledVar = new BoolVar(@"fieldbusCompatibilityModeEnabled");
			fieldbusCompatibilityModeEnabledVar.Value = true;

			checkBoxFieldbusCompatibilityModeEnabled.CheckedVarLink = fieldbusCompatibilityModeEnabledVar;
		}
		#endregion ========================================================

		#region Event Handlers //===========================================

		protected override void OnShown(EventArgs e)
		{
			// The title is translated only when a service provider is present; otherwise the
			// designer text stays.
			if (ServiceProvider != null)
				Text = ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Title"].TranslatedMsg;

			base.OnShown(e);

			// Must run before the three calls below, which read the stored flags; GetMessageIcon
			// also sets the message colour.
			necessaryChanges = GetNecessaryChanges();

			labelMessage.Text = GetMessageText();
			iconbox.Icon = GetMessageIcon();
			
			ResizeDialog();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			ChangeParameters();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			ServiceProvider.Help.ShowHelp(this);
		}
		#endregion =========================================================

		#region Own Methods //==============================================
		/// <summary>
		/// With Profibus in slot 1, slot 2 decides the action: IOExtension or Empty swaps the
		/// slots; Profibus or EtherCAT empties slot 1; SERCOS depends on the control interface; any
		/// other slot 2 value adds nothing. If slot 1 is not Profibus, only SERCOS in slot 2 adds a
		/// flag. For example, Profibus/SERCOS with a non-Sercos interface gives ExchangeOptionSlots
		/// | EmptyOptionSlot2 = 5.
		/// </summary>
		private NecessaryChanges GetNecessaryChanges()
		{
			NecessaryChanges result = NecessaryChanges.None;

			CMMPASVarsT.ConfigurationOptionSlotEnum option1 = Params.CmmpAs.Configuration.OptionSlot1.Value;
			CMMPASVarsT.ConfigurationOptionSlotEnum option2 = Params.CmmpAs.Configuration.OptionSlot2.Value;
			CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterface = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;

			if (option1 == CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus)
			{
				switch (option2)
				{
					case CMMPASVarsT.ConfigurationOptionSlotEnum.IOExtension:
					case CMMPASVarsT.ConfigurationOptionSlotEnum.Empty:
						result |= NecessaryChanges.ExchangeOptionSlots;
						break;

					case CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus:
						result |= NecessaryChanges.EmptyOptionSlot1;
						break;

					case CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS:
						if (controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos)
						{
							result |= NecessaryChanges.EmptyOptionSlot1 | NecessaryChanges.WarningChangeSercosManually;
						}
						else
						{
							result |= NecessaryChanges.ExchangeOptionSlots | NecessaryChanges.EmptyOptionSlot2;
						}
						break;

					case CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT:
						result |= NecessaryChanges.EmptyOptionSlot1;
						break;
				}
			}
			else
			{
				if (option2 == CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS)
				{
					if (controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos)
					{
						result |= NecessaryChanges.WarningChangeSercosManually;
					}
					else
					{
						result |= NecessaryChanges.EmptyOptionSlot2;
					}
				}
			}

			// Checked separately from the slot rules, so an RS485 interface adds its warning to
			// any slot result.
			if (controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485)
			{
				result |= NecessaryChanges.WarningChangeRs485Manually;
			}

			return result;
		}

		/// <summary>
		/// The Ext 3 slot and compatibility flag are written unconditionally, then the stored flags
		/// are applied. The emptying steps run before the swap, and the swap reads the slots after
		/// emptying. For Profibus/SERCOS with flags 5, slot 2 becomes Empty first, and the swap
		/// then gives slot 1 Empty and slot 2 Profibus.
		/// </summary>
		private void ChangeParameters()
		{
			// The status flag is raised before any parameter writes and the command, and it is
			// lowered only after the command call returns.
			Params.Runtime.Plugin.Status.ChangingToCompatibleM3Controller.Value = true;

			Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.Value = fieldbusCompatibilityModeEnabledVar.Value;
			Params.CmmpAs.Configuration.OptionSlot3.Value = optionSlotExt3Var.Value;

			if ((necessaryChanges & NecessaryChanges.EmptyOptionSlot1) != 0)
			{
				Params.CmmpAs.Configuration.OptionSlot1.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
			}

			if ((necessaryChanges & NecessaryChanges.EmptyOptionSlot2) != 0)
			{
				Params.CmmpAs.Configuration.OptionSlot2.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
			}

			if ((necessaryChanges & NecessaryChanges.ExchangeOptionSlots) != 0)
			{
				// The current values are read here, after any emptying above, so an emptied slot
				// is swapped as Empty.
				CMMPASVarsT.ConfigurationOptionSlotEnum oldOption1 = Params.CmmpAs.Configuration.OptionSlot1.Value;
				CMMPASVarsT.ConfigurationOptionSlotEnum oldOption2 = Params.CmmpAs.Configuration.OptionSlot2.Value;

				Params.CmmpAs.Configuration.OptionSlot1.Value = oldOption2;
				Params.CmmpAs.Configuration.OptionSlot2.Value = oldOption1;
			}

			ServiceProvider.SendCommand(CmmpAs.Commands.ChangeToCompatibleM3Controller, null);

			Params.Runtime.Plugin.Status.ChangingToCompatibleM3Controller.Value = false;
		}

		/// <summary>
		/// A header is written only for no changes or for slot changes. Bullets follow in a fixed
		/// order: empty slot 1, empty slot 2, exchange. Warnings are appended last. If only warning
		/// bits are set, the text holds just the warning lines. For example, flags 10 give the
		/// changes header, a blank line, the empty-slot-1 bullet, a blank line and the SERCOS
		/// warning.
		/// </summary>
		private string GetMessageText()
		{
			StringBuilder result = new StringBuilder();

			if (necessaryChanges == NecessaryChanges.None)
			{
				result.AppendLine(ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.NoChangesHeader"].TranslatedMsg);
				result.AppendLine();
			}
			else if ((necessaryChanges & (NecessaryChanges.ExchangeOptionSlots | NecessaryChanges.EmptyOptionSlot1 | NecessaryChanges.EmptyOptionSlot2)) != 0)
			{
				result.AppendLine(ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.ChangesHeader"].TranslatedMsg);
				result.AppendLine();

				if ((necessaryChanges & NecessaryChanges.EmptyOptionSlot1) != 0)
				{
					result.AppendLine(string.Format(@"● {0}", ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.EmptyOptionSlot1"].TranslatedMsg));
				}

				if ((necessaryChanges & NecessaryChanges.EmptyOptionSlot2) != 0)
				{
					result.AppendLine(string.Format(@"● {0}", ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.EmptyOptionSlot2"].TranslatedMsg));
				}

				if ((necessaryChanges & NecessaryChanges.ExchangeOptionSlots) != 0)
				{
					result.AppendLine(string.Format(@"● {0}", ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.ExchangeOptionSlots"].TranslatedMsg));
				}
				result.AppendLine();
			}

			if ((necessaryChanges & NecessaryChanges.WarningChangeSercosManually) != 0)
			{
				result.AppendLine(ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.WarningChangeSERCOSManually"].TranslatedMsg);
			}

			if ((necessaryChanges & NecessaryChanges.WarningChangeRs485Manually) != 0)
			{
				result.AppendLine(ServiceProvider.TransTable[@"CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.WarningChangeRS485Manually"].TranslatedMsg);
			}

			return result.ToString();
		}
		
		/// <summary>
		/// Either warning bit selects the warning icon and red text; otherwise the information icon
		/// and black text are used. This overrides the red colour set by the designer.
		/// </summary>
		private Icon GetMessageIcon()
		{
			if ((necessaryChanges & (NecessaryChanges.WarningChangeSercosManually | NecessaryChanges.WarningChangeRs485Manually)) != 0)
			{
				labelMessage.ForeColor = Color.Red;
				return SystemIcons.Warning;
			}
			else
			{
				labelMessage.ForeColor = Color.Black;
				return SystemIcons.Information;
			}
		}

		/// <summary>
		/// Height is 215 for no changes or a single warning alone, 245 when only slot changes are
		/// set, and 285 otherwise. For example, both warnings without slot changes (8 | 16 = 24)
		/// match neither of the first two tests and get 285.
		/// </summary>
		private void ResizeDialog()
		{
			if ((necessaryChanges == NecessaryChanges.None) || (necessaryChanges == NecessaryChanges.WarningChangeSercosManually) || (necessaryChanges == NecessaryChanges.WarningChangeRs485Manually))
			{
				Height = 215;
			}
			else if ((necessaryChanges & (NecessaryChanges.WarningChangeSercosManually | NecessaryChanges.WarningChangeRs485Manually)) == 0)
			{
				Height = 245;
			}
			else
			{
				Height = 285;
			}
		}
		#endregion ========================================================
	}
}
