using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Homing
{
    /// <summary>
    /// UserControl for configuration of homing methods.
    /// </summary>
    public class HomingMethodPage : CmmoBaseMainPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxParameters;
        private UI.Controls.CmmoBaseValuePanel valuePanelVelocity;
        private UI.Controls.CmmoBaseValuePanel valuePanelAcceleration;
        private UI.Controls.CmmoBaseValuePanel valuePanelForceLimit;
        private UI.Controls.NewConfigurationInfoPanel newConfigurationInfoPanel1;
        private PictureBox pictureBox1;
        private IconboxUserControl iconBox;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxHomingMethode;
        private ComboPanel comboPanelHomingTarget;
        private Zallevia.EditorSDK.Forms.Label labelHomingNote;
        private ReadOnlyValuePanel roValuePanelHomingDirection;
              
        private readonly ConvertToHomingMethod _converter = new ConvertToHomingMethod();
        
    
        public HomingMethodPage() {
            InitializeComponent();
            iconBox.Icon = SystemIcons.Information;
            DependsOnConfiguration = false;
        }

        private HomingMethod CurrentHomingMethod
        {
            get
            {
                var target = Params.CmmoBase.Data.Axis.Homing.Method.Target.Value;
                var direction = Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value;

                return _converter.GetHomingMethod(target, direction);
            }
        }

        /// <summary>
        /// Setup data bindings of the GUI components.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboPanelHomingTarget.ValueVarLink = Params.CmmoBase.Data.Axis.Homing.Method.Target;
            valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.Parameters.MaxAcceleration;
            valuePanelForceLimit.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.Parameters.ForceLimit;            
        }

        /// <summary>
        /// Setup unit types of the GUI components.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelVelocity.UnitType = "Velocity";
            valuePanelAcceleration.UnitType = "Acceleration";
            valuePanelForceLimit.UnitType = "Force";
        }

        /// <summary>
        /// Setup translations of the GUI components.
        /// </summary>
        protected override void SetupTranslations()
        {
            comboPanelHomingTarget.LabelTranslationKey = Translations.OnlinePageHomingLabelTarget.ID;
            groupBoxHomingMethode.TranslationKey = Translations.ParameterPageHomingHomingMethod.ID;
            groupBoxParameters.TranslationKey = Translations.ParameterPageHomingParameters.ID;
            roValuePanelHomingDirection.LabelTranslationKey = Translations.ParameterPageHomingDirection.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.ParameterPageHomingSearchVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageHomingMaxAcceleration.ID;
            valuePanelForceLimit.LabelTranslationKey = Translations.ParameterPageHomingForceLimit.ID;
            labelHomingNote.TranslationKey = Translations.ParameterPageHomingNote.ID;       
        }

        /// <summary>
        /// Setup context help bookmarks and file names.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "HomingMethod";
            comboPanelHomingTarget.HelpInfo.Bookmark = "HomingTarget";
            roValuePanelHomingDirection.HelpInfo.Bookmark = "HomingDirection";
            valuePanelVelocity.Bookmark = "SearchVelocity";
            valuePanelAcceleration.Bookmark = "MaxAcceleration";
            valuePanelForceLimit.Bookmark = "ForceLimit";
        }
      
        #region SP: Start/Cleanup

        /// <summary>
        /// Initialize stuff at the beginning of SP
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            //initialize controls that are now enabled
            comboPanelHomingTarget.ComboBoxFilter = new HomingMethodComboBoxFilter();
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged += MethodTarget_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanged += Direction_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged += PointOfOrigin_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged += ConfigurationPresent_ValueChanged;
            Translations.LanguageChanged += Translations_LanguageChanged;

            UpdateMethodImage();
            UpdateHomingInformationExcm();
        }

        /// <summary>
        /// Cleanup at SP end
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged -= PointOfOrigin_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged -= MethodTarget_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanged -= Direction_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged -= ConfigurationPresent_ValueChanged;
            Translations.LanguageChanged -= Translations_LanguageChanged;

            base.CleanupSP();
        }

        #endregion

        #region IParameterPage Members

        /// <summary>
        /// Check the validity of the parameter page.
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            return Params.CmmoBase.Data.Axis.Homing.GetVar().Valid;            
        }

        /// <summary>
        /// Defines the parameter transfer order and robustness behaviour between device and PC
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var syncUnits = new List<SynchronisationUnit>();

                #region Add SynchronisationUnits
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelVelocity));
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelAcceleration));
                syncUnits.Add(new SynchronisationUnitCmmoBase(valuePanelForceLimit));
               
                #endregion

                return new CommunicationAdapter(
                    Translations.ParameterPageHoming.ID,
                    new[]{"UploadHoming"},
                    new[]{"DownloadHoming"},
                    syncUnits.ToArray());
            }
        }


        /// <summary>
        /// Called when the parameter page is no longer active.
        /// </summary>
        public override void OnDeselection() {
            ServiceProvider.SendCommand("TeachLostFocus", CommandEventArgs.Empty);
            base.OnDeselection();
        }


        /// <summary>
        /// Called when the parameter page becomes active.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            UpdateMethodImage();
            UpdateHomingInformationExcm();
            UpdateEnabled();
        }

        #endregion

        /// <summary>
        /// Event handler for change of configuration present.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigurationPresent_ValueChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// Event handler for change of method target.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MethodTarget_ValueChanged(object sender, EventArgs e)
        {
            UpdateMethodImage();
            UpdateHomingInformationExcm();
        }

        /// <summary>
        /// Event handler for change of direction.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Direction_ValueChanged(object sender, EventArgs e)
        {
            UpdateMethodImage();
            UpdateHomingInformationExcm();
        }

        /// <summary>
        /// Event handler for change of point of origin.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PointOfOrigin_ValueChanged(object sender, EventArgs e)
        {
            UpdateMethodImage();
            UpdateHomingInformationExcm();
        }

        /// <summary>
        /// Event handler for change of language.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Translations_LanguageChanged(object sender, EventArgs e)
        {
            UpdateMethodImage();
            UpdateHomingInformationExcm();
        }

        /// <summary>
        /// Update the enabled state of the controls according to configuration present.
        /// </summary>
        private void UpdateEnabled()
        {
            bool enable = Params.CmmoBase.Runtime.Configuration.Present.Value;

            valuePanelAcceleration.Enabled = enable;
            valuePanelVelocity.Enabled = enable;
            roValuePanelHomingDirection.Enabled = enable;
            labelHomingNote.Enabled = enable;
            iconBox.Enabled = enable;
            pictureBox1.Enabled = enable;
            comboPanelHomingTarget.Enabled = false;
            valuePanelForceLimit.Enabled = false;
        }

        private void UpdateMethodImage()
        {
            switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
            {
                case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
                    pictureBox1.Image = Resources.ParameterPage_Homing_P1;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
                    pictureBox1.Image = Resources.ParameterPage_Homing_P2;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
                    pictureBox1.Image = Resources.ParameterPage_Homing_P3;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
                    pictureBox1.Image = Resources.ParameterPage_Homing_P4;
                    break;
            }
        }


        private void UpdateHomingInformationExcm()
        {
            switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
            {
                case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(
                        Translations.EnumPointOfOriginLowerLeftCorner1.ID);
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(
                        Translations.EnumPointOfOriginLowerRightCorner2.ID);
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(
                        Translations.EnumPointOfOriginUpperLeftCorner3.ID);
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
                    roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(
                        Translations.EnumPointOfOriginUpperRightCorner4.ID);
                    break;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var variantFormat2 = new VariantFormat();
            this.groupBoxParameters = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelForceLimit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.iconBox = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.groupBoxHomingMethode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.roValuePanelHomingDirection = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.labelHomingNote = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelHomingTarget = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxParameters.SuspendLayout();
            this.groupBoxHomingMethode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.ComponentsEnabled = true;
            this.groupBoxParameters.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxParameters.Controls.Add(this.valuePanelForceLimit);
            this.groupBoxParameters.Controls.Add(this.valuePanelVelocity);
            this.groupBoxParameters.Location = new System.Drawing.Point(12, 200);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(400, 115);
            this.groupBoxParameters.TabIndex = 2;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameter";
            this.groupBoxParameters.TranslationKey = null;
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(12, 49);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(284, 24);
            this.valuePanelAcceleration.TabIndex = 1;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelForceLimit
            // 
            this.valuePanelForceLimit.Command = null;
            this.valuePanelForceLimit.LabelText = "Kraftgrenze:";
            this.valuePanelForceLimit.LabelWidth = 144F;
            this.valuePanelForceLimit.LinkedVar = null;
            this.valuePanelForceLimit.Location = new System.Drawing.Point(12, 79);
            this.valuePanelForceLimit.Name = "valuePanelForceLimit";
            this.valuePanelForceLimit.Size = new System.Drawing.Size(284, 24);
            this.valuePanelForceLimit.TabIndex = 2;
            this.valuePanelForceLimit.UnitText = "";
            this.valuePanelForceLimit.UnitWidth = 56F;
            this.valuePanelForceLimit.ValueText = "";
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Geschwindigkeit:";
            this.valuePanelVelocity.LabelWidth = 144F;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(12, 19);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(284, 24);
            this.valuePanelVelocity.TabIndex = 0;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1561, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // iconBox
            // 
            this.iconBox.Command = null;
            this.iconBox.Icon = null;
            this.iconBox.LinkedVar = null;
            this.iconBox.Location = new System.Drawing.Point(12, 86);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(32, 32);
            this.iconBox.TabIndex = 2;
            // 
            // groupBoxHomingMethode
            // 
            this.groupBoxHomingMethode.ComponentsEnabled = true;
            this.groupBoxHomingMethode.Controls.Add(this.roValuePanelHomingDirection);
            this.groupBoxHomingMethode.Controls.Add(this.labelHomingNote);
            this.groupBoxHomingMethode.Controls.Add(this.comboPanelHomingTarget);
            this.groupBoxHomingMethode.Controls.Add(this.iconBox);
            this.groupBoxHomingMethode.Location = new System.Drawing.Point(12, 60);
            this.groupBoxHomingMethode.Name = "groupBoxHomingMethode";
            this.groupBoxHomingMethode.Size = new System.Drawing.Size(400, 133);
            this.groupBoxHomingMethode.TabIndex = 1;
            this.groupBoxHomingMethode.TabStop = false;
            this.groupBoxHomingMethode.Text = "Referenzfahrtmethode";
            this.groupBoxHomingMethode.TranslationKey = null;
            // 
            // roValuePanelHomingDirection
            // 
            this.roValuePanelHomingDirection.Command = null;
            this.roValuePanelHomingDirection.LabelText = "Richtung:";
            this.roValuePanelHomingDirection.LabelWidth = 144F;
            this.roValuePanelHomingDirection.LinkedVar = null;
            this.roValuePanelHomingDirection.Location = new System.Drawing.Point(12, 54);
            this.roValuePanelHomingDirection.Name = "roValuePanelHomingDirection";
            this.roValuePanelHomingDirection.Size = new System.Drawing.Size(324, 18);
            this.roValuePanelHomingDirection.TabIndex = 1;
            this.roValuePanelHomingDirection.UnitText = "";
            this.roValuePanelHomingDirection.UnitWidth = 0F;
            variantFormat2.ReadOnly = false;
            this.roValuePanelHomingDirection.ValueDisplayFormat = variantFormat2;
            this.roValuePanelHomingDirection.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelHomingDirection.ValueText = "Eckpunkt 1";
            this.roValuePanelHomingDirection.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelHomingNote
            // 
            this.labelHomingNote.DisplayFormat.ReadOnly = false;
            this.labelHomingNote.Location = new System.Drawing.Point(54, 90);
            this.labelHomingNote.Name = "labelHomingNote";
            this.labelHomingNote.Size = new System.Drawing.Size(324, 29);
            this.labelHomingNote.TabIndex = 3;
            this.labelHomingNote.Text = "Referenzfahrt geht nach Hause";
            this.labelHomingNote.TextVarLink = null;
            this.labelHomingNote.TextWrap = true;
            // 
            // comboPanelHomingTarget
            // 
            this.comboPanelHomingTarget.ComboBoxFilter = null;
            this.comboPanelHomingTarget.Command = null;
            this.comboPanelHomingTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelHomingTarget.LabelText = "Ziel:";
            this.comboPanelHomingTarget.LabelWidth = 144;
            this.comboPanelHomingTarget.LinkedVar = null;
            this.comboPanelHomingTarget.Location = new System.Drawing.Point(12, 24);
            this.comboPanelHomingTarget.Name = "comboPanelHomingTarget";
            this.comboPanelHomingTarget.SelectedIndex = -1;
            this.comboPanelHomingTarget.SelectedItem = null;
            this.comboPanelHomingTarget.SelectedValue = null;
            this.comboPanelHomingTarget.Size = new System.Drawing.Size(384, 24);
            this.comboPanelHomingTarget.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(430, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(170, 175);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // HomingMethodPage
            // 
            this.Controls.Add(this.groupBoxHomingMethode);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.groupBoxParameters);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HomingMethodPage";
            this.Size = new System.Drawing.Size(1561, 999);
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxHomingMethode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
