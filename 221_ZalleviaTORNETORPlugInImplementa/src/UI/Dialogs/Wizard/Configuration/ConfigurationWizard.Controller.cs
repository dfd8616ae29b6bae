/*
 * The controller step of the configuration wizard is the page that the wizard's constructor adds
 * first. InitSP sets help bookmarks, calls the base, then translates the title and labels. It
 * binds each of the three combo panels to a controller variable in the wizard parameters. It then
 * writes one fixed type code and locks the type panel. Activation sets the buttons and focus, and
 * Next always leads to the gantry page.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
    /// <summary>
    /// Individual page
    /// </summary>
    public partial class ControllerPage : CmxhPlugInConfigurationWizardPage
    {
        #region ContructorAndDestructor

        /// <summary>
        /// The designer method below builds the child controls and hooks the SetActive, WizardNext
        /// and WizardBack handlers.
        /// </summary>
        public ControllerPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Protected

        /// <summary>
        /// Runs once a service provider is available, because Translations and Params both read
        /// from ServiceProvider.
        /// </summary>
        protected override void InitSP()
        {
            HelpInfo.HelpFile = "CmxhConfigurationWizardController";
            comboPanelControllerType.HelpInfo.Bookmark = "ControllerType";
            comboPanelLoadVoltage.HelpInfo.Bookmark = "IntermediateCircuitVoltage";
            comboPanelControlInterface.HelpInfo.Bookmark = "ControlInterface";

            // The help file and bookmarks are set before the base initialisation runs. Only
            // afterwards do the title, labels and links read from the provider.
            base.InitSP();

            Text = ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNewConfigurationTitle.ID);

            comboPanelControllerType.LabelTranslationKey = Translations.CommonController.ID;
            comboPanelLoadVoltage.LabelTranslationKey = Translations.ParameterPageConfigurationIntermediateCircuitVoltage.ID;
            comboPanelControlInterface.LabelTranslationKey = Translations.ParameterPageConfigurationControlInterface.ID;

            // Each panel's value is linked to a wizard parameter, so a choice made here is stored
            // in the shared global variables.
            comboPanelControllerType.ValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Controller.Typecode;
            comboPanelControlInterface.ValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Controller.ControlInterface;
            comboPanelLoadVoltage.ValueVarLink = Params.CmmoBase.Plugin.ConfigurationWizard.Controller.LoadVoltage;

            // The controller type is forced to this single value after linking. The disabled panel
            // below then leaves the user no other choice.
            Params.CmmoBase.Plugin.ConfigurationWizard.Controller.Typecode.Value = CMMOBaseVarsT.CmxhControllersEnum.CMXH_C1_S1__Solitary;
            comboPanelControllerType.Enabled = false;
        }

        // This event will be raised by the ConfigurationWizardSheet while a set active is done. 
        private void ControllerPageSetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This is the first page in the wizard's page list, so Next is the step offered here.
            SetWizardButtons(WizardButtons.Next);
            // Announces the controller step to the editor through a named command with empty
            // arguments.
            ServiceProvider.SendCommand("ConfigurationStepController", CommandEventArgs.Empty);
            // Focus goes to the voltage panel because the type panel is disabled.
            comboPanelLoadVoltage.Focus();
        }

        // This event will be raised by the ConfigurationWizardSheet after the Next-Button is pressed.
        private void ControllerPageWizardNext(object sender, WizardPageEventArgs e)
        {
            // The target page is given as the GantryPage class name, which is the page added
            // second in the wizard's constructor.
            e.NewPage = typeof(GantryPage).Name;
        }

        #endregion

        #endregion

        #region Attributes

        #region Private

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControllerType;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelLoadVoltage;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelControlInterface;
        private System.Windows.Forms.PictureBox pictureBoxController;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineController;
        private Controls.WizardStepUserControl wizardStepUserControl1;
        private Label labelLeftSeperator;

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The guard keeps Dispose from failing if the container was never created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed whether or not managed resources were released here.
            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboPanelControllerType = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelLoadVoltage = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.wizardStepUserControl1 = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls.WizardStepUserControl();
            this.labelLeftSeperator = new Zallevia.EditorSDK.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.SuspendLayout();
            // 
            // comboPanelControllerType
            // 
            this.comboPanelControllerType.Command = null;
            this.comboPanelControllerType.LabelText = "Controller Type";

            this.comboPanelControllerType.LabelWidth = 160;
            this.comboPanelControllerType.LinkedVar = null;
            this.comboPanelControllerType.Location = new System.Drawing.Point(242, 48);
            this.comboPanelControllerType.Name = "comboPanelControllerType";
            this.comboPanelControllerType.SelectedIndex = -1;
            this.comboPanelControllerType.SelectedItem = null;
            this.comboPanelControllerType.SelectedValue = null;
            this.comboPanelControllerType.Size = new System.Drawing.Size(400, 25);
            this.comboPanelControllerType.TabIndex = 3;
            this.comboPanelControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControllerType.ComboBoxFilter = null;
            // 
            // comboPanelLoadVoltage
            // 
            this.comboPanelLoadVoltage.Command = null;
            this.comboPanelLoadVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelLoadVoltage.LabelText = "Intermediate Circuit Voltage:";
            this.comboPanelLoadVoltage.LabelWidth = 160;
            this.comboPanelLoadVoltage.LinkedVar = null;
            this.comboPanelLoadVoltage.Location = new System.Drawing.Point(242, 78);
            this.comboPanelLoadVoltage.Name = "comboPanelLoadVoltage";
            this.comboPanelLoadVoltage.SelectedIndex = -1;
            this.comboPanelLoadVoltage.SelectedItem = null;
            this.comboPanelLoadVoltage.SelectedValue = null;
            this.comboPanelLoadVoltage.Size = new System.Drawing.Size(280, 25);
            this.comboPanelLoadVoltage.TabIndex = 4;
            this.comboPanelLoadVoltage.ComboBoxFilter = null;
            // 
            // comboPanelControlInterface
            // 
            this.comboPanelControlInterface.Command = null;
            this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControlInterface.LabelText = "Control Interface";
            this.comboPanelControlInterface.LabelWidth = 160;
            this.comboPanelControlInterface.LinkedVar = null;
            this.comboPanelControlInterface.Location = new System.Drawing.Point(242, 108);
            this.comboPanelControlInterface.Name = "comboPanelControlInterface";
            this.comboPanelControlInterface.SelectedIndex = -1;
            this.comboPanelControlInterface.SelectedItem = null;
            this.comboPanelControlInterface.SelectedValue = null;
            this.comboPanelControlInterface.Size = new System.Drawing.Size(400, 25);
            this.comboPanelControlInterface.TabIndex = 5;
            this.comboPanelControlInterface.ComboBoxFilter = null;
            // 
            // groupLineController
            // 
            this.groupLineController.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineController.Command = null;
            this.groupLineController.LinkedVar = null;
            this.groupLineController.Location = new System.Drawing.Point(242, 12);
            this.groupLineController.Name = "groupLineController";
            this.groupLineController.Size = new System.Drawing.Size(612, 23);
            this.groupLineController.TabIndex = 2;
            this.groupLineController.Title = "Controller";
            // 
            // pictureBoxController
            // 
            this.pictureBoxController.Image = Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties.Resources.CMXH;
            this.pictureBoxController.Location = new System.Drawing.Point(654, 48);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(200, 145);
            this.pictureBoxController.TabIndex = 37;
            this.pictureBoxController.TabStop = false;
            // 
            // wizardStepUserControl1
            // 
            this.wizardStepUserControl1.Command = null;
            this.wizardStepUserControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.wizardStepUserControl1.LinkedVar = null;
            this.wizardStepUserControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardStepUserControl1.Name = "wizardStepUserControl1";
            this.wizardStepUserControl1.Size = new System.Drawing.Size(230, 450);
            this.wizardStepUserControl1.TabIndex = 0;
            // 
            // labelLeftSeperator
            // 
            this.labelLeftSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLeftSeperator.DisplayFormat.ReadOnly = false;
            this.labelLeftSeperator.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLeftSeperator.Location = new System.Drawing.Point(230, 0);
            this.labelLeftSeperator.Name = "labelLeftSeperator";
            this.labelLeftSeperator.Size = new System.Drawing.Size(2, 450);
            this.labelLeftSeperator.TabIndex = 1;
            this.labelLeftSeperator.TextVarLink = null;
            // 
            // ControllerPage
            // 
            this.Controls.Add(this.labelLeftSeperator);
            this.Controls.Add(this.wizardStepUserControl1);
            this.Controls.Add(this.groupLineController);
            this.Controls.Add(this.pictureBoxController);
            this.Controls.Add(this.comboPanelControlInterface);
            this.Controls.Add(this.comboPanelLoadVoltage);
            this.Controls.Add(this.comboPanelControllerType);
            this.Name = "ControllerPage";
            this.Size = new System.Drawing.Size(872, 450);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ControllerPageSetActive);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ControllerPageWizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ControllerPageWizardBack);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
