using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    /// <summary>
    /// The UI panel for controller configuration of a plug-in 
    /// for the <see cref="Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.ConfigurationWizardForm">configuration wizard</see>.
    /// </summary>
    public class ControllerConfigurationPanel : ConfigurationWizardUserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new empty instance of the <see cref="ControllerConfigurationPanel"/> class.
        /// </summary>
        public ControllerConfigurationPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets an interface for all global variables of this implementation class.
        /// </summary>
        protected new ICMMOBaseVarsT Params
        {
            // The cast assumes the service provider holds the CMMO variable set; any other set
            // throws InvalidCastException.
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Gets an interface to all global translatable strings of this implementation class.
        /// </summary>
        protected new CMMOBaseTranslationTable Translations
        {
            get
            {
                // Without a service provider, as in the designer, a local table is created once
                // and reused.
                if (ServiceProvider == null)
                {
                    return _translationTable ?? (_translationTable = new CMMOBaseTranslationTable());
                }
                return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
            }
        }

        #endregion

        #region Abstract class implementation

        /// <summary>
        /// This method updates the data binding of all linked controls on this panel.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // A separate variable carries only the name of the configuration parameter, so the
            // selection is held here and written back only in SaveValues.
            _controllerType = new IntVar(Params.CmmoBase.Data.Configuration.Controller.TypeID.Name);
            comboPanelControllerType.ValueVarLink = _controllerType;
        }

        /// <summary>
        /// This method updates all translations of the panel with language keys from <see cref="Translations"/>.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupLineController.TranslationKey = Translations.ParameterPageConfigurationGroupBoxController.ID;
            comboPanelControllerType.LabelTranslationKey =
                Translations.ParameterPageConfigurationComboPanelControllerType.ID;
        }

        /// <summary>
        /// This method updates help texts and context menu entries of linked controls.
        /// </summary>
        protected override void SetupHelp()
        {
            // Topic of the help file displayed when pressing [F1].
            HelpInfo.HelpFile = "Controller";

            // Help for several controls using 'WhatsThis' help.
            comboPanelControllerType.HelpInfo.Bookmark = "Type";
        }

        /// <summary>
        /// This method is called when the plug-in framework is initialized.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // _controllerType is created in SetupDataBinding, which must run before InitSP or this
            // line throws NullReferenceException.
            _controllerType.ValueChanged += ControllerTypeValueChanged;
        }

        /// <summary>
        /// This method is called when the plug-in framework is deinitialized.
        /// </summary>
        protected override void CleanupSP()
        {
            _controllerType.ValueChanged -= ControllerTypeValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Loads the configuration values to the UI elements.
        /// </summary>
        protected override void LoadValues()
        {
            // The repository must be fetched before UpdateControllerType and
            // UpdateControllerImage, which both use it.
            _controllerRepository = Configuration.RepositoryFactory.GetControllerRepository();

            // The list is filled first, which selects the first entry; a stored controller then
            // overrides it unless it is null or has Id -1.
            UpdateControllerType();
            if (Configuration.Controller != null && Configuration.Controller.Id != -1)
            {
                _controllerType.Value = Configuration.Controller.Id;
            }
            // Called explicitly because the image must match even when the value did not change
            // and so raised no event.
            UpdateControllerImage();
        }

        /// <summary>
        /// Saves the values from the UI elements to the configuration.
        /// </summary>
        protected override void SaveValues()
        {
            // Writes whatever the repository returns for the current selection, including its
            // result for an id it does not know.
            Configuration.Controller = _controllerRepository.GetControllerById(_controllerType.Value);
        }

        protected override IList<ISearchResult<IDevice>> FindDevice(string pattern)
        {
            // The broker is disposed as soon as the search results are prepared.
            using (var controllerDeviceBroker = Configuration.DeviceBrokerFactory.GetControllerDeviceBroker())
            {
                IList<ISearchResult<Controller>> searchResults = controllerDeviceBroker.GetDevice(pattern);

                return PrepareSearchResults(searchResults);
            }
        }

        /// <summary>
        /// This method assigns the results of a successful device search to the corresponding UI elements.
        /// </summary>
        /// <param name="searchResults">Search results to use.</param>
        protected override void ApplySearchResult(IList<ISearchResult<IDevice>> searchResults)
        {
            // Ensures a controller is set before the search result is applied, using the current
            // selection.
            if (Configuration.Controller == null)
            {
                Configuration.Controller = _controllerRepository.GetControllerById(_controllerType.Value);
            }

            // Only the first search result is used; a null result leaves the selection unchanged.
            Controller deviceController = ApplySearchResult<Controller>(searchResults, 0);
            if (deviceController != null)
            {
                _controllerType.Value = deviceController.Id;
            }
        }

        #endregion

        #region Event handling

        private void ControllerTypeValueChanged(object sender, System.EventArgs e)
        {
            UpdateControllerImage();
        }

        /// <summary>
        /// Updates the list of available controller types depending on the valid list of controllers.
        /// </summary>
        private void UpdateControllerType()
        {
            // Entry order follows the repository list, and the first entry becomes the default
            // selection.
            List<Controller> controllers = _controllerRepository.GetRelatedControllers();

            // Display available devices to select from in the combo box.
            Zallevia.Common.Parameter.ParaEnum controllerEnums = new Zallevia.Common.Parameter.ParaEnum(false);
            foreach (Controller controller in controllers)
            {
                controllerEnums.Add(controller.Name, controller.Id);
            }

            _controllerType.EnumEntries = controllerEnums;

            // With no related controllers the value is left as it was and no default is chosen.
            if (_controllerType.EnumEntries.Count > 0)
            {
                // Select a device type initially.
                _controllerType.Value = (int)controllers[0].Id;
            }
        }

        private void UpdateControllerImage()
        {
            pictureBoxController.Image = _controllerRepository.GetControllerImage(_controllerType.Value);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Security",
            "CA2124:WrapVulnerableFinalMethods",
            Justification =
                "User controls are not sealed in the framework. Changing it will generate warnings.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboPanelControllerType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.panelPictureController = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.panelPictureController.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPanelControllerType
            // 
            this.comboPanelControllerType.ComboBoxFilter = null;
            this.comboPanelControllerType.Command = null;
            this.comboPanelControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControllerType.DynamicallyEnumerated = true;
            this.comboPanelControllerType.LabelText = "Controller-Typ:";
            this.comboPanelControllerType.LabelWidth = 144;
            this.comboPanelControllerType.LinkedVar = null;
            this.comboPanelControllerType.Location = new System.Drawing.Point(10, 29);
            this.comboPanelControllerType.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboPanelControllerType.Name = "comboPanelControllerType";
            this.comboPanelControllerType.SelectedIndex = -1;
            this.comboPanelControllerType.SelectedItem = null;
            this.comboPanelControllerType.SelectedValue = null;
            this.comboPanelControllerType.Size = new System.Drawing.Size(384, 24);
            this.comboPanelControllerType.TabIndex = 1;
            this.comboPanelControllerType.ValueTranslate = false;
            // 
            // pictureBoxController
            // 
            this.pictureBoxController.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxController.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxController.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(158, 108);
            this.pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxController.TabIndex = 0;
            this.pictureBoxController.TabStop = false;
            // 
            // groupLineController
            // 
            this.groupLineController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineController.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineController.Command = null;
            this.groupLineController.LinkedVar = null;
            this.groupLineController.Location = new System.Drawing.Point(10, 0);
            this.groupLineController.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupLineController.Name = "groupLineController";
            this.groupLineController.Size = new System.Drawing.Size(590, 23);
            this.groupLineController.TabIndex = 2;
            this.groupLineController.Title = "Controller";
            // 
            // panelPictureController
            // 
            this.panelPictureController.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPictureController.BackColor = System.Drawing.Color.White;
            this.panelPictureController.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPictureController.Controls.Add(this.pictureBoxController);
            this.panelPictureController.Location = new System.Drawing.Point(430, 29);
            this.panelPictureController.Name = "panelPictureController";
            this.panelPictureController.Padding = new System.Windows.Forms.Padding(5);
            this.panelPictureController.Size = new System.Drawing.Size(170, 120);
            this.panelPictureController.TabIndex = 3;
            // 
            // ControllerConfigurationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPictureController);
            this.Controls.Add(this.groupLineController);
            this.Controls.Add(this.comboPanelControllerType);
            this.Name = "ControllerConfigurationPanel";
            this.Size = new System.Drawing.Size(610, 452);
            this.Controls.SetChildIndex(this.comboPanelControllerType, 0);
            this.Controls.SetChildIndex(this.groupLineController, 0);	// Z-Order correction.
            this.Controls.SetChildIndex(this.panelPictureController, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.panelPictureController.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private CMMOBaseTranslationTable _translationTable;

        /// <summary>
        /// Is bound to the linked controls in the detail panel.
        /// Must call SetDataBindings after changing its value if the UI does not update.
        /// </summary>
        private IntVar _controllerType;
        private IControllerRepository _controllerRepository;

        #region Control variables

        private ComboPanel comboPanelControllerType;
        private PictureBox pictureBoxController;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineController;
        private System.Windows.Forms.Panel panelPictureController;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion

        #endregion
    }
}
