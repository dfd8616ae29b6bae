namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.Common.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

    /// <summary>
    /// Main page of a <em>TORNETOR plug-in</em> that displays the
    /// <em>I/O configuration</em> of the controller and a summary
    /// of the available digital inputs and outputs.
    /// </summary>
    internal class IOConfigurationPanel : CmmpAsMainPage
    {
        private EditorSDK.Forms.GroupBox groupBoxAnalogInputs;
        private EditorSDK.Forms.GroupBox groupBoxDigitalOutputs;
        private EditorSDK.Forms.GroupBox groupBoxSummary;
        private EditorSDK.Forms.Label labelAnalogInput0;
        private EditorSDK.Forms.Label labelAnalogInput1;
        private EditorSDK.Forms.Label labelAnalogInput2;
        private EditorSDK.Forms.TextBox textBoxAnalogInput0;
        private EditorSDK.Forms.CheckBox checkBoxAnalogInput1;
        private EditorSDK.Forms.CheckBox checkBoxAnalogInput2;
        private EditorSDK.Forms.TextBox textBoxDigitalOutput0;
        private EditorSDK.Forms.Label labelDigitalOutput1;
        private EditorSDK.Forms.Label labelDigitalOutput0;
        private EditorSDK.Forms.CheckBox checkBoxDigitalOutput2;
        private EditorSDK.Forms.TextBox textBoxDigitalOutput1;
        private EditorSDK.Forms.Label labelDigitalOutput2;
        private EditorSDK.Forms.Label labelDigitalOutput3;
        private EditorSDK.Forms.CheckBox checkBoxDigitalOutput3;
        private EditorSDK.Forms.TextBox textBoxDigitalInput0To9;
        private EditorSDK.Forms.Label labelDigitalInput0To9;
        private EditorSDK.Forms.TextBox textBoxDigitalInput10;
        private EditorSDK.Forms.Label labelDigitalInput10;
        private EditorSDK.Forms.TextBox textBoxDigitalInput11;
        private EditorSDK.Forms.Label labelDigitalInput11;
        private EditorSDK.Forms.TextBox textBoxDigitalInput12;
        private EditorSDK.Forms.Label labelDigitalInput12;
        private EditorSDK.Forms.TextBox textBoxDigitalInput13;
        private EditorSDK.Forms.Label labelDigitalInput13;
        private EditorSDK.Forms.Label labelDigitalInput_01;
        private EditorSDK.Forms.Label labelDigitalInput_02;
        private EditorSDK.Forms.TextBox textBoxDigitalInput_01;
        private EditorSDK.Forms.TextBox textBoxDigitalInput_02;
        private EditorSDK.Forms.Label labelDigitalOutput_02;
        private EditorSDK.Forms.Label labelDigitalOutput_01;
        private EditorSDK.Forms.TextBox textBoxDigitalOutput_02;
        private EditorSDK.Forms.TextBox textBoxDigitalOutput_01;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="IOConfigurationPanel" /> class.
        /// </summary>
        public IOConfigurationPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the PlugIn's adapter that is used to handle the download and <br />
        /// upload process in the communication justification.
        /// </summary>
        /// <value>The CommunicationAdapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList syncUnits = new ArrayList();
                syncUnits.Add(new SynchronisationUnit(this.checkBoxAnalogInput1));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxAnalogInput2));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxDigitalOutput2));
                syncUnits.Add(new SynchronisationUnit(this.checkBoxDigitalOutput3));

                CommunicationAdapter adapter = new CommunicationAdapter(
                    Translations.TreeViewIOConfiguration.ID,
                    new string[] { "UploadPageIOConfiguration" },
                    new string[] { "DownloadPageIOConfiguration" },
                    (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));

                return adapter;
            }
        }

        #region EventHandling

        #region IPlugInMainPage

        protected override void InitSP()
        {
            base.InitSP();

            this.ServiceProvider.TransTable.LanguageChanged += new EventHandler(this.TransTable_LanguageChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanged += new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanged += new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.ValueChanged += new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.ValueChanged += new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged += new EventHandler(this.IOExtension1Used_ValueChanged);
            Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged += new EventHandler(this.IOExtension2Used_ValueChanged);

            this.UpdateSummary();
        }

        protected override void CleanupSP()
        {
            this.ServiceProvider.TransTable.LanguageChanged -= new EventHandler(this.TransTable_LanguageChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanged -= new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanged -= new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.ValueChanged -= new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.ValueChanged -= new EventHandler(this.UseAsDigitalInput_ValueChanged);
            Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged -= new EventHandler(this.IOExtension1Used_ValueChanged);
            Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged -= new EventHandler(this.IOExtension2Used_ValueChanged);

            base.CleanupSP();
        }

        protected override void SetupDataBinding()
        {
            this.checkBoxAnalogInput1.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.FullName;
            this.checkBoxAnalogInput2.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.FullName;
            this.checkBoxDigitalOutput2.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.FullName;
            this.checkBoxDigitalOutput3.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.FullName;
        }

        protected override void SetupTranslations()
        {
            this.textBoxDigitalInput0To9.Text = Translations.IOConfigurationCommonDigitalInputStatus.ID;

            this.groupBoxAnalogInputs.TranslationKey = Translations.IOConfigurationCommonAnalogInputs.ID;
            this.groupBoxDigitalOutputs.TranslationKey = Translations.IOConfigurationCommonDigitalOutputs.ID;
            this.groupBoxSummary.TranslationKey = Translations.IOConfigurationCommonSummary.ID;

            this.checkBoxAnalogInput1.TranslationKey = Translations.IOConfigurationCommonAnalogInput1.ID;
            this.checkBoxAnalogInput2.TranslationKey = Translations.IOConfigurationCommonAnalogInput2.ID;
            this.checkBoxDigitalOutput2.TranslationKey = Translations.IOConfigurationCommonDigitalOutput2.ID;
            this.checkBoxDigitalOutput3.TranslationKey = Translations.IOConfigurationCommonDigitalOutput3.ID;

            this.labelDigitalInput_01.TranslationKey = Translations.IOConfigurationCommonDigitalInputExt1.ID;
            this.labelDigitalInput_02.TranslationKey = Translations.IOConfigurationCommonDigitalInputExt2.ID;
            this.labelDigitalOutput_01.TranslationKey = Translations.IOConfigurationCommonDigitalOutputExt1.ID;
            this.labelDigitalOutput_02.TranslationKey = Translations.IOConfigurationCommonDigitalOutputExt2.ID;
        }

        protected override void SetupHelp()
        {
            base.HelpInfo.HelpFile = this.GetType().Name;

            this.textBoxAnalogInput0.HelpInfo.Bookmark = Translations.IOConfigurationCommonAnalogInput0.ID;
            this.checkBoxAnalogInput1.HelpInfo.Bookmark = Translations.IOConfigurationCommonAnalogInput1.ID;
            this.checkBoxAnalogInput2.HelpInfo.Bookmark = Translations.IOConfigurationCommonAnalogInput2.ID;

            this.textBoxDigitalOutput0.HelpInfo.Bookmark = Translations.IOConfigurationCommonDigitalOutput0.ID;
            this.checkBoxDigitalOutput2.HelpInfo.Bookmark = Translations.IOConfigurationCommonDigitalOutput2.ID;
            this.textBoxDigitalOutput1.HelpInfo.Bookmark = Translations.IOConfigurationCommonDigitalOutput1.ID;
            this.checkBoxDigitalOutput3.HelpInfo.Bookmark = Translations.IOConfigurationCommonDigitalOutput3.ID;

            this.textBoxDigitalInput0To9.HelpInfo.Bookmark = "IOConfigurationCommonDigitalInput0To9";
            this.textBoxDigitalInput10.HelpInfo.Bookmark = "IOConfigurationCommonDigitalInput10";
            this.textBoxDigitalInput11.HelpInfo.Bookmark = "IOConfigurationCommonDigitalInput11";
            this.textBoxDigitalInput12.HelpInfo.Bookmark = "IOConfigurationCommonDigitalInput12";
            this.textBoxDigitalInput13.HelpInfo.Bookmark = "IOConfigurationCommonDigitalInput13";

            this.textBoxDigitalInput_01.HelpInfo.Bookmark = this.labelDigitalInput_01.TranslationKey;
            this.textBoxDigitalInput_02.HelpInfo.Bookmark = this.labelDigitalInput_02.TranslationKey;
            this.textBoxDigitalOutput_01.HelpInfo.Bookmark = this.labelDigitalOutput_01.TranslationKey;
            this.textBoxDigitalOutput_02.HelpInfo.Bookmark = this.labelDigitalOutput_02.TranslationKey;
        }

        #endregion

        #region IPlugInMainPage

        public override void OnSelection()
        {
            base.OnSelection();

            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.ValueChanging += new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseDigitalOutput2AsDigitalInput10_ValueChanging);
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.ValueChanging += new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseDigitalOutput3AsDigitalInput11_ValueChanging);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanging += new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseAnalogInput1AsDigitalInput12_ValueChanging);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanging += new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseAnalogInput2AsDigitalInput13_ValueChanging);

            this.UpdateSummary();
        }

        public override void OnDeselection()
        {
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.ValueChanging -= new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseDigitalOutput2AsDigitalInput10_ValueChanging);
            Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.ValueChanging -= new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseDigitalOutput3AsDigitalInput11_ValueChanging);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.ValueChanging -= new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseAnalogInput1AsDigitalInput12_ValueChanging);
            Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.ValueChanging -= new EditorSDK.Data.Variable.VariableChangingEventHandler(this.UseAnalogInput2AsDigitalInput13_ValueChanging);

            base.OnDeselection();
        }

        #endregion

        private void UseDigitalOutput2AsDigitalInput10_ValueChanging(object sender, EditorSDK.Data.VariableChangingEventArgs e)
        {
            bool newValue = Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10.Value;

            if (newValue && this.IsDinUsed(CMMPASVarsT.DigitalInputsEnum.DigitalInput10))
            {
                DialogResult result = this.ShowDigitalInputInUseWarningMessage();
                e.Cancel = result == DialogResult.Cancel;
            }
            if (!newValue && Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2.Value != CMMPASVarsT.DigitalOutputMappingEnum.Off)
            {
                DialogResult result = this.ShowDigitalOutputInUseWarningMessage();
                e.Cancel = result == DialogResult.Cancel;
            }
        }

        private void UseDigitalOutput3AsDigitalInput11_ValueChanging(object sender, EditorSDK.Data.VariableChangingEventArgs e)
        {
            bool newValue = Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11.Value;

            if (newValue && this.IsDinUsed(CMMPASVarsT.DigitalInputsEnum.DigitalInput11))
            {
                DialogResult result = this.ShowDigitalInputInUseWarningMessage();
                e.Cancel = result == DialogResult.Cancel;
            }
            if (!newValue && Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3.Value != CMMPASVarsT.DigitalOutputMappingEnum.Off)
            {
                DialogResult result = this.ShowDigitalOutputInUseWarningMessage();
                e.Cancel = result == DialogResult.Cancel;
            }
        }

        private void UseAnalogInput1AsDigitalInput12_ValueChanging(object sender, EditorSDK.Data.VariableChangingEventArgs e)
        {
            if (Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12.Value &&
                this.IsDinUsed(CMMPASVarsT.DigitalInputsEnum.DigitalInput12))
            {
                DialogResult result = this.ShowDigitalInputInUseWarningMessage();
                e.Cancel = result == DialogResult.Cancel;
            }
        }

        private void UseAnalogInput2AsDigitalInput13_ValueChanging(object sender, EditorSDK.Data.VariableChangingEventArgs e)
        {
            if (Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13.Value &&
                this.IsDinUsed(CMMPASVarsT.DigitalInputsEnum.DigitalInput13))
            {
                DialogResult result = this.ShowDigitalInputInUseWarningMessage();
                e.Cancel = result == DialogResult.Cancel;
            }
        }

        private void UseAsDigitalInput_ValueChanged(object sender, EventArgs e)
        {
            // Update summary
            this.UpdateSummary();
        }

        private void IOExtension1Used_ValueChanged(object sender, EventArgs e)
        {
            // Update summary
            this.UpdateSummary();
        }

        private void IOExtension2Used_ValueChanged(object sender, EventArgs e)
        {
            // Update summary
            this.UpdateSummary();
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            this.UpdateSummary();
        }

        private bool IsDinUsed(CMMPASVarsT.DigitalInputsEnum digitalInput)
        {
            // Check if used in position data record position selectors
            foreach (CMMPASVarsT.ITypeBitPositionT item in Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector)
            {
                if (item.Mapping.Value == digitalInput)
                {
                    return true;
                }
            }

            // Check if single used in variable tab
            foreach (EditorSDK.Data.Variable var in Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.GetVar())
            {
                if (var is CMMPASVarsT.TypeDigitalInputsT)
                {
                    if (var.Value.IntValue == (int)digitalInput)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private DialogResult ShowDigitalInputInUseWarningMessage()
        {
            bool noMessageBox = Params.Runtime.Device.State.Mode.Uploading.Value ||
                                Params.Runtime.Device.State.Mode.Syncing.Value ||
                                Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value ||
                                Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value;

            DialogResult retVal = DialogResult.OK;

            if (!noMessageBox)
            {
                string caption = Translations.DigitalInputInUseWarningCaption.ID;
                string message = Translations.DigitalInputInUseWarningMessage.ID;

                retVal = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show((IWin32Window)this, this.ServiceProvider, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }

            return retVal;
        }

        private DialogResult ShowDigitalOutputInUseWarningMessage()
        {
            bool noMessageBox = Params.Runtime.Device.State.Mode.Uploading.Value ||
                                Params.Runtime.Device.State.Mode.Syncing.Value ||
                                Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value ||
                                Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value;

            DialogResult retVal = DialogResult.OK;

            if (!noMessageBox)
            {
                string caption = Translations.DigitalOutputInUseWarningCaption.ID;
                string message = Translations.DigitalOutputInUseWarningMessage.ID;

                retVal = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show((IWin32Window)this, this.ServiceProvider, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }

            return retVal;
        }

        #endregion EventHandling

        #region Update

        private void UpdateSummary()
        {
            this.textBoxAnalogInput0.Text = this.ServiceProvider.TransTable[Translations.IOConfigurationCommonAnalogInput0.ID].TranslatedMsg;
            this.textBoxDigitalOutput0.Text = this.ServiceProvider.TransTable[Translations.IOConfigurationCommonDigitalOutput0.ID].TranslatedMsg;
            this.textBoxDigitalOutput1.Text = this.ServiceProvider.TransTable[Translations.IOConfigurationCommonDigitalOutput1.ID].TranslatedMsg;
            this.textBoxDigitalInput0To9.Text = this.ServiceProvider.TransTable[Translations.IOConfigurationCommonDigitalInputStatus.ID].TranslatedMsg;

            this.SetDigitalIOSummaryText(textBoxDigitalInput10, Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput2AsDigitalInput10);
            this.SetDigitalIOSummaryText(textBoxDigitalInput11, Params.CmmpAs.Controller.IOConfiguration.UseDigitalOutput3AsDigitalInput11);
            this.SetDigitalIOSummaryText(textBoxDigitalInput12, Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput1AsDigitalInput12);
            this.SetDigitalIOSummaryText(textBoxDigitalInput13, Params.CmmpAs.Controller.IOConfiguration.UseAnalogInput2AsDigitalInput13);
            this.SetDigitalIOSummaryText(textBoxDigitalInput_01, Params.CmmpAs.Configuration.IOExtension1Used);
            this.SetDigitalIOSummaryText(textBoxDigitalInput_02, Params.CmmpAs.Configuration.IOExtension2Used);
            this.SetDigitalIOSummaryText(textBoxDigitalOutput_01, Params.CmmpAs.Configuration.IOExtension1Used);
            this.SetDigitalIOSummaryText(textBoxDigitalOutput_02, Params.CmmpAs.Configuration.IOExtension2Used);
        }

        private void SetDigitalIOSummaryText(EditorSDK.Forms.TextBox txtDigitalInput, EditorSDK.Data.BoolVar variable)
        {
            if (variable.Value)
            {
                txtDigitalInput.Text = Translations.IOConfigurationCommonDigitalInputStatus.TranslatedMsg;
            }
            else
            {
                txtDigitalInput.Text = string.Empty;
            }
        }

        #endregion Update

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxAnalogInputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxAnalogInput0 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelAnalogInput2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelAnalogInput1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelAnalogInput0 = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxAnalogInput1 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxAnalogInput2 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxDigitalOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxDigitalOutput_02 = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxDigitalOutput_01 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalOutput_02 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDigitalOutput_01 = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxDigitalOutput3 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.labelDigitalOutput3 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDigitalOutput2 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxDigitalOutput1 = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxDigitalOutput0 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalOutput1 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDigitalOutput0 = new Zallevia.EditorSDK.Forms.Label();
            this.checkBoxDigitalOutput2 = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxSummary = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxDigitalInput_02 = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxDigitalInput_01 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalInput_02 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDigitalInput_01 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxDigitalInput13 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalInput13 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxDigitalInput12 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalInput12 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxDigitalInput11 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalInput11 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxDigitalInput10 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalInput10 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxDigitalInput0To9 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelDigitalInput0To9 = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxAnalogInputs.SuspendLayout();
            this.groupBoxDigitalOutputs.SuspendLayout();
            this.groupBoxSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAnalogInputs
            // 
            this.groupBoxAnalogInputs.ComponentsEnabled = true;
            this.groupBoxAnalogInputs.Controls.Add(this.textBoxAnalogInput0);
            this.groupBoxAnalogInputs.Controls.Add(this.labelAnalogInput2);
            this.groupBoxAnalogInputs.Controls.Add(this.labelAnalogInput1);
            this.groupBoxAnalogInputs.Controls.Add(this.labelAnalogInput0);
            this.groupBoxAnalogInputs.Controls.Add(this.checkBoxAnalogInput1);
            this.groupBoxAnalogInputs.Controls.Add(this.checkBoxAnalogInput2);
            this.groupBoxAnalogInputs.Location = new System.Drawing.Point(8, 216);
            this.groupBoxAnalogInputs.Name = "groupBoxAnalogInputs";
            this.groupBoxAnalogInputs.Size = new System.Drawing.Size(328, 112);
            this.groupBoxAnalogInputs.TabIndex = 1;
            this.groupBoxAnalogInputs.TabStop = false;
            this.groupBoxAnalogInputs.Text = "groupBoxAnalogInputs";
            // 
            // textBoxAnalogInput0
            // 
            this.textBoxAnalogInput0.Location = new System.Drawing.Point(112, 24);
            this.textBoxAnalogInput0.Name = "textBoxAnalogInput0";
            this.textBoxAnalogInput0.ReadOnly = true;
            this.textBoxAnalogInput0.Size = new System.Drawing.Size(200, 20);
            this.textBoxAnalogInput0.TabIndex = 0;
            this.textBoxAnalogInput0.TabStop = false;
            this.textBoxAnalogInput0.Text = "";
            this.textBoxAnalogInput0.ValueVarLink = null;
            // 
            // labelAnalogInput2
            // 
            this.labelAnalogInput2.Location = new System.Drawing.Point(8, 72);
            this.labelAnalogInput2.Name = "labelAnalogInput2";
            this.labelAnalogInput2.Size = new System.Drawing.Size(96, 23);
            this.labelAnalogInput2.TabIndex = 5;
            this.labelAnalogInput2.Text = "AIN2:";
            this.labelAnalogInput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAnalogInput2.TextVarLink = null;
            this.labelAnalogInput2.Translate = false;
            // 
            // labelAnalogInput1
            // 
            this.labelAnalogInput1.Location = new System.Drawing.Point(8, 48);
            this.labelAnalogInput1.Name = "labelAnalogInput1";
            this.labelAnalogInput1.Size = new System.Drawing.Size(96, 23);
            this.labelAnalogInput1.TabIndex = 4;
            this.labelAnalogInput1.Text = "AIN1:";
            this.labelAnalogInput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAnalogInput1.TextVarLink = null;
            this.labelAnalogInput1.Translate = false;
            // 
            // labelAnalogInput0
            // 
            this.labelAnalogInput0.Location = new System.Drawing.Point(8, 24);
            this.labelAnalogInput0.Name = "labelAnalogInput0";
            this.labelAnalogInput0.Size = new System.Drawing.Size(96, 23);
            this.labelAnalogInput0.TabIndex = 3;
            this.labelAnalogInput0.Text = "AIN0:";
            this.labelAnalogInput0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAnalogInput0.TextVarLink = null;
            this.labelAnalogInput0.Translate = false;
            // 
            // checkBoxAnalogInput1
            // 
            this.checkBoxAnalogInput1.CheckedVarLink = null;
            this.checkBoxAnalogInput1.Location = new System.Drawing.Point(112, 48);
            this.checkBoxAnalogInput1.Name = "checkBoxAnalogInput1";
            this.checkBoxAnalogInput1.Size = new System.Drawing.Size(208, 24);
            this.checkBoxAnalogInput1.TabIndex = 1;
            this.checkBoxAnalogInput1.Text = "checkBoxAnalogInput1";
            // 
            // checkBoxAnalogInput2
            // 
            this.checkBoxAnalogInput2.CheckedVarLink = null;
            this.checkBoxAnalogInput2.Location = new System.Drawing.Point(112, 72);
            this.checkBoxAnalogInput2.Name = "checkBoxAnalogInput2";
            this.checkBoxAnalogInput2.Size = new System.Drawing.Size(208, 24);
            this.checkBoxAnalogInput2.TabIndex = 2;
            this.checkBoxAnalogInput2.Text = "checkBoxAnalogInput2";
            // 
            // groupBoxDigitalOutputs
            // 
            this.groupBoxDigitalOutputs.ComponentsEnabled = true;
            this.groupBoxDigitalOutputs.Controls.Add(this.textBoxDigitalOutput_02);
            this.groupBoxDigitalOutputs.Controls.Add(this.textBoxDigitalOutput_01);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDigitalOutput_02);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDigitalOutput_01);
            this.groupBoxDigitalOutputs.Controls.Add(this.checkBoxDigitalOutput3);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDigitalOutput3);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDigitalOutput2);
            this.groupBoxDigitalOutputs.Controls.Add(this.textBoxDigitalOutput1);
            this.groupBoxDigitalOutputs.Controls.Add(this.textBoxDigitalOutput0);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDigitalOutput1);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDigitalOutput0);
            this.groupBoxDigitalOutputs.Controls.Add(this.checkBoxDigitalOutput2);
            this.groupBoxDigitalOutputs.Location = new System.Drawing.Point(344, 8);
            this.groupBoxDigitalOutputs.Name = "groupBoxDigitalOutputs";
            this.groupBoxDigitalOutputs.Size = new System.Drawing.Size(328, 200);
            this.groupBoxDigitalOutputs.TabIndex = 0;
            this.groupBoxDigitalOutputs.TabStop = false;
            this.groupBoxDigitalOutputs.Text = "groupBoxDigitalOutputs";
            // 
            // textBoxDigitalOutput_02
            // 
            this.textBoxDigitalOutput_02.Location = new System.Drawing.Point(112, 144);
            this.textBoxDigitalOutput_02.Name = "textBoxDigitalOutput_02";
            this.textBoxDigitalOutput_02.ReadOnly = true;
            this.textBoxDigitalOutput_02.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalOutput_02.TabIndex = 28;
            this.textBoxDigitalOutput_02.TabStop = false;
            this.textBoxDigitalOutput_02.Text = "";
            this.textBoxDigitalOutput_02.Translate = true;
            this.textBoxDigitalOutput_02.ValueVarLink = null;
            // 
            // textBoxDigitalOutput_01
            // 
            this.textBoxDigitalOutput_01.Location = new System.Drawing.Point(112, 120);
            this.textBoxDigitalOutput_01.Name = "textBoxDigitalOutput_01";
            this.textBoxDigitalOutput_01.ReadOnly = true;
            this.textBoxDigitalOutput_01.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalOutput_01.TabIndex = 27;
            this.textBoxDigitalOutput_01.TabStop = false;
            this.textBoxDigitalOutput_01.Text = "";
            this.textBoxDigitalOutput_01.Translate = true;
            this.textBoxDigitalOutput_01.ValueVarLink = null;
            // 
            // labelDigitalOutput_02
            // 
            this.labelDigitalOutput_02.Location = new System.Drawing.Point(8, 144);
            this.labelDigitalOutput_02.Name = "labelDigitalOutput_02";
            this.labelDigitalOutput_02.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalOutput_02.TabIndex = 26;
            this.labelDigitalOutput_02.Text = "DOUT_02:";
            this.labelDigitalOutput_02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalOutput_02.TextVarLink = null;
            // 
            // labelDigitalOutput_01
            // 
            this.labelDigitalOutput_01.Location = new System.Drawing.Point(8, 120);
            this.labelDigitalOutput_01.Name = "labelDigitalOutput_01";
            this.labelDigitalOutput_01.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalOutput_01.TabIndex = 25;
            this.labelDigitalOutput_01.Text = "DOUT_01:";
            this.labelDigitalOutput_01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalOutput_01.TextVarLink = null;
            // 
            // checkBoxDigitalOutput3
            // 
            this.checkBoxDigitalOutput3.CheckedVarLink = null;
            this.checkBoxDigitalOutput3.Location = new System.Drawing.Point(112, 96);
            this.checkBoxDigitalOutput3.Name = "checkBoxDigitalOutput3";
            this.checkBoxDigitalOutput3.Size = new System.Drawing.Size(208, 24);
            this.checkBoxDigitalOutput3.TabIndex = 3;
            this.checkBoxDigitalOutput3.Text = "checkBoxDigitalOutput3";
            // 
            // labelDigitalOutput3
            // 
            this.labelDigitalOutput3.Location = new System.Drawing.Point(8, 96);
            this.labelDigitalOutput3.Name = "labelDigitalOutput3";
            this.labelDigitalOutput3.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalOutput3.TabIndex = 13;
            this.labelDigitalOutput3.Text = "DOUT3:";
            this.labelDigitalOutput3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalOutput3.TextVarLink = null;
            this.labelDigitalOutput3.Translate = false;
            // 
            // labelDigitalOutput2
            // 
            this.labelDigitalOutput2.Location = new System.Drawing.Point(8, 72);
            this.labelDigitalOutput2.Name = "labelDigitalOutput2";
            this.labelDigitalOutput2.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalOutput2.TabIndex = 12;
            this.labelDigitalOutput2.Text = "DOUT2:";
            this.labelDigitalOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalOutput2.TextVarLink = null;
            this.labelDigitalOutput2.Translate = false;
            // 
            // textBoxDigitalOutput1
            // 
            this.textBoxDigitalOutput1.Location = new System.Drawing.Point(112, 48);
            this.textBoxDigitalOutput1.Name = "textBoxDigitalOutput1";
            this.textBoxDigitalOutput1.ReadOnly = true;
            this.textBoxDigitalOutput1.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalOutput1.TabIndex = 1;
            this.textBoxDigitalOutput1.TabStop = false;
            this.textBoxDigitalOutput1.Text = "";
            this.textBoxDigitalOutput1.ValueVarLink = null;
            // 
            // textBoxDigitalOutput0
            // 
            this.textBoxDigitalOutput0.Location = new System.Drawing.Point(112, 24);
            this.textBoxDigitalOutput0.Name = "textBoxDigitalOutput0";
            this.textBoxDigitalOutput0.ReadOnly = true;
            this.textBoxDigitalOutput0.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalOutput0.TabIndex = 0;
            this.textBoxDigitalOutput0.TabStop = false;
            this.textBoxDigitalOutput0.Text = "";
            this.textBoxDigitalOutput0.ValueVarLink = null;
            // 
            // labelDigitalOutput1
            // 
            this.labelDigitalOutput1.Location = new System.Drawing.Point(8, 48);
            this.labelDigitalOutput1.Name = "labelDigitalOutput1";
            this.labelDigitalOutput1.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalOutput1.TabIndex = 9;
            this.labelDigitalOutput1.Text = "DOUT1:";
            this.labelDigitalOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalOutput1.TextVarLink = null;
            this.labelDigitalOutput1.Translate = false;
            // 
            // labelDigitalOutput0
            // 
            this.labelDigitalOutput0.Location = new System.Drawing.Point(8, 24);
            this.labelDigitalOutput0.Name = "labelDigitalOutput0";
            this.labelDigitalOutput0.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalOutput0.TabIndex = 8;
            this.labelDigitalOutput0.Text = "DOUT0:";
            this.labelDigitalOutput0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalOutput0.TextVarLink = null;
            this.labelDigitalOutput0.Translate = false;
            // 
            // checkBoxDigitalOutput2
            // 
            this.checkBoxDigitalOutput2.CheckedVarLink = null;
            this.checkBoxDigitalOutput2.Location = new System.Drawing.Point(112, 72);
            this.checkBoxDigitalOutput2.Name = "checkBoxDigitalOutput2";
            this.checkBoxDigitalOutput2.Size = new System.Drawing.Size(208, 24);
            this.checkBoxDigitalOutput2.TabIndex = 2;
            this.checkBoxDigitalOutput2.Text = "checkBoxDigitalOutput2";
            // 
            // groupBoxSummary
            // 
            this.groupBoxSummary.ComponentsEnabled = true;
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput_02);
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput_01);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput_02);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput_01);
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput13);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput13);
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput12);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput12);
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput11);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput11);
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput10);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput10);
            this.groupBoxSummary.Controls.Add(this.textBoxDigitalInput0To9);
            this.groupBoxSummary.Controls.Add(this.labelDigitalInput0To9);
            this.groupBoxSummary.Location = new System.Drawing.Point(8, 8);
            this.groupBoxSummary.Name = "groupBoxSummary";
            this.groupBoxSummary.Size = new System.Drawing.Size(328, 200);
            this.groupBoxSummary.TabIndex = 2;
            this.groupBoxSummary.TabStop = false;
            this.groupBoxSummary.Text = "groupBoxSummary";
            // 
            // textBoxDigitalInput_02
            // 
            this.textBoxDigitalInput_02.Location = new System.Drawing.Point(112, 168);
            this.textBoxDigitalInput_02.Name = "textBoxDigitalInput_02";
            this.textBoxDigitalInput_02.ReadOnly = true;
            this.textBoxDigitalInput_02.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput_02.TabIndex = 24;
            this.textBoxDigitalInput_02.TabStop = false;
            this.textBoxDigitalInput_02.Text = "";
            this.textBoxDigitalInput_02.Translate = true;
            this.textBoxDigitalInput_02.ValueVarLink = null;
            // 
            // textBoxDigitalInput_01
            // 
            this.textBoxDigitalInput_01.Location = new System.Drawing.Point(112, 144);
            this.textBoxDigitalInput_01.Name = "textBoxDigitalInput_01";
            this.textBoxDigitalInput_01.ReadOnly = true;
            this.textBoxDigitalInput_01.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput_01.TabIndex = 23;
            this.textBoxDigitalInput_01.TabStop = false;
            this.textBoxDigitalInput_01.Text = "";
            this.textBoxDigitalInput_01.Translate = true;
            this.textBoxDigitalInput_01.ValueVarLink = null;
            // 
            // labelDigitalInput_02
            // 
            this.labelDigitalInput_02.Location = new System.Drawing.Point(8, 168);
            this.labelDigitalInput_02.Name = "labelDigitalInput_02";
            this.labelDigitalInput_02.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput_02.TabIndex = 22;
            this.labelDigitalInput_02.Text = "DIN_02:";
            this.labelDigitalInput_02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput_02.TextVarLink = null;
            // 
            // labelDigitalInput_01
            // 
            this.labelDigitalInput_01.Location = new System.Drawing.Point(8, 144);
            this.labelDigitalInput_01.Name = "labelDigitalInput_01";
            this.labelDigitalInput_01.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput_01.TabIndex = 21;
            this.labelDigitalInput_01.Text = "DIN_01:";
            this.labelDigitalInput_01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput_01.TextVarLink = null;
            // 
            // textBoxDigitalInput13
            // 
            this.textBoxDigitalInput13.Location = new System.Drawing.Point(112, 120);
            this.textBoxDigitalInput13.Name = "textBoxDigitalInput13";
            this.textBoxDigitalInput13.ReadOnly = true;
            this.textBoxDigitalInput13.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput13.TabIndex = 4;
            this.textBoxDigitalInput13.TabStop = false;
            this.textBoxDigitalInput13.Text = "";
            this.textBoxDigitalInput13.Translate = true;
            this.textBoxDigitalInput13.ValueVarLink = null;
            // 
            // labelDigitalInput13
            // 
            this.labelDigitalInput13.Location = new System.Drawing.Point(8, 120);
            this.labelDigitalInput13.Name = "labelDigitalInput13";
            this.labelDigitalInput13.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput13.TabIndex = 20;
            this.labelDigitalInput13.Text = "DIN13:";
            this.labelDigitalInput13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput13.TextVarLink = null;
            this.labelDigitalInput13.Translate = false;
            // 
            // textBoxDigitalInput12
            // 
            this.textBoxDigitalInput12.Location = new System.Drawing.Point(112, 96);
            this.textBoxDigitalInput12.Name = "textBoxDigitalInput12";
            this.textBoxDigitalInput12.ReadOnly = true;
            this.textBoxDigitalInput12.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput12.TabIndex = 3;
            this.textBoxDigitalInput12.TabStop = false;
            this.textBoxDigitalInput12.Text = "";
            this.textBoxDigitalInput12.Translate = true;
            this.textBoxDigitalInput12.ValueVarLink = null;
            // 
            // labelDigitalInput12
            // 
            this.labelDigitalInput12.Location = new System.Drawing.Point(8, 96);
            this.labelDigitalInput12.Name = "labelDigitalInput12";
            this.labelDigitalInput12.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput12.TabIndex = 18;
            this.labelDigitalInput12.Text = "DIN12:";
            this.labelDigitalInput12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput12.TextVarLink = null;
            this.labelDigitalInput12.Translate = false;
            // 
            // textBoxDigitalInput11
            // 
            this.textBoxDigitalInput11.Location = new System.Drawing.Point(112, 72);
            this.textBoxDigitalInput11.Name = "textBoxDigitalInput11";
            this.textBoxDigitalInput11.ReadOnly = true;
            this.textBoxDigitalInput11.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput11.TabIndex = 2;
            this.textBoxDigitalInput11.TabStop = false;
            this.textBoxDigitalInput11.Text = "";
            this.textBoxDigitalInput11.Translate = true;
            this.textBoxDigitalInput11.ValueVarLink = null;
            // 
            // labelDigitalInput11
            // 
            this.labelDigitalInput11.Location = new System.Drawing.Point(8, 72);
            this.labelDigitalInput11.Name = "labelDigitalInput11";
            this.labelDigitalInput11.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput11.TabIndex = 16;
            this.labelDigitalInput11.Text = "DIN11:";
            this.labelDigitalInput11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput11.TextVarLink = null;
            this.labelDigitalInput11.Translate = false;
            // 
            // textBoxDigitalInput10
            // 
            this.textBoxDigitalInput10.Location = new System.Drawing.Point(112, 48);
            this.textBoxDigitalInput10.Name = "textBoxDigitalInput10";
            this.textBoxDigitalInput10.ReadOnly = true;
            this.textBoxDigitalInput10.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput10.TabIndex = 1;
            this.textBoxDigitalInput10.TabStop = false;
            this.textBoxDigitalInput10.Text = "";
            this.textBoxDigitalInput10.Translate = true;
            this.textBoxDigitalInput10.ValueVarLink = null;
            // 
            // labelDigitalInput10
            // 
            this.labelDigitalInput10.Location = new System.Drawing.Point(8, 48);
            this.labelDigitalInput10.Name = "labelDigitalInput10";
            this.labelDigitalInput10.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput10.TabIndex = 14;
            this.labelDigitalInput10.Text = "DIN10:";
            this.labelDigitalInput10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput10.TextVarLink = null;
            this.labelDigitalInput10.Translate = false;
            // 
            // textBoxDigitalInput0To9
            // 
            this.textBoxDigitalInput0To9.Location = new System.Drawing.Point(112, 24);
            this.textBoxDigitalInput0To9.Name = "textBoxDigitalInput0To9";
            this.textBoxDigitalInput0To9.ReadOnly = true;
            this.textBoxDigitalInput0To9.Size = new System.Drawing.Size(200, 20);
            this.textBoxDigitalInput0To9.TabIndex = 0;
            this.textBoxDigitalInput0To9.TabStop = false;
            this.textBoxDigitalInput0To9.Text = "";
            this.textBoxDigitalInput0To9.Translate = true;
            this.textBoxDigitalInput0To9.ValueVarLink = null;
            // 
            // labelDigitalInput0To9
            // 
            this.labelDigitalInput0To9.Location = new System.Drawing.Point(8, 24);
            this.labelDigitalInput0To9.Name = "labelDigitalInput0To9";
            this.labelDigitalInput0To9.Size = new System.Drawing.Size(96, 23);
            this.labelDigitalInput0To9.TabIndex = 12;
            this.labelDigitalInput0To9.Text = "DIN 0...9:";
            this.labelDigitalInput0To9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalInput0To9.TextVarLink = null;
            this.labelDigitalInput0To9.Translate = false;
            // 
            // IOConfigurationPanel
            // 
            this.Controls.Add(this.groupBoxSummary);
            this.Controls.Add(this.groupBoxDigitalOutputs);
            this.Controls.Add(this.groupBoxAnalogInputs);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "IOConfigurationPanel";
            this.Size = new System.Drawing.Size(1111, 675);
            this.groupBoxAnalogInputs.ResumeLayout(false);
            this.groupBoxDigitalOutputs.ResumeLayout(false);
            this.groupBoxSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Designer
    }
}
