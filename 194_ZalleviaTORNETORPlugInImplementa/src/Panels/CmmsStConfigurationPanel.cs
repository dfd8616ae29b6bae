/*
 * A configuration wizard page for picking a CMMS-ST controller together with its option slot and
 * load voltage. SetupDataBinding creates the value variables and binds them to the combo panels,
 * and InitSP then hooks the controller-type change handler. LoadValues fills the controller list
 * from the repository and restores earlier choices from a CmmsStControllerData entry in
 * Configuration.Data, while SaveValues writes them back and sets Configuration.Controller. The
 * _updating flag is shared by loading and the change handler so that restoring a stored controller
 * does not wipe the restored slot and voltage.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
using static Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels
{
    public partial class CmmsStConfigurationPanel : ConfigurationWizardUserControl
    {
        /// <summary>
        /// Links to the global variables.
        /// </summary>
        private IntVar _controllerType;
        private TypeConfigurationOptionSlotT _optionSlot;
        private TypeConfigurationLoadVoltageT _loadVoltage;

        private IControllerRepository _controllerRepository;
        /// <summary>
        /// Stays null until a stored entry is found in LoadValues or SaveValues creates and
        /// registers one.
        /// </summary>
        private CmmsStControllerData _cmmsStControllerData;

        /// <summary>
        /// Set while values are written by code, so ControllerTypeValueChanged skips its reset of
        /// option slot and load voltage.
        /// </summary>
        private bool _updating;

        public CmmsStConfigurationPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the shared global variables; an object of another type throws InvalidCastException
        /// here.
        /// </summary>
        protected ICMMXBaseVarsT Params
        {
            get { return (ICMMXBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        protected CMMXBaseTranslationTable Translations
        {
            get { return (CMMXBaseTranslationTable)ServiceProvider.TransTable; }
        }

        /// <summary>
        /// Relies on _controllerType having been created by SetupDataBinding, otherwise the
        /// subscription throws on null.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            _controllerType.ValueChanged += ControllerTypeValueChanged;
        }

        protected override void CleanupSP()
        {
            _controllerType.ValueChanged -= ControllerTypeValueChanged;
            base.CleanupSP();
        }

        protected override void SetupDataBinding()
        {
            /* Setup Data Binding */
            _controllerType = new IntVar("ControllerType");
            // The option slot variable is built on the name of the OptionSlot0 parameter, so it
            // edits slot 0.
            _optionSlot = new TypeConfigurationOptionSlotT(Params.Cmmx.Configuration.OptionSlot0.Name, ServiceProvider.VariantFactory);
            _loadVoltage = new TypeConfigurationLoadVoltageT(Params.Cmmx.Configuration.Controller.LoadVoltage.Name, ServiceProvider.VariantFactory);

            /* Assign Variables to UserControls */
            comboPanelControllerType.ValueVarLink = _controllerType;
            comboPanelOptionSlot.ValueVarLink = _optionSlot;
            comboPanelLoadVoltage.ValueVarLink = _loadVoltage;

            /* Assign Filter to UserControls */
            comboPanelControllerType.ComboBoxFilter = new ControllerTypeFilter();
            comboPanelOptionSlot.ComboBoxFilter = new OptionSlotFilter(0);
        }

        protected override void SetupTranslations()
        {
            groupLineController.TranslationKey = Translations.ConfigurationControllerGroupBox.ID;
            comboPanelControllerType.LabelTranslationKey = Translations.ConfigurationController.ID;
            comboPanelOptionSlot.LabelTranslationKey = Translations.ConfigurationOptionSlot.ID;
            comboPanelLoadVoltage.LabelTranslationKey = Translations.ConfigurationLoadVoltage.ID;
        }

        protected override void SetupHelp()
        {
            // Files
            HelpInfo.HelpFile = "ConfigurationWizard_Controller";

            // ComboPanels
            comboPanelControllerType.HelpInfo.Bookmark = "Type";
            comboPanelOptionSlot.HelpInfo.Bookmark = "OptionSlot";
            comboPanelLoadVoltage.HelpInfo.Bookmark = "LoadVoltage";
        }

        protected override void LoadValues()
        {
            // Fetched here rather than in the constructor because every later method, including
            // the change handler, reads it.
            _controllerRepository = Configuration.RepositoryFactory.GetControllerRepository();

            /* Restore Controller Data */
            if (Configuration.Data.ContainsKey(CmmsStControllerData.Name))
            {
                _cmmsStControllerData = (CmmsStControllerData)Configuration.Data[CmmsStControllerData.Name];
            }
            else
            {
                _cmmsStControllerData = null;
            }

            // Guards the whole restore: LoadControllerTypes and the restored controller id both
            // change _controllerType, and the handler must not reset slot and voltage between
            // them.
            _updating = true;

            // Preselects the first related controller, so a fresh configuration still has a valid
            // type before any restore.
            LoadControllerTypes();

            /* Restore Controller Type */
            if ((_cmmsStControllerData != null) && (Configuration.Controller != null))
            {
                _controllerType.Value = Configuration.Controller.Id;
                _optionSlot.Value = _cmmsStControllerData.OptionSlot;
                _loadVoltage.Value = _cmmsStControllerData.LoadVoltage;
            }

            _updating = false;

            /* Validate Values */
            if ((_cmmsStControllerData == null) || (Configuration.Controller == null))
            {
                // Reached for a fresh configuration or one without a controller; with _updating
                // already false these writes go through as plain defaults.
                _optionSlot.Value = ConfigurationOptionSlotEnum.None;
                _loadVoltage.Value = ConfigurationLoadVoltageEnum.V48;
            }

            UpdateControllerImage();
            // Limits are reset to the defaults on every load, whatever controller is chosen.
            UpdateWorkingStrokeLimits();
        }

        protected override void SaveValues()
        {
            /* Save Controller Data */
            if (_cmmsStControllerData == null)
            {
                // First save creates the entry and adds it under Name, so the next LoadValues
                // finds it.
                _cmmsStControllerData = new CmmsStControllerData();
                Configuration.Data.Add(CmmsStControllerData.Name, _cmmsStControllerData);
            }

            Configuration.Controller = _controllerRepository.GetControllerById(_controllerType.Value);
            _cmmsStControllerData.OptionSlot = _optionSlot.Value;
            _cmmsStControllerData.LoadVoltage = _loadVoltage.Value;

            /* Update Internal Controller Voltage */
            Configuration.Controller.LoadVoltage = (_loadVoltage.Value == ConfigurationLoadVoltageEnum.V24 ? 24 : 48);
        }

        protected override IList<ISearchResult<IDevice>> FindDevice(string pattern)
        {
            // Results are prepared inside the using block, before the broker is disposed.
            using (var deviceBroker = Configuration.DeviceBrokerFactory.GetControllerDeviceBroker())
            {
                var searchResults = deviceBroker.GetDevice(pattern);
                return PrepareSearchResults(searchResults);
            }
        }

        protected override void ApplySearchResult(IList<ISearchResult<IDevice>> searchResults)
        {
            // Ensures a controller object exists, looked up by the current type text, before the
            // search result is applied to it.
            if (Configuration.Controller == null)
            {
                Configuration.Controller = _controllerRepository.GetController(_controllerType.TextValue);
            }

            var controller = ApplySearchResult<Controller>(searchResults, 0);
            if (controller != null)
            {
                // Setting the id raises the change handler, so unless _updating is set the option
                // slot and load voltage fall back to None and V48.
                _controllerType.Value = controller.Id;
            }
        }

        private void ControllerTypeValueChanged(object sender, EventArgs e)
        {
            // Runs before the _updating check, so the motor warning colour is refreshed even
            // during loading.
            ValidateControllerMotorCombination();

            if (_updating)
            {
                return;
            }
            _updating = true;

            UpdateControllerImage();
            // A new controller type invalidates the old choices, so both go back to the same
            // defaults LoadValues uses.
            _optionSlot.Value = ConfigurationOptionSlotEnum.None;
            _loadVoltage.Value = ConfigurationLoadVoltageEnum.V48;

            _updating = false;
        }

        private void LoadControllerTypes()
        {
            var relatedControllers = _controllerRepository.GetRelatedControllers();

            var enumeration = new ParaEnum(false);
            foreach (var controller in relatedControllers)
            {
                // Each entry maps the controller's display name to its id, which is what
                // _controllerType stores.
                enumeration.Add(controller.Name, controller.Id);
            }

            _controllerType.EnumEntries = enumeration;
            // With no related controllers the list stays empty and the current value is left as it
            // was.
            if (_controllerType.EnumEntries.Count > 0)
            {
                _controllerType.Value = relatedControllers[0].Id;
            }
        }

        private void ValidateControllerMotorCombination()
        {
            if (Configuration.Motor != null)
            {
                var controller = _controllerRepository.GetControllerById(_controllerType.Value);

                if (Configuration.Motor.IsUserDefinedMotor)
                {
                    // Copies the user motor's nominal voltage onto the motor before the support
                    // check, so the check sees the user's value.
                    Configuration.Motor.Voltage = Configuration.UserDefinedMotor.MotorData.NominalVoltage; // Required Check-Function!
                }

                var supportsCombination = Configuration.RepositoryFactory.GetMotorRepository().IsMotorSupportedByController(Configuration.Motor, controller);
                if (!supportsCombination)
                {
                    // Orange marks an unsupported motor/controller pair; null returns the panel to
                    // its default colour.
                    comboPanelControllerType.NotFocusedBackColor = System.Drawing.Color.Orange;
                    comboPanelControllerType.NotFocusedBackColor = System.Drawing.Color.Orange;
                }
                else
                {
                    comboPanelControllerType.NotFocusedBackColor = null; // Default
                    comboPanelControllerType.NotFocusedBackColor = null; // Default
                }
            }
            else
            {
                comboPanelControllerType.NotFocusedBackColor = null; // Default
                comboPanelControllerType.NotFocusedBackColor = null; // Default
            }
        }

        private void UpdateControllerImage()
        {
            pictureBoxController.Image = _controllerRepository.GetControllerImage(_controllerType.Value);
        }

        private void UpdateWorkingStrokeLimits()
        {
            // Index 0 feeds the linear metric limits, 1 linear imperial, 2 rotative revolutions
            // and 3 rotative degrees.
            Configuration.MinimumLinearWorkingStrokeMetric = Default.WorkingStrokeMin[0];
            Configuration.MaximumLinearWorkingStrokeMetric = Default.WorkingStrokeMax[0];

            Configuration.MinimumLinearWorkingStrokeImperial = Default.WorkingStrokeMin[1];
            Configuration.MaximumLinearWorkingStrokeImperial = Default.WorkingStrokeMax[1];

            Configuration.MinimumRotativeWorkingStrokeRevolution = Default.WorkingStrokeMin[2];
            Configuration.MaximumRotativeWorkingStrokeRevolution = Default.WorkingStrokeMax[2];

            Configuration.MinimumRotativeWorkingStrokeDegree = Default.WorkingStrokeMin[3];
            Configuration.MaximumRotativeWorkingStrokeDegree = Default.WorkingStrokeMax[3];
        }
    }
}
