using System;
using System.Drawing;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Enums;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.Common.Translation;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ConfigurationWizard.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Wizard panel for selecting the controller and its option slots.
	/// </summary>
	public partial class CmmpAsControllerConfigurationPanel : TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ConfigurationWizardUserControl
	{
		#region Private data

		private CMMPASVarsT.TypeConfigurationControllerFamilyT    _controllerFamily;
		private IntVar                                            _controllerType;
		private CMMPASVarsT.TypeConfigurationOptionSlotT          _optionSlot1;
		private CMMPASVarsT.TypeConfigurationOptionSlotT          _optionSlot2;
		private CMMPASVarsT.TypeConfigurationOptionSlotSafetyT    _optionSlot3;
		private CMMPASVarsT.TypeControllerIntermediateCircuitCouplingT _powerSupply;
		private TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.IControllerRepository _controllerRepository;

		private CmmpAsControllerData    _controllerData;
		private bool                    _updating;

		#endregion Private data

		#region Constructor / Destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public CmmpAsControllerConfigurationPanel()
        {
			InitializeComponent();
		}

		#endregion Constructor / Destructor

		#region Protected properties

		/// <summary>
		/// Access to VariableGroup.
		/// </summary>
		protected ICMMPASVarsT Params
		{
			get
			{ 
				return (ICMMPASVarsT)ServiceProvider.GlobalVariables; 
			}
		}

		/// <summary>
		/// Access to TextTable.
		/// </summary>
		protected CMMPASTranslationTable Translations
		{
			get 
			{ 
				return (CMMPASTranslationTable)ServiceProvider.TransTable;
			}
		}

		#endregion Protected properties

		#region Protected methods

		/// <summary>
		/// SetupDataBinding is called by ConfigurationWizard.Fill. It is intended to set the bindings between the VariableInterface
		/// and the available dynamic UserControls.
		/// </summary>
		protected override void SetupDataBinding()
		{
			#region Create variables

			// Created here, not in the constructor, because the variant factory is only reachable
			// through ServiceProvider once the wizard calls Fill. InitSP subscribes to these
			// instances, so SetupDataBinding must run before InitSP or the handlers attach to null
			// fields.
			_controllerFamily  = new CMMPASVarsT.TypeConfigurationControllerFamilyT ("ControllerFamily", ServiceProvider.VariantFactory);
			_controllerType    = new IntVar("ControllerType");
			_optionSlot1       = new CMMPASVarsT.TypeConfigurationOptionSlotT       ("OptionSlot1", ServiceProvider.VariantFactory);
			_optionSlot2       = new CMMPASVarsT.TypeConfigurationOptionSlotT       ("OptionSlot2", ServiceProvider.VariantFactory);
			_optionSlot3       = new CMMPASVarsT.TypeConfigurationOptionSlotSafetyT ("OptionSlot3", ServiceProvider.VariantFactory);
			_powerSupply       = new CMMPASVarsT.TypeControllerIntermediateCircuitCouplingT("PowerSupply", ServiceProvider.VariantFactory);

			#endregion Create variables

			#region Binding

			// Each panel writes the user's selection into its linked variable, so the ValueChanged
			// handlers below fire for user edits and for assignments made in code alike.
			comboBoxPanelFamily.ValueVarLink  = _controllerFamily;
			comboBoxPanelType.ValueVarLink    = _controllerType;
			comboBoxPanelOptionSlot1.ValueVarLink = _optionSlot1;
			comboBoxPanelOptionSlot2.ValueVarLink = _optionSlot2;
			comboBoxPanelOptionSlot3.ValueVarLink = _optionSlot3;
			radioPanelPowerSupply.ValueVarLink = _powerSupply;

			#endregion Binding

			#region Filters

			// The type list is filtered by the current family and slots 1 and 2 by the current
			// type, so changing a family or type narrows the lists below it. The safety slot is
			// filtered by family only.
			comboBoxPanelType.ComboBoxFilter = new ControllerTypeFilter(_controllerFamily); 
			// The number passed to the filter is the slot index, matching the index given to
			// IsValidOptionSlotDevice in UpdateNextEnabled.
			comboBoxPanelOptionSlot1.ComboBoxFilter = new OptionSlotFilter(_controllerType, 1);
			comboBoxPanelOptionSlot2.ComboBoxFilter = new OptionSlotFilter(_controllerType, 2);
			comboBoxPanelOptionSlot3.ComboBoxFilter = new OptionSafetyFilter(_controllerFamily);

			#endregion Filters
		}


		/// <summary>
		/// SetupTranslations is called by ConfigurationWizard.Fill. It has to set all the translated text labels.
		/// </summary>
		protected override void SetupTranslations()
		{
			comboBoxPanelFamily.LabelTranslationKey     = Translations.ControllerSelectionDialogControllerFamily.ID;
			comboBoxPanelType.LabelTranslationKey       = Translations.ControllerSelectionDialogTypeCode.ID;
			comboBoxPanelOptionSlot1.LabelTranslationKey= Translations.ConfigurationOptionSlot1.ID;
			comboBoxPanelOptionSlot2.LabelTranslationKey= Translations.ConfigurationOptionSlot2.ID;
			comboBoxPanelOptionSlot3.LabelTranslationKey= Translations.ConfigurationOptionSlot3.ID;
			radioPanelPowerSupply.LabelTranslationKey = Translations.ConfigurationPowerSupply.ID;
			// Button 1 is the "No" coupling entry and button 2 the "Yes" entry, in line with
			// ResetM3Parameters choosing No as the default.
			radioPanelPowerSupply.RadioButton1TranslationKey = Translations.ControllerIntermediateCircuitCouplingNo.ID;
			radioPanelPowerSupply.RadioButton2TranslationKey = Translations.ControllerIntermediateCircuitCouplingYes.ID;
		}

		/// <summary>
		/// SetupHelp is called by ConfigurationWizard.Fill. It is intended to fill the HelpInfo members to link
		/// to the correct help entries.
		/// </summary>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile       = "ConfigurationWizard_Controller";
			comboBoxPanelFamily.HelpInfo.Bookmark      = "Family";
			comboBoxPanelType.HelpInfo.Bookmark        = "Type";
			comboBoxPanelOptionSlot1.HelpInfo.Bookmark = "OptionSlot1";
			comboBoxPanelOptionSlot2.HelpInfo.Bookmark = "OptionSlot2";
			comboBoxPanelOptionSlot3.HelpInfo.Bookmark = "OptionSlot3";
			radioPanelPowerSupply.RadioButton1Bookmark = "PowerSupplyAC";
			radioPanelPowerSupply.RadioButton2Bookmark = "PowerSupplyDC";
		}

		/// <summary>
		/// InitSP is called on ConfigurationWizard.Fill and MyServiceProvider.InitGlobalVariables. Not within the constructor
		/// as IGlobalVariables just gets set after the constructor finished!
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			// CleanupSP removes the same handlers. Any handler added here needs a matching removal
			// there, or the variables keep the panel reachable after the wizard is disposed.
			_controllerFamily.ValueChanged += new EventHandler(_controllerFamily_ValueChanged);
			_controllerType.ValueChanged += new EventHandler(_controllerType_ValueChanged);
			_optionSlot1.ValueChanged += new EventHandler(_optionSlot1_ValueChanged);
			_optionSlot2.ValueChanged += new EventHandler(_optionSlot2_ValueChanged);
			_optionSlot3.ValueChanged += new EventHandler(_optionSlot3_ValueChanged);
		}

		/// <summary>
		/// CleanupSP is called on ConfigurationWizard.Dispose. Not within the destructor as we just need this on specific
		/// occasions.
		/// </summary>
		protected override void CleanupSP()
		{
			_controllerFamily.ValueChanged -= new EventHandler(_controllerFamily_ValueChanged);
			_controllerType.ValueChanged -= new EventHandler(_controllerType_ValueChanged);
			_optionSlot1.ValueChanged -= new EventHandler(_optionSlot1_ValueChanged);
			_optionSlot2.ValueChanged -= new EventHandler(_optionSlot2_ValueChanged);
			_optionSlot3.ValueChanged -= new EventHandler(_optionSlot3_ValueChanged);

			base.CleanupSP();
		}

		/// <summary>
		/// Entering method is called by the ServiceProvider after all registered MenuItems were added.
		/// You can override this function in your ConfigurationPanel or you can implement the ISPEnteringToDo-
		/// interface in your ServiceProvider. Do not forget to call base.Entering() in both cases.
		/// </summary>
		public override void Entering()
		{
			base.Entering();
			
			// The motor may have changed on another page since LoadValues ran, so both highlights
			// are recomputed each time the page is shown.
			ValidateControllerMotorCombination();
			ValidateOptionSlotCombination();
			UpdateNextEnabled();
		}

		/// <summary>
		/// This method has to load the data into the Variables. It is called from the ConfigurationWizard.Fill-method.
		/// You may override LoadValues, but DO NOT CALL ANY SERVICE ROUTINE. It is called in realtime context which causes a heavy performance loss.
		/// There is an ConfigLoading event that may be used for service calls.
		/// </summary>
		protected override void LoadValues()
		{
			_controllerRepository = Configuration.RepositoryFactory.GetControllerRepository();

			if (Configuration.Data.ContainsKey("CmmpAsControllerData"))
			{
				_controllerData = (CmmpAsControllerData)Configuration.Data["CmmpAsControllerData"];
			} 
			else 
			{
				_controllerData = null;
			}
			
			// While _updating is true, the family and type handlers return early, so restoring
			// stored values does not reset the option slots to their defaults. The type handler
			// still runs the motor check before it returns.
			_updating = true;

			// This fills the type list and selects its first entry, so the type has a value even
			// when no stored configuration exists.
			LoadControllerTypes();

			if (_controllerData != null && Configuration.ControllerId.HasValue)
			{
				_controllerType.Value = Configuration.ControllerId.Value;
				// The family is looked up from the stored controller id, not stored itself. An id
				// the repository no longer maps to a known family gives InvalidEnumEntry, which is
				// handled by the fallback below.
				_controllerFamily.Value = CmmpAsLogic.GetControllerFamilyByController(_controllerRepository.GetControllerById(_controllerType.Value));

				_optionSlot1.Value = _controllerData.OptionSlot1;
				_optionSlot2.Value = _controllerData.OptionSlot2;
				_optionSlot3.Value = _controllerData.OptionSlot3;
				_powerSupply.Value = _controllerData.PowerSupply;
			}

			_updating = false;

			// This runs with _updating false, so setting the family also fires its handler, which
			// repeats the default type and slot resets. The explicit calls still cover the case
			// where the family already equals Advanced and no change event is raised.
			if (_controllerData == null || !Configuration.ControllerId.HasValue || _controllerFamily.Value == CMMPASVarsT.ConfigurationControllerFamilyEnum.InvalidEnumEntry)
			{
				_controllerFamily.Value = CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced;
				SetDefaultControllerType();
				ResetOptionSlots();
				ResetM3Parameters();
			}

			UpdateControllerImage();
			UpdateM3ControlsVisibility();
			UpdatePowerSupplyEnabled();
			ValidateControllerMotorCombination();
			ValidateOptionSlotCombination();
			UpdateSafetyBackColor();
		}

		/// <summary>
		/// This method has to store user input data back into the selected Configuration.
		/// </summary>
		protected override void SaveValues()
		{
			// The controller is stored before ReloadMotor is called, presumably so the motor
			// reload sees the new controller.
			Configuration.ControllerId = _controllerType.Value;
			Configuration.ReloadMotor();

			if (_controllerData == null)
			{
				// The data object is created and registered only once. After that the same
				// instance is updated in place, and LoadValues reads it back under the same key.
				_controllerData = new CmmpAsControllerData();

				Configuration.Data.Add("CmmpAsControllerData", _controllerData);
			}

			_controllerData.OptionSlot1 = _optionSlot1.Value;
			_controllerData.OptionSlot2 = _optionSlot2.Value;
			_controllerData.OptionSlot3 = _optionSlot3.Value;
			_controllerData.PowerSupply = _powerSupply.Value;
		}

		/// <summary>
		/// Search for a Controller using all supported mechanism and set it directly as the controller from the properties.
		/// </summary>
		/// <param name="searchPattern">The pattern by which a device shall be searched.</param>
		protected override IList<ISearchResult<IDevice>> FindDevice(string searchPattern)
		{
			Int32 id = FindController(searchPattern);
			var found = new List<ISearchResult<IDevice>>();

			// FindController returns -1 when nothing matches, and the current selection is then
			// kept. The family is set before the type because the family handler replaces the type
			// with the family default.
			if (id != -1)
			{
				TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller controller = _controllerRepository.GetControllerById(id);
				_controllerFamily.Value = CmmpAsLogic.GetControllerFamilyByController(controller);
				_controllerType.Value = id;
				found.Add(new SearchResult<IDevice>(controller, searchPattern));
			}
			return found;
		}

		#endregion Protected methods

		#region Private methods

		/// <summary>
		/// ControllerFamily changed
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void _controllerFamily_ValueChanged(object sender, EventArgs e)
		{
			// Only user-driven family changes reset the dependent values. Calls made while loading
			// or from another handler are ignored to avoid resetting twice or recursing.
			if (_updating)
				return;
			
			_updating = true;

			SetDefaultControllerType();
			UpdateControllerImage();
			UpdateM3ControlsVisibility();
			ResetOptionSlots();
			ResetM3Parameters();
			UpdatePowerSupplyEnabled();

			_updating = false;
		}

		/// <summary>
		/// ControllerType changed 
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void _controllerType_ValueChanged(object sender, System.EventArgs e)
		{
			// This is placed before the _updating check so the motor highlight follows every type
			// change, including ones made while loading or during a family change.
			ValidateControllerMotorCombination();

			if (_updating)
				return;

			_updating = true;

			UpdateControllerImage();
			ResetOptionSlots();
			ResetM3Parameters();
			UpdatePowerSupplyEnabled();

			_updating = false;
		}

        /// <summary>
        /// Occurs if OptionSlot1 changes.
        /// </summary>
        void _optionSlot1_ValueChanged(object sender, EventArgs e)
        {
			ValidateOptionSlotCombination();
            UpdateNextEnabled();
        }

        /// <summary>
        /// Occurs if OptionSlot2 changes.
        /// </summary>
        void _optionSlot2_ValueChanged(object sender, EventArgs e)
        {
			ValidateOptionSlotCombination();
            UpdateNextEnabled();
        }

        /// <summary>
        /// The safety slot only changes its highlight. It takes no part in enabling Next.
        /// </summary>
        void _optionSlot3_ValueChanged(object sender, EventArgs e)
        {
			UpdateSafetyBackColor();
        }

		/// <summary>
		/// Loads the controller types.
		/// </summary>
		private void LoadControllerTypes()
		{
			List<Controller> controllers = _controllerRepository.GetRelatedControllers();
			ParaEnum parameter = new ParaEnum(false);

			for (int i = 0; i < controllers.Count; i++)
			{
				parameter.Add(controllers[i].Name, controllers[i].Id);
			}

            _controllerType.EnumEntries = parameter;

			// An empty repository list leaves the type unchanged instead of indexing
			// controllers[0].
			if (_controllerType.EnumEntries.Count > 0)
			{
				_controllerType.Value = controllers[0].Id;
			}
		}

		/// <summary>
		/// Sets the default controller type.
		/// </summary>
		private void SetDefaultControllerType()
		{
			TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller controller = null;

			switch (_controllerFamily.Value)
			{
				case CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced:
					controller = _controllerRepository.GetController(CmmpAsLogic.DefaultControllerNameM3);
					break;
				case CMMPASVarsT.ConfigurationControllerFamilyEnum.Classic:
					controller = _controllerRepository.GetController(CmmpAsLogic.DefaultControllerName);
					break;
			}

            // If the family has no default, or the named default is not in the repository, the
            // type is set to -1. GetControllerById then finds nothing, and UpdateNextEnabled lets
            // the user continue.
            if (controller != null)
            {
                _controllerType.Value = controller.Id;
            }
            else
            {
                _controllerType.Value = -1; // No valid controller
            }
		}

		/// <summary>
		/// Updates the controller image.
		/// </summary>
		private void UpdateControllerImage()
		{
			pictureBoxController.Image = _controllerRepository.GetControllerImage(_controllerType.Value);
		}

		/// <summary>
		/// Resets the option slots.
		/// </summary>
		private void ResetOptionSlots()
		{
			_optionSlot1.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
			_optionSlot2.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
		}

		/// <summary>
		/// Resets the m3 specific parameters.
		/// </summary>
		private void ResetM3Parameters()
		{
			// These two values are reset on every family or type change, even when the safety slot
			// is hidden.
			_optionSlot3.Value = CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCDSM1;
			_powerSupply.Value = CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum.No;
		}

		/// <summary>
		/// Updates the M3 specific controls visibility.
		/// </summary>
		private void UpdateM3ControlsVisibility()
		{
			// The safety slot is shown only for the Advanced family. A Classic selection still
			// saves its reset value.
			comboBoxPanelOptionSlot3.Visible = (_controllerFamily.Value == CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced);
		}

		/// <summary>
		/// Updates the power supply enabled state.
		/// </summary>
		private void UpdatePowerSupplyEnabled()
		{
			// Disable the choice on three phase controllers.
			radioPanelPowerSupply.Enabled = !CmmpAsLogic.IsThreePhaseController(_controllerType.TextValue);
		}

		/// <summary>
		/// Updates the next button enabled state.
		/// </summary>
		private void UpdateNextEnabled()
		{
			// Next is blocked only when a slot holds a card that this controller does not accept
			// in that slot. The orange highlight for a forbidden slot pairing does not block Next.
			TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller controller = _controllerRepository.GetControllerById(_controllerType.Value);

            if (controller != null)
            {
                // Option Slot 1
				bool enableOptionSlot1 = CmmpAsLogic.IsValidOptionSlotDevice(controller.Name, _optionSlot1.Value, 1);

				// The Developer card passes the slot check only when the developer repository
				// allows components that are not released.
				if (!Configuration.RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents)
				{
					if (_optionSlot1.Value == CMMPASVarsT.ConfigurationOptionSlotEnum.Developer)
					{
						enableOptionSlot1 = true;
					}
				}

                if (!enableOptionSlot1)
                {
                    // The rejected card's translated name is inserted into the per-slot error
                    // text. Setting an empty string clears the error icon.
                    string value = _optionSlot1.EnumEntries.GetTranslatedText(_optionSlot1.IntValue, Translations);
                    string message = string.Format(Translations.ConfigurationControllerOptionSlot1ErrorMessage.TranslatedMsg, value);

                    errorProvider.SetError(comboBoxPanelOptionSlot1, message);
                }
                else
                {
                    errorProvider.SetError(comboBoxPanelOptionSlot1, string.Empty);
                } // if

                // Option Slot 2
				bool enableOptionSlot2 = CmmpAsLogic.IsValidOptionSlotDevice(controller.Name, _optionSlot2.Value, 2);

				if (!Configuration.RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents)
				{
					if (_optionSlot2.Value == CMMPASVarsT.ConfigurationOptionSlotEnum.Developer)
					{
						enableOptionSlot2 = true;
					}
				}

                if (!enableOptionSlot2)
                {
                    string value = _optionSlot2.EnumEntries.GetTranslatedText(_optionSlot2.IntValue, Translations);
                    string message = string.Format(Translations.ConfigurationControllerOptionSlot2ErrorMessage.TranslatedMsg, value);

                    errorProvider.SetError(comboBoxPanelOptionSlot2, message);
                }
                else
                {
                    errorProvider.SetError(comboBoxPanelOptionSlot2, string.Empty);
                } // if

                // Overall
                NextEnabled = enableOptionSlot1 && enableOptionSlot2;
            }
            else
            {
                NextEnabled = true;
            }
		}

		/// <summary>
		/// Validates the controller motor combination.
		/// </summary>
		private void ValidateControllerMotorCombination()
		{
			// Without a motor there is nothing to check, so the type highlight is cleared.
			if (Configuration.Motor != null)
			{
				bool motorSupported;

				// A user-defined motor has no database id and is matched by nominal voltage
				// instead.
				if (Configuration.Motor.IsUserDefinedMotor)
				{
					motorSupported = Configuration.RepositoryFactory.GetMotorRepository().IsMotorSupportedByController(Configuration.UserDefinedMotor.MotorData.NominalVoltage, _controllerType.Value);
				}
				else
				{
					motorSupported = Configuration.RepositoryFactory.GetMotorRepository().IsMotorSupportedByController(Configuration.Motor.Id, _controllerType.Value);
				}

				if (!motorSupported)
				{
				    comboBoxPanelType.NotFocusedBackColor = Color.Orange;
				    comboBoxPanelType.NotFocusedBackColor = Color.Orange;
				}
				else
				{
					comboBoxPanelType.NotFocusedBackColor = null;
					comboBoxPanelType.NotFocusedBackColor = null;
				}
			}
			else
			{
				comboBoxPanelType.NotFocusedBackColor = null;
				comboBoxPanelType.NotFocusedBackColor = null;
			}
		}

		/// <summary>
		/// Validates the option slot combination.
		/// </summary>
		private void ValidateOptionSlotCombination()
		{
			// A forbidden pairing is a property of the two slots together, so both are coloured or
			// both are cleared.
			if (CmmpAsLogic.IsForbiddenOptionSlotCombination(_optionSlot1.Value, _optionSlot2.Value))
			{
				comboBoxPanelOptionSlot1.NotFocusedBackColor = Color.Orange;
				comboBoxPanelOptionSlot2.NotFocusedBackColor = Color.Orange;
			}
			else
			{
				comboBoxPanelOptionSlot1.NotFocusedBackColor = null;
				comboBoxPanelOptionSlot2.NotFocusedBackColor = null;
			}
		}

		/// <summary>
		/// Updates the safety back color.
		/// </summary>
		private void UpdateSafetyBackColor()
		{
			// A yellow highlight marks a safety card in the safety slot. It is only a visual cue
			// and does not affect Next.
			if (CmmpAsLogic.IsSafetyCard(_optionSlot3.Value))
			{
				comboBoxPanelOptionSlot3.NotFocusedBackColor = Color.Yellow;
			}
			else
			{
				comboBoxPanelOptionSlot3.NotFocusedBackColor = null;
			}
		}

		#endregion Private methods
	}
}
