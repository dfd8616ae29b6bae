/*
 * Shows a read-only summary of the selected controller: its type name, option slot, load voltage
 * and picture. SetupDataBinding creates three value wrappers and links them to the value panels,
 * and SetupTranslations sets the label keys. Entering calls LoadValues each time the panel is
 * shown, and LoadValues fills those wrappers from the configuration's stored data and the
 * controller repository. LoadValues writes into the wrappers that SetupDataBinding creates, so
 * binding has to run first or those fields are still null.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using static Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels
{
    /// <summary>
    /// Displays a summary in diagram mode for the <see cref="Controller" />
    /// </summary>
    public class CmmsStControllerSummaryPanel : ConfigurationWizardUserControl
    {
        #region private members

        /// <summary>
        /// Shared between SetupDataBinding, which creates and links them, and LoadValues, which
        /// assigns their values.
        /// </summary>
        private StringVar _controllerType;
        private TypeConfigurationOptionSlotT _optionSlot;
        private TypeConfigurationLoadVoltageT _loadVoltage;
        
        private PictureBox pictureBoxController;
        private GroupLine groupLineController;
        private ReadOnlyValuePanel roValuePanelControllerType;
        private ReadOnlyValuePanel readOnlyValuePanelOptionSlot;
        private ReadOnlyValuePanel readOnlyValuePanelLoadVoltage;
        private Panel panelPicture;

        #endregion

        #region constructor

        /// <summary>Initializes a new instance of the <see cref="CmmsStControllerSummaryPanel"/> class.</summary>
        public CmmsStControllerSummaryPanel()
        {
            // Builds the child controls with design-time label and value texts; real values appear
            // only once LoadValues runs.
            InitializeComponent();
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the global variables.
        /// </summary>
        protected ICMMXBaseVarsT Params
        {
            // The cast throws InvalidCastException if the service provider's global variables are
            // of another type.
            get { return (ICMMXBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Gets the translation table.
        /// </summary>
        protected CMMXBaseTranslationTable Translations
        {
            get
            {
                return (CMMXBaseTranslationTable)ServiceProvider.TransTable;
            }
        }
        
        #endregion

        #region Methods
        /// <summary>
        /// Updates these panel as it is shown.
        /// </summary>
        public override void Entering()
        {
            base.Entering();

            // Reloading after the base call keeps the summary current whenever the user returns to
            // this panel.
            LoadValues();
        }
        /// <summary>
        /// Binding necessary data
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Each wrapper is built from the name of its matching global configuration variable.
            _controllerType = new StringVar(Params.Cmmx.Configuration.Controller.Id.Name);
            _optionSlot = new TypeConfigurationOptionSlotT(Params.Cmmx.Configuration.OptionSlot0.Name, ServiceProvider.VariantFactory);
            _loadVoltage = new TypeConfigurationLoadVoltageT(Params.Cmmx.Configuration.Controller.LoadVoltage.Name, ServiceProvider.VariantFactory);

            // The panels are linked to these same instances, which LoadValues later updates
            // through their Value property.
            roValuePanelControllerType.ValueVarLink = _controllerType;
            readOnlyValuePanelOptionSlot.ValueVarLink = _optionSlot;
            readOnlyValuePanelLoadVoltage.ValueVarLink = _loadVoltage;
        }

        /// <summary>
        /// Sets the translation keys of the UI elements from the translation table.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupLineController.TranslationKey = Translations.ConfigurationControllerGroupBox.ID;

            roValuePanelControllerType.LabelTranslationKey = Translations.ConfigurationController.ID;
            readOnlyValuePanelOptionSlot.LabelTranslationKey = Translations.ConfigurationOptionSlot.ID;
            readOnlyValuePanelLoadVoltage.LabelTranslationKey = Translations.ConfigurationLoadVoltage.ID;
        }

        /// <summary>
        /// Loads the values into the UI - elements
        /// </summary>
        protected override void LoadValues()
        {
            // Both the stored "CmmsStControllerData" entry and a selected controller are required;
            // if either is missing nothing is updated, and the panels keep whatever values they
            // held before.
            if (Configuration.Data.ContainsKey("CmmsStControllerData") && Configuration.Controller != null)
            {
                IControllerRepository controllerRepository = Configuration.RepositoryFactory.GetControllerRepository();

                // A direct cast, so an entry of another type under this key throws instead of
                // being skipped.
                CmmsStControllerData cmmsControllerData = (CmmsStControllerData)Configuration.Data["CmmsStControllerData"];
                int controllerNumber = Configuration.Controller.Id;
                // The displayed name comes from the repository record for this id, not from
                // Configuration.Controller itself.
                Controller specificController = controllerRepository.GetControllerById(controllerNumber);

                _controllerType.Value = specificController.Name;
                
                _optionSlot.Value = cmmsControllerData.OptionSlot;
                _loadVoltage.Value = cmmsControllerData.LoadVoltage;

                // The image is looked up by the same controller id, through a second repository
                // obtained from the factory.
                pictureBoxController.Image = Configuration.RepositoryFactory.GetControllerRepository().GetControllerImage(controllerNumber);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.roValuePanelControllerType = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelOptionSlot = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelLoadVoltage = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.panelPicture = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.panelPicture.SuspendLayout();
            this.SuspendLayout();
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
            this.groupLineController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            // roValuePanelControllerType
            // 
            this.roValuePanelControllerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelControllerType.Command = null;
            this.roValuePanelControllerType.EnumBinding = true;
            this.roValuePanelControllerType.IgnoreTranslationError = true;
            this.roValuePanelControllerType.LabelText = "Controller-Typ:";
            this.roValuePanelControllerType.LabelWidth = 144F;
            this.roValuePanelControllerType.LinkedVar = null;
            this.roValuePanelControllerType.Location = new System.Drawing.Point(10, 29);
            this.roValuePanelControllerType.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.roValuePanelControllerType.Name = "roValuePanelControllerType";
            this.roValuePanelControllerType.Size = new System.Drawing.Size(408, 24);
            this.roValuePanelControllerType.TabIndex = 7;
            this.roValuePanelControllerType.UnitText = "";
            this.roValuePanelControllerType.UnitWidth = 40F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelControllerType.ValueDisplayFormat = variantFormat1;
            this.roValuePanelControllerType.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelControllerType.ValueText = "CMMO-ST-C8-1-EA-PNP";
            this.roValuePanelControllerType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelControllerType.ValueTranslate = true;
            // 
            // readOnlyValuePanelOptionSlot
            // 
            this.readOnlyValuePanelOptionSlot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.readOnlyValuePanelOptionSlot.Command = null;
            this.readOnlyValuePanelOptionSlot.EnumBinding = true;
            this.readOnlyValuePanelOptionSlot.IgnoreTranslationError = true;
            this.readOnlyValuePanelOptionSlot.LabelText = "Option Slot:";
            this.readOnlyValuePanelOptionSlot.LabelWidth = 144F;
            this.readOnlyValuePanelOptionSlot.LinkedVar = null;
            this.readOnlyValuePanelOptionSlot.Location = new System.Drawing.Point(10, 59);
            this.readOnlyValuePanelOptionSlot.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.readOnlyValuePanelOptionSlot.Name = "readOnlyValuePanelOptionSlot";
            this.readOnlyValuePanelOptionSlot.Size = new System.Drawing.Size(415, 24);
            this.readOnlyValuePanelOptionSlot.TabIndex = 8;
            this.readOnlyValuePanelOptionSlot.UnitText = "";
            this.readOnlyValuePanelOptionSlot.UnitWidth = 20F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValuePanelOptionSlot.ValueDisplayFormat = variantFormat2;
            this.readOnlyValuePanelOptionSlot.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelOptionSlot.ValueText = "Empty";
            this.readOnlyValuePanelOptionSlot.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelOptionSlot.ValueTranslate = true;
            // 
            // readOnlyValuePanelLoadVoltage
            // 
            this.readOnlyValuePanelLoadVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.readOnlyValuePanelLoadVoltage.Command = null;
            this.readOnlyValuePanelLoadVoltage.EnumBinding = true;
            this.readOnlyValuePanelLoadVoltage.IgnoreTranslationError = true;
            this.readOnlyValuePanelLoadVoltage.LabelText = "Load Voltage:";
            this.readOnlyValuePanelLoadVoltage.LabelWidth = 144F;
            this.readOnlyValuePanelLoadVoltage.LinkedVar = null;
            this.readOnlyValuePanelLoadVoltage.Location = new System.Drawing.Point(10, 89);
            this.readOnlyValuePanelLoadVoltage.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.readOnlyValuePanelLoadVoltage.Name = "readOnlyValuePanelLoadVoltage";
            this.readOnlyValuePanelLoadVoltage.Size = new System.Drawing.Size(408, 24);
            this.readOnlyValuePanelLoadVoltage.TabIndex = 9;
            this.readOnlyValuePanelLoadVoltage.UnitText = "";
            this.readOnlyValuePanelLoadVoltage.UnitWidth = 40F;
            variantFormat3.ReadOnly = false;
            this.readOnlyValuePanelLoadVoltage.ValueDisplayFormat = variantFormat3;
            this.readOnlyValuePanelLoadVoltage.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelLoadVoltage.ValueText = "48V";
            this.readOnlyValuePanelLoadVoltage.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.readOnlyValuePanelLoadVoltage.ValueTranslate = true;
            // 
            // panelPicture
            // 
            this.panelPicture.BackColor = System.Drawing.Color.White;
            this.panelPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPicture.Controls.Add(this.pictureBoxController);
            this.panelPicture.Location = new System.Drawing.Point(430, 29);
            this.panelPicture.Name = "panelPicture";
            this.panelPicture.Padding = new System.Windows.Forms.Padding(5);
            this.panelPicture.Size = new System.Drawing.Size(170, 120);
            this.panelPicture.TabIndex = 10;
            // 
            // CmmsStControllerSummaryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelPicture);
            this.Controls.Add(this.readOnlyValuePanelLoadVoltage);
            this.Controls.Add(this.readOnlyValuePanelOptionSlot);
            this.Controls.Add(this.roValuePanelControllerType);
            this.Controls.Add(this.groupLineController);
            this.Name = "CmmsStControllerSummaryPanel";
            this.Size = new System.Drawing.Size(610, 159);
            this.SupportsPartNumber = false;
            this.Controls.SetChildIndex(this.groupLineController, 0);
            this.Controls.SetChildIndex(this.roValuePanelControllerType, 0);
            this.Controls.SetChildIndex(this.readOnlyValuePanelOptionSlot, 0);
            this.Controls.SetChildIndex(this.readOnlyValuePanelLoadVoltage, 0);
            this.Controls.SetChildIndex(this.panelPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.panelPicture.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
    }
}
