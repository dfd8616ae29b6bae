namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Homing
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
    using Zallevia.Common.Translation;

    public class HomingSettingsPage : Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.CmmoBaseMainPage
    {
        System.ComponentModel.IContainer components;

        GroupBox                    groupBoxOptions;
        CheckBox                    checkBoxGoToAxisZeroPoint;
        CheckBox                    checkBoxAutomaticHoming;
        GroupBox                    groupBoxTimeoutMonitoring;
        CmmoBaseValuePanel          valuePanelTimeout;

        public HomingSettingsPage() : base()
        {
            InitializeComponent();
        }

        protected override void SetupDataBinding()
        {
            checkBoxGoToAxisZeroPoint.CheckedVarLink    = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint;
            checkBoxAutomaticHoming.CheckedVarLink      = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming;
            valuePanelTimeout.LimitedValueVarLink       = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout;
        }

        protected override void SetupTranslations()
        {
            groupBoxOptions.TranslationKey              = Translations.ParameterPageHomingOptions.ID;
            checkBoxGoToAxisZeroPoint.TranslationKey    = Translations.ParameterPageHomingGoToAxisZeroPoint.ID;
            checkBoxAutomaticHoming.TranslationKey      = Translations.ParameterPageHomingAutomaticHoming.ID;
            groupBoxTimeoutMonitoring.TranslationKey    = Translations.ParameterPageHomingTimeoutMonitoring.ID;
            valuePanelTimeout.LabelTranslationKey       = Translations.ParameterPageHomingTimeout.ID;
        }

        protected override void SetupUnitTypes()
        {
            valuePanelTimeout.UnitType                  = "Time";
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile                   = "HomingSettings";
            checkBoxGoToAxisZeroPoint.HelpInfo.Bookmark = "GoToAxisZeroPoint";
            checkBoxAutomaticHoming.HelpInfo.Bookmark   = "AutomaticHoming";
            valuePanelTimeout.HelpInfo.Bookmark         = "Timeout";
        }

        public override bool IsValid() {
            return Params.CmmoBase.Data.Axis.Homing.GetVar().Valid;
        }

        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                System.Collections.Generic.List<Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit>
                    syncUnits = new System.Collections.Generic.List<Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit>();

                syncUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(checkBoxGoToAxisZeroPoint));
                syncUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(checkBoxAutomaticHoming));
                syncUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SynchronisationUnitCmmoBase(valuePanelTimeout));

                return new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter(Translations.ParameterPageHoming.ID,
                     new string[] { "UploadHomingSettings" },
                     new string[] { "DownloadHomingSettings" },
                     syncUnits.ToArray());
            }
        }

        protected override void InitSP()
        {
            base.InitSP();

            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged              += ControlInterface_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged                     += Target_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged                 += MotorOperationMode_ValueChanged;

            UpdateEditability();
        }

        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged              -= ControlInterface_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged                     -= Target_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged                 -= MotorOperationMode_ValueChanged;

            base.CleanupSP();
        }

        public override void OnSelection()
        {
            base.OnSelection();

            UpdateEditability();
        }

        void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        void Target_ValueChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        void MotorOperationMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        void UpdateEditability()
        {
            checkBoxAutomaticHoming.Enabled                   = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value == CMMOBaseVarsT.ControlInterfacesEnum.ValveType;
            checkBoxGoToAxisZeroPoint.Enabled                 = (Params.CmmoBase.Data.Axis.Homing.Method.Target.Value != CMMOBaseVarsT.HomingMethodTargetsEnum.Block);

            // timeout parameter is visible only in operated mode and homing to a homing switch without index
            groupBoxTimeoutMonitoring.Visible                 = (Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.Operated) &&
                                                                (Params.CmmoBase.Data.Axis.Homing.Method.Target.Value == CMMOBaseVarsT.HomingMethodTargetsEnum.HomingSwitchWithoutIndex);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxAutomaticHoming = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxGoToAxisZeroPoint = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxTimeoutMonitoring = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelTimeout = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxTimeoutMonitoring.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add(this.checkBoxAutomaticHoming);
            this.groupBoxOptions.Controls.Add(this.checkBoxGoToAxisZeroPoint);
            this.groupBoxOptions.Location = new System.Drawing.Point(10, 63);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(400, 83);
            this.groupBoxOptions.TabIndex = 3;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Optionen";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // checkBoxAutomaticHoming
            // 
            this.checkBoxAutomaticHoming.CheckedVarLink = null;
            this.checkBoxAutomaticHoming.Location = new System.Drawing.Point(5, 49);
            this.checkBoxAutomaticHoming.Name = "checkBoxAutomaticHoming";
            this.checkBoxAutomaticHoming.Size = new System.Drawing.Size(389, 24);
            this.checkBoxAutomaticHoming.TabIndex = 2;
            this.checkBoxAutomaticHoming.Text = "Automatische Referenzfahrt";
            this.checkBoxAutomaticHoming.UseVisualStyleBackColor = true;
            // 
            // checkBoxGoToAxisZeroPoint
            // 
            this.checkBoxGoToAxisZeroPoint.CheckedVarLink = null;
            this.checkBoxGoToAxisZeroPoint.Location = new System.Drawing.Point(5, 19);
            this.checkBoxGoToAxisZeroPoint.Name = "checkBoxGoToAxisZeroPoint";
            this.checkBoxGoToAxisZeroPoint.Size = new System.Drawing.Size(389, 24);
            this.checkBoxGoToAxisZeroPoint.TabIndex = 1;
            this.checkBoxGoToAxisZeroPoint.Text = "Fahrt auf Achsennullpunkt nach Referenzfahrt";
            this.checkBoxGoToAxisZeroPoint.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeoutMonitoring
            // 
            this.groupBoxTimeoutMonitoring.ComponentsEnabled = true;
            this.groupBoxTimeoutMonitoring.Controls.Add(this.valuePanelTimeout);
            this.groupBoxTimeoutMonitoring.Location = new System.Drawing.Point(10, 152);
            this.groupBoxTimeoutMonitoring.Name = "groupBoxTimeoutMonitoring";
            this.groupBoxTimeoutMonitoring.Size = new System.Drawing.Size(400, 49);
            this.groupBoxTimeoutMonitoring.TabIndex = 15;
            this.groupBoxTimeoutMonitoring.TabStop = false;
            this.groupBoxTimeoutMonitoring.Text = "Timeout-Überwachung";
            this.groupBoxTimeoutMonitoring.TranslationKey = null;
            // 
            // valuePanelTimeout
            // 
            this.valuePanelTimeout.Command = null;
            this.valuePanelTimeout.LabelText = "Timeout-Dauer:";
            this.valuePanelTimeout.LabelWidth = 144F;
            this.valuePanelTimeout.LinkedVar = null;
            this.valuePanelTimeout.Location = new System.Drawing.Point(6, 19);
            this.valuePanelTimeout.Name = "valuePanelTimeout";
            this.valuePanelTimeout.Size = new System.Drawing.Size(264, 24);
            this.valuePanelTimeout.TabIndex = 6;
            this.valuePanelTimeout.UnitText = "";
            this.valuePanelTimeout.UnitWidth = 56F;
            this.valuePanelTimeout.ValueText = "";
            // 
            // HomingSettingsPage
            // 
            this.Controls.Add(this.groupBoxTimeoutMonitoring);
            this.Controls.Add(this.groupBoxOptions);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HomingSettingsPage";
            this.Size = new System.Drawing.Size(821, 534);
            this.Controls.SetChildIndex(this.groupBoxOptions, 0);
            this.Controls.SetChildIndex(this.groupBoxTimeoutMonitoring, 0);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxTimeoutMonitoring.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
