/*
 * Shows a read-only summary of the selected controller on a configuration wizard page: its type
 * name, the three option slots and a picture. SetupDataBinding creates panel-local variables and
 * binds four of them to read-only value panels. LoadValues fills those variables from the wizard
 * configuration and the controller repository, and Entering calls it again each time the page is
 * shown. When no controller is selected, a placeholder label covers the panels instead.
 * Incompatible controller/motor or option-slot pairs are shown in a different text colour, and the
 * convert link appears only for committed configurations that have a compatible counterpart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using CmmpAsTranslator = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASTranslationTable;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class CmmpAsControllerSummaryPanel : ConfigurationWizardUserControl
    {
        /// <summary>
        /// These variables are created in SetupDataBinding with the names of the matching global
        /// parameters and are written by LoadValues. They are null until SetupDataBinding has run,
        /// so LoadValues and UpdateLinkLabelVisibility depend on that call happening first.
        /// </summary>
        private StringVar _controllerType;
        private CMMPASVarsT.TypeConfigurationOptionSlotT _optionSlot1;
        private CMMPASVarsT.TypeConfigurationOptionSlotT _optionSlot2;
        private CMMPASVarsT.TypeConfigurationOptionSlotSafetyT _optionSlot3;
        private CMMPASVarsT.TypeControllerIntermediateCircuitCouplingT _powerSupply;

        private IContainer components;
        private PictureBox pictureBoxController;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineController;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelControllerType;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelOptionSlot1;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelOptionSlot2;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelOptionSlot3;
        private LinkLabel linkLabelChangeController;
        private EditorSDK.Forms.Label labelNoController;

        /// <summary>
        /// The global variables are cast on every access, so an InvalidCastException is thrown if
        /// the service provider holds a different parameter type.
        /// </summary>
        protected ICMMPASVarsT Params { get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; } }
        protected CmmpAsTranslator Translations { get { return (CmmpAsTranslator)ServiceProvider.TransTable; } }

        public CmmpAsControllerSummaryPanel()
        {
            InitializeComponent();

            SupportsPartNumber = false;
        }

        protected override void InitSP()
        {
            base.InitSP();
            // Subscribing to the online status lets the convert link's enabled state follow the
            // connection while the page is open.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
        }

        protected override void CleanupSP()
        {
            // This unsubscribes before the base cleanup, mirroring InitSP, so the global status
            // variable no longer references this panel's handler.
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            base.CleanupSP();
        }

        protected override void SetupDataBinding()
        {
            _controllerType = new StringVar(Params.CmmpAs.Configuration.Controller.Id.Name);
            _optionSlot1 = new CMMPASVarsT.TypeConfigurationOptionSlotT(Params.CmmpAs.Configuration.OptionSlot1.Name, ServiceProvider.VariantFactory);
            _optionSlot2 = new CMMPASVarsT.TypeConfigurationOptionSlotT(Params.CmmpAs.Configuration.OptionSlot2.Name, ServiceProvider.VariantFactory);
            _optionSlot3 = new CMMPASVarsT.TypeConfigurationOptionSlotSafetyT(Params.CmmpAs.Configuration.OptionSlot3.Name, ServiceProvider.VariantFactory);
            _powerSupply = new CMMPASVarsT.TypeControllerIntermediateCircuitCouplingT(Params.CmmpAs.Configuration.Controller.PowerSupply.Name, ServiceProvider.VariantFactory);

            roValuePanelControllerType.ValueVarLink = _controllerType;
            roValuePanelOptionSlot1.ValueVarLink = _optionSlot1;
            roValuePanelOptionSlot2.ValueVarLink = _optionSlot2;
            roValuePanelOptionSlot3.ValueVarLink = _optionSlot3;
        }

        protected override void SetupTranslations()
        {
            roValuePanelControllerType.LabelTranslationKey = Translations.ConfigurationController.ID;
            roValuePanelOptionSlot1.LabelTranslationKey = Translations.ConfigurationOptionSlot1.ID;
            roValuePanelOptionSlot2.LabelTranslationKey = Translations.ConfigurationOptionSlot2.ID;
            roValuePanelOptionSlot3.LabelTranslationKey = Translations.ConfigurationOptionSlot3.ID;
            labelNoController.TranslationKey = Translations.ConfigurationNoController.ID;

            // LinkLabel is a plain WinForms control with no TranslationKey property, so a separate
            // Translator is attached to its Text property instead.
            new Translator(linkLabelChangeController, "Text") { TransTable = (Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable, TranslationKey = Translations.ConfigurationChangeControllerType.ID };
        }

        protected override void LoadValues()
        {
            // The placeholder sits at the same position as the value panels and the picture.
            // Bringing it to front hides them behind it instead of hiding each one.
            labelNoController.Visible = !Configuration.ControllerId.HasValue;
            labelNoController.BringToFront();

            // Without a controller the method returns early. The variables keep their previous
            // values, and neither validation runs.
            if (!Configuration.ControllerId.HasValue)
                return;

            // Doku vorhanden? => Ja --> lade aus Dokumentation
            if (!Configuration.Data.ContainsKey(typeof(CmmpAsControllerData).Name))
            {
                // Arbeite auf defaults
                var data = new CmmpAsControllerData();
                // These are the defaults used when no stored data exists: slots 1 and 2 empty,
                // slot 3 set to the CAMCDSM1 safety option, and no intermediate circuit coupling.
                data.OptionSlot1 = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
                data.OptionSlot2 = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
                data.OptionSlot3 = CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCDSM1;
                data.PowerSupply = CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum.No;

                // The data is stored under the type name, so it is added only on the first visit.
                // Later visits read back the same object.
                Configuration.Data.Add(typeof(CmmpAsControllerData).Name, data);
            }

            // Lade aus Dokumentation
            var controllerRepository = Configuration.RepositoryFactory.GetControllerRepository();
            // The cast throws if some other type was stored under this key.
            CmmpAsControllerData configData = (CmmpAsControllerData) Configuration.Data[typeof(CmmpAsControllerData).Name];
            // An id that is not found in the repository returns null. In that case the
            // InvalidSelection text is shown instead of a name.
            Controller controller = controllerRepository.GetControllerById(Configuration.ControllerId.Value);
            if (controller != null)
            {
                _controllerType.Value = controller.Name;
            }
            else
            {
                _controllerType.Value = Translations.InvalidSelection.TranslatedMsg;
            }

            _optionSlot1.Value = configData.OptionSlot1;
            _optionSlot2.Value = configData.OptionSlot2;
            _optionSlot3.Value = configData.OptionSlot3;
            _powerSupply.Value = configData.PowerSupply;

            CMMPASVarsT.ConfigurationControllerFamilyEnum family = CmmpAsLogic.GetControllerFamilyByController(controllerRepository.GetControllerById(Configuration.ControllerId.Value));
            // Slot 3 is shown only for the Advanced controller family, but its value and
            // background colour are still set when it is hidden.
            roValuePanelOptionSlot3.Visible = family == CMMPASVarsT.ConfigurationControllerFamilyEnum.Advanced;
            // A yellow background marks slot 3 when it holds a safety card. Otherwise the
            // background is reset, so a colour left from an earlier visit is cleared.
            roValuePanelOptionSlot3.BackColor = CmmpAsLogic.IsSafetyCard(_optionSlot3.Value) ? Color.Yellow : SystemColors.Control;

            pictureBoxController.Image = (Configuration.RepositoryFactory.GetControllerRepository().GetControllerImage(Configuration.ControllerId.Value));

            // Both checks run after the variables are filled, because
            // ValidateOptionSlotCombination reads the slot values that were just assigned.
            ValidateControllerMotorCombination();
            ValidateOptionSlotCombination();
        }

        public override void Entering()
        {
            base.Entering();
            // The values are reloaded on every entry so that changes made on other wizard pages
            // appear here. The link check comes afterwards because it reads the controller name
            // that LoadValues writes.
            LoadValues();

            UpdateLinkLabelVisibility();
        }

        private void linkLabelChangeController_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is shown modally and disposed by the using block once it closes.
            using (var dialog = new CompatibilityModeEnableDialog(ServiceProvider))
                dialog.ShowDialog();
        }

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateLinkLabelVisibility();
        }
        
        /// <summary>
        /// Setzt das Forecolor der Controllerauswahl abhängig davon ob er mit der Motorauswahl kompatibel ist
        /// </summary>
        private void ValidateControllerMotorCombination()
        {
            // The check is skipped when no controller or no motor is set. The controller text then
            // keeps whatever colour it had before.
            if (!Configuration.ControllerId.HasValue || Configuration.Motor == null)
                return;

            bool isCompatible = false;

            // A user-defined motor is checked by its nominal voltage, while a catalog motor is
            // checked by its id.
            if (Configuration.Motor.IsUserDefinedMotor)
            {
                isCompatible = Configuration.RepositoryFactory.GetMotorRepository().IsMotorSupportedByController(Configuration.UserDefinedMotor.MotorData.NominalVoltage, Configuration.ControllerId.Value);
            }
            else
            {
                isCompatible = Configuration.RepositoryFactory.GetMotorRepository().IsMotorSupportedByController(Configuration.Motor.Id, Configuration.ControllerId.Value);
            }

            roValuePanelControllerType.ValueForeColor = isCompatible ? SystemColors.ControlText : Color.Chocolate;
        }

        /// <summary>
        /// Both slot texts turn Chocolate when the pair is forbidden; otherwise both are reset, so
        /// a highlight from an earlier visit is cleared.
        /// </summary>
        private void ValidateOptionSlotCombination()
        {
            if (CmmpAsLogic.IsForbiddenOptionSlotCombination(_optionSlot1.Value, _optionSlot2.Value))
            {
                roValuePanelOptionSlot1.ValueForeColor = Color.Chocolate;
                roValuePanelOptionSlot2.ValueForeColor = Color.Chocolate;
            }
            else
            {
                roValuePanelOptionSlot1.ValueForeColor = SystemColors.ControlText;
                roValuePanelOptionSlot2.ValueForeColor = SystemColors.ControlText;
            }
        }

        private void UpdateLinkLabelVisibility()
        {
            // The link is shown only when the configuration is committed and the
            // compatible-controller lookup returns a name for the displayed controller text.
            bool visible = !Configuration.Uncommitted && CmmpAsLogic.GetCompatibleM3ControllerName(_controllerType.TextValue) != null;

            // Control must be disabled when online -> otherwise the translated text is shown
            linkLabelChangeController.Enabled = Params.Drives.Device.Status.Offline.Value;
            linkLabelChangeController.Visible = visible;
            // The link starts at x = 296. A width of 280 ends the type panel at 10 + 280 = 290,
            // leaving room for the link; 408 matches the slot panels when the link is hidden.
            roValuePanelControllerType.Width = visible ? 280 : 408;
        }

        #region Designer Code

        /// <summary>
        /// SetChildIndex moves each control to index 0, the front of the z-order. After the last
        /// call the link label is frontmost and the placeholder label rearmost, until LoadValues
        /// brings the placeholder to front.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.roValuePanelControllerType = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelOptionSlot1 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelOptionSlot2 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.roValuePanelOptionSlot3 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.linkLabelChangeController = new System.Windows.Forms.LinkLabel();
            this.labelNoController = new Zallevia.EditorSDK.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxController
            // 
            this.pictureBoxController.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxController.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBoxController.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxController.Location = new System.Drawing.Point(430, 29);
            this.pictureBoxController.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(170, 120);
            this.pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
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
            this.groupLineController.Margin = new System.Windows.Forms.Padding(10, 0, 10, 3);
            this.groupLineController.Name = "groupLineController";
            this.groupLineController.Size = new System.Drawing.Size(590, 23);
            this.groupLineController.TabIndex = 2;
            this.groupLineController.Title = "Controller";
            // 
            // roValuePanelControllerType
            // 
            this.roValuePanelControllerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelControllerType.BackColor = System.Drawing.SystemColors.Control;
            this.roValuePanelControllerType.Command = null;
            this.roValuePanelControllerType.EnumBinding = true;
            this.roValuePanelControllerType.IgnoreTranslationError = true;
            this.roValuePanelControllerType.LabelText = "Controller-Typ:";
            this.roValuePanelControllerType.LabelWidth = 140F;
            this.roValuePanelControllerType.LinkedVar = null;
            this.roValuePanelControllerType.Location = new System.Drawing.Point(10, 29);
            this.roValuePanelControllerType.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.roValuePanelControllerType.Name = "roValuePanelControllerType";
            this.roValuePanelControllerType.Size = new System.Drawing.Size(280, 24);
            this.roValuePanelControllerType.TabIndex = 7;
            this.roValuePanelControllerType.UnitText = "";
            this.roValuePanelControllerType.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelControllerType.ValueDisplayFormat = variantFormat1;
            this.roValuePanelControllerType.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelControllerType.ValueText = "CMMP-AS-C10-11A-P3-M3";
            this.roValuePanelControllerType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelControllerType.ValueTranslate = true;
            // 
            // roValuePanelOptionSlot1
            // 
            this.roValuePanelOptionSlot1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelOptionSlot1.BackColor = System.Drawing.SystemColors.Control;
            this.roValuePanelOptionSlot1.Command = null;
            this.roValuePanelOptionSlot1.EnumBinding = true;
            this.roValuePanelOptionSlot1.IgnoreTranslationError = true;
            this.roValuePanelOptionSlot1.LabelText = "Optionsschacht 1:";
            this.roValuePanelOptionSlot1.LabelWidth = 140F;
            this.roValuePanelOptionSlot1.LinkedVar = null;
            this.roValuePanelOptionSlot1.Location = new System.Drawing.Point(10, 59);
            this.roValuePanelOptionSlot1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.roValuePanelOptionSlot1.Name = "roValuePanelOptionSlot1";
            this.roValuePanelOptionSlot1.Size = new System.Drawing.Size(408, 24);
            this.roValuePanelOptionSlot1.TabIndex = 8;
            this.roValuePanelOptionSlot1.UnitText = "";
            this.roValuePanelOptionSlot1.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelOptionSlot1.ValueDisplayFormat = variantFormat2;
            this.roValuePanelOptionSlot1.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelOptionSlot1.ValueText = "Leer";
            this.roValuePanelOptionSlot1.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelOptionSlot1.ValueTranslate = true;
            // 
            // roValuePanelOptionSlot2
            // 
            this.roValuePanelOptionSlot2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelOptionSlot2.BackColor = System.Drawing.SystemColors.Control;
            this.roValuePanelOptionSlot2.Command = null;
            this.roValuePanelOptionSlot2.EnumBinding = true;
            this.roValuePanelOptionSlot2.IgnoreTranslationError = true;
            this.roValuePanelOptionSlot2.LabelText = "Optionsschacht 2:";
            this.roValuePanelOptionSlot2.LabelWidth = 140F;
            this.roValuePanelOptionSlot2.LinkedVar = null;
            this.roValuePanelOptionSlot2.Location = new System.Drawing.Point(10, 89);
            this.roValuePanelOptionSlot2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.roValuePanelOptionSlot2.Name = "roValuePanelOptionSlot2";
            this.roValuePanelOptionSlot2.Size = new System.Drawing.Size(408, 24);
            this.roValuePanelOptionSlot2.TabIndex = 9;
            this.roValuePanelOptionSlot2.UnitText = "";
            this.roValuePanelOptionSlot2.UnitWidth = 0F;
            variantFormat3.ReadOnly = false;
            this.roValuePanelOptionSlot2.ValueDisplayFormat = variantFormat3;
            this.roValuePanelOptionSlot2.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelOptionSlot2.ValueText = "Leer";
            this.roValuePanelOptionSlot2.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelOptionSlot2.ValueTranslate = true;
            // 
            // roValuePanelOptionSlot3
            // 
            this.roValuePanelOptionSlot3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelOptionSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.roValuePanelOptionSlot3.Command = null;
            this.roValuePanelOptionSlot3.EnumBinding = true;
            this.roValuePanelOptionSlot3.IgnoreTranslationError = true;
            this.roValuePanelOptionSlot3.LabelText = "Optionsschacht 3:";
            this.roValuePanelOptionSlot3.LabelWidth = 140F;
            this.roValuePanelOptionSlot3.LinkedVar = null;
            this.roValuePanelOptionSlot3.Location = new System.Drawing.Point(10, 119);
            this.roValuePanelOptionSlot3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.roValuePanelOptionSlot3.Name = "roValuePanelOptionSlot3";
            this.roValuePanelOptionSlot3.Size = new System.Drawing.Size(408, 24);
            this.roValuePanelOptionSlot3.TabIndex = 10;
            this.roValuePanelOptionSlot3.UnitText = "";
            this.roValuePanelOptionSlot3.UnitWidth = 0F;
            variantFormat4.ReadOnly = false;
            this.roValuePanelOptionSlot3.ValueDisplayFormat = variantFormat4;
            this.roValuePanelOptionSlot3.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelOptionSlot3.ValueText = "Leer";
            this.roValuePanelOptionSlot3.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelOptionSlot3.ValueTranslate = true;
            // 
            // linkLabelChangeController
            // 
            this.linkLabelChangeController.ActiveLinkColor = System.Drawing.Color.DarkGray;
            this.linkLabelChangeController.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.linkLabelChangeController.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelChangeController.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.linkLabelChangeController.Location = new System.Drawing.Point(296, 32);
            this.linkLabelChangeController.Name = "linkLabelChangeController";
            this.linkLabelChangeController.Size = new System.Drawing.Size(128, 13);
            this.linkLabelChangeController.TabIndex = 11;
            this.linkLabelChangeController.TabStop = true;
            this.linkLabelChangeController.Text = "In ...-M3 umwandeln...";
            this.linkLabelChangeController.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabelChangeController.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelChangeController_LinkClicked);
            // 
            // labelNoController
            // 
            this.labelNoController.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNoController.DisplayFormat.ReadOnly = false;
            this.labelNoController.Location = new System.Drawing.Point(10, 29);
            this.labelNoController.Name = "labelNoController";
            this.labelNoController.Size = new System.Drawing.Size(590, 120);
            this.labelNoController.TabIndex = 12;
            this.labelNoController.Text = "Kein Controller ausgewählt!";
            this.labelNoController.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNoController.TextVarLink = null;
            // 
            // CmmpAsControllerSummaryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.SupportsPartNumber = false;
            this.Controls.Add(this.linkLabelChangeController);
            this.Controls.Add(this.roValuePanelOptionSlot3);
            this.Controls.Add(this.roValuePanelOptionSlot2);
            this.Controls.Add(this.roValuePanelOptionSlot1);
            this.Controls.Add(this.roValuePanelControllerType);
            this.Controls.Add(this.groupLineController);
            this.Controls.Add(this.pictureBoxController);
            this.Controls.Add(this.labelNoController);
            this.Name = "CmmpAsControllerSummaryPanel";
            this.Size = new System.Drawing.Size(610, 159);
            this.SupportsPartNumber = false;
            this.Controls.SetChildIndex(this.labelNoController, 0);
            this.Controls.SetChildIndex(this.pictureBoxController, 0);
            this.Controls.SetChildIndex(this.groupLineController, 0);
            this.Controls.SetChildIndex(this.roValuePanelControllerType, 0);
            this.Controls.SetChildIndex(this.roValuePanelOptionSlot1, 0);
            this.Controls.SetChildIndex(this.roValuePanelOptionSlot2, 0);
            this.Controls.SetChildIndex(this.roValuePanelOptionSlot3, 0);
            this.Controls.SetChildIndex(this.linkLabelChangeController, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
