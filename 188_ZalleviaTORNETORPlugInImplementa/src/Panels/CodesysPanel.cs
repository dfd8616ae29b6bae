/*
 * Shows the state of the Codesys project on a main-tab panel, offers buttons to write the
 * configuration and start Codesys, and lets the user choose whether the NIC1 or NIC2 IP address is
 * the Codesys interface. The constructor only builds the controls and loads the image; InitSP does
 * all wiring: translations, variable links, parameter-change subscriptions, and resolving the
 * CodesysManager, or disabling everything behind a warning when Codesys is unavailable. CleanupSP
 * removes the same subscriptions. The radio-button handlers and
 * interfaceChangedAndConfigWasUpToDate together clear UpToDate when the selection leaves the saved
 * interface and restore it when the selection returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// Panel on Main tab
    /// </summary>
    public class CodesysPanel : CmxrMainPage
    {
        /// <summary>
        /// Set only when UpToDate was true and was cleared because the selected radio button
        /// differs from the saved UseNIC1AsInterface. Selecting the saved interface again restores
        /// UpToDate while this is set. Writing the configuration, or a change to the saved
        /// interface's IP outside upload sync, clears it so that reselecting cannot hide a real
        /// change.
        /// </summary>
        private bool interfaceChangedAndConfigWasUpToDate = false;

        /// <summary>
        /// Resolved from the service provider in InitSP and set to null in CleanupSP; the button
        /// handlers use it, so they depend on InitSP having run.
        /// </summary>
        private CodesysManager codesysManager;

        /// <summary>
        /// ctor of Codesys panel
        /// </summary>
        public CodesysPanel()
        {
            InitializeComponent();

            // The help file name is the runtime type name, so a derived type would use its own
            // name.
            this.HelpInfo.HelpFile = this.GetType().Name;

            // The resource path must match the embedded file exactly, because
            // GetManifestResourceStream returns null for an unknown name and no image can then be
            // built.
            pictureBoxCodesys.Image = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Codesys.png"));
        }

        /// <summary>
        /// Since the ConnectionState is only availale after enteringthe PlugInIsConnected function, the construction of the panel is deferred to InitSP
        /// </summary>
        protected override void InitSP()
        {
            // Runs the base setup before this panel reads Params and ServiceProvider.
            base.InitSP();

            // Translate
            groupBoxStatus.TranslationKey = Translations.CodesysStatus.ID;
            groupBoxActions.TranslationKey = Translations.CodesysActions.ID;
            labelWarning.TranslationKey = Translations.CodesysNotAvailable.ID;
            labelInvalidTarget.TranslationKey = Translations.CodesysMessageIncompatibleTarget.ID;
            valuePanelLastWrite.LabelTranslationKey = Translations.CodesysLastWriteTime.ID;
            valuePanelModifyTime.LabelTranslationKey = Translations.CodesysModifyTime.ID;
            valuePanelCompilerVersion.LabelTranslationKey = Translations.CodesysCompilerVersion.ID;
            buttonWriteConfiguration.TranslationKey = Translations.CodesysWriteConfiguration.ID;
            buttonStartCodesys.TranslationKey = Translations.CodesysStartCodesys.ID;
            
            
            // The buttons enable and disable themselves from runtime variables: writing only while
            // the project is writable, starting only while the Codesys process is stopped.
            buttonWriteConfiguration.EnabledVarLink = Params.Runtime.Gui.Codesys.ProjectWritable;
            buttonStartCodesys.EnabledVarLink = Params.Runtime.Gui.Codesys.ProcessStopped;
            
            // Read-only value panels bound to runtime variables, so they refresh without code
            // here.
            valuePanelLastWrite.ValueVarLink = Params.Runtime.Gui.Codesys.LastWriteTimeLocal;
            valuePanelModifyTime.ValueVarLink = Params.Runtime.Gui.Codesys.ProjectModifyTimeLocal;
            valuePanelCompilerVersion.ValueVarLink = Params.Runtime.Gui.Codesys.CompilerVersion;

            // IP config dialog
            labelDescription.TranslationKey = Translations.DialogCodesysIpConfigDescription.ID;
            groupBoxIp.TranslationKey = Translations.DialogCodesysIpConfigGroupBoxIp.ID;
            // The radio text is a translated pattern with the NIC IP inserted through the "{0:IP}"
            // format; the same expression is rebuilt in the IP change handlers.
            radioButtonNIC1.Text = string.Format(Translations.DialogCodesysIpConfigRadioButtonNIC1.TranslatedMsg, string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value));
            radioButtonNIC2.Text = string.Format(Translations.DialogCodesysIpConfigRadioButtonNIC2.TranslatedMsg, string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value));

            // Each IP variable gets two handlers, one to refresh the radio text and one to reset
            // the restore flag; every subscription here has a matching removal in CleanupSP.
            Params.Cmxr.Configuration.CpuParameters.NIC2Active.ValueChanged += new EventHandler(NIC2Active_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.ValueChanged += new EventHandler(NIC2Address_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.ValueChanged += new EventHandler(NIC1Address_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.ValueChanged += new EventHandler(CodesysDepenencyIpAddressNic1_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.ValueChanged += new EventHandler(CodesysDepenencyIpAddressNic2_ValueChanged);

            // The NIC2 choice starts disabled when NIC2 is inactive; later changes go through
            // NIC2Active_ValueChanged.
            if(Params.Cmxr.Configuration.CpuParameters.NIC2Active.Value == false)
            {
                radioButtonNIC2.Enabled = false;
            }

            // Checking a radio button raises its CheckedChanged handler, but because it matches
            // the saved choice and the flag is still false, UpToDate is not touched here.
            if(Params.Cmxr.Codesys.UseNIC1AsInterface.Value == true)
            {
                radioButtonNIC1.Checked = true;
            }
            else
            {
                radioButtonNIC2.Checked = true;
            }

            // Help
            valuePanelLastWrite.HelpInfo.Bookmark = valuePanelLastWrite.LabelTranslationKey;
            valuePanelModifyTime.HelpInfo.Bookmark = valuePanelModifyTime.LabelTranslationKey;
            valuePanelCompilerVersion.HelpInfo.Bookmark = valuePanelCompilerVersion.LabelTranslationKey;
            buttonWriteConfiguration.HelpInfo.Bookmark = buttonWriteConfiguration.TranslationKey;
            buttonStartCodesys.HelpInfo.Bookmark = buttonStartCodesys.TranslationKey;
            radioButtonNIC1.HelpInfo.Bookmark = "X7";
            radioButtonNIC2.HelpInfo.Bookmark = "X5";
            
            // The service is cast directly, so a provider that does not return a CodesysManager
            // fails here.
            codesysManager = (CodesysManager)this.ServiceProvider.GetService(typeof(CodesysManager));

            // Without Codesys the panel stays inert behind the red warning, and the UpToDate and
            // TargetVersion handlers are never subscribed, so the incompatible-target panel keeps
            // its designer default of hidden.
            if (codesysManager.CodesysAvailable == false)
            {
                groupBoxStatus.Enabled = false;
                groupBoxActions.Enabled = false;
                radioButtonNIC1.Enabled = false;
                radioButtonNIC2.Enabled = false;
                panelWarning.Visible = true;
            }
            else
            {
                Params.Cmxr.Codesys.UpToDate.ValueChanged += new EventHandler(UpToDate_ValueChanged);
                Params.Runtime.Gui.Codesys.TargetVersion.ValueChanged += new EventHandler(TargetVersion_ValueChanged);

                // Evaluated once now so the panel matches the current target version before any
                // change event arrives.
                TargetVersionChanged();
            }

            // Runs in both branches, so the status text is set even when Codesys is unavailable.
            UpdateStatusLabel();
        }

        private void TargetVersion_ValueChanged(object sender, EventArgs e)
        {
            TargetVersionChanged();
        }

        private void TargetVersionChanged()
        {
            var targetVersion = (CodesysAccess.TargetVersion) Params.Runtime.Gui.Codesys.TargetVersion.Value;
            // Any target version other than this single value, zero included, shows the red
            // incompatible-target panel over the status values.
            panelIncompatibleTarget.Visible = (int)targetVersion != 32982;
        }

        private void UpToDate_ValueChanged(object sender, EventArgs e)
        {
            UpdateStatusLabel();
        }

        private void UpdateStatusLabel()
        {
            // Called at start and on every UpToDate change: true gives the up-to-date text in
            // ActiveCaption colour, false the needs-update text in red.
            if (Params.Cmxr.Codesys.UpToDate.Value)
            {
                labelProjectStatus.ForeColor = SystemColors.ActiveCaption;
                labelProjectStatus.TranslationKey = Translations.CodesysProjectStatusUpToDate.ID;
            }
            else
            {
                labelProjectStatus.ForeColor = Color.Red;
                labelProjectStatus.TranslationKey = Translations.CodesysProjectStatusNeedsUpdate.ID;
            }
        }

        protected override void CleanupSP()
        {
            codesysManager = null;

            // Removal with a new delegate matches the one added in InitSP, because delegates of
            // the same method on the same instance compare equal.
            Params.Cmxr.Codesys.UpToDate.ValueChanged -= new EventHandler(UpToDate_ValueChanged);
            Params.Runtime.Gui.Codesys.TargetVersion.ValueChanged -= new EventHandler(TargetVersion_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.ValueChanged -= new EventHandler(NIC1Address_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.ValueChanged -= new EventHandler(NIC2Address_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC2Active.ValueChanged -= new EventHandler(NIC2Active_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.ValueChanged -= new EventHandler(CodesysDepenencyIpAddressNic1_ValueChanged);
            Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.ValueChanged -= new EventHandler(CodesysDepenencyIpAddressNic2_ValueChanged);
            
            // Handlers are removed before base cleanup, so no parameter change can reach this
            // panel while it is being torn down.
            base.CleanupSP();
        }

        /// <summary>
        /// If IP address changes update label
        /// </summary>
        private void NIC2Address_ValueChanged(object o, EventArgs e)
        {
            radioButtonNIC2.Text = string.Format(Translations.DialogCodesysIpConfigRadioButtonNIC2.TranslatedMsg, string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value));
        }

        /// <summary>
        /// If IP address changes update label
        /// </summary>
        private void NIC1Address_ValueChanged(object o, EventArgs e)
        {
            radioButtonNIC1.Text = string.Format(Translations.DialogCodesysIpConfigRadioButtonNIC1.TranslatedMsg, string.Format(VariantFormat.DefaultFormat, "{0:IP}", Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value));
        }

        private void NIC2Active_ValueChanged(object o, EventArgs e)
        {
            // Deactivating NIC2 forces NIC1 checked, which runs the radio handlers. Example: saved
            // interface NIC2, UpToDate true; NIC1 becomes checked, so UpToDate turns false and the
            // flag is set. Reactivating only enables NIC2 and leaves the selection as it is.
            if(Params.Cmxr.Configuration.CpuParameters.NIC2Active.Value == false)
            {
                radioButtonNIC2.Enabled = false;
                radioButtonNIC1.Checked = true;
            }
            else
            {
                radioButtonNIC2.Enabled = true;
            }
        }

        /// <summary>
        /// buttonWriteConfiguration_Click
        /// </summary>
        private void buttonWriteConfiguration_Click(object sender, EventArgs e)
        {
            // Save selected IP config to project
            Params.Cmxr.Codesys.UseNIC1AsInterface.Value = radioButtonNIC1.Checked;
            // The saved interface now equals the selection, so there is nothing left to restore.
            interfaceChangedAndConfigWasUpToDate = false;
            
            // Defaults to Yes so the overwrite question appears only when Codesys itself changed
            // the configuration. UpToDate becomes true only if the user agrees and the wait dialog
            // returns OK; the interface choice above is saved in either case.
            DialogResult result = DialogResult.Yes;
            if (Params.Cmxr.Codesys.CodesysChangedConfig.Value == true)
            {
                result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.CodesysOverwriteWarning.ID, Translations.MessageBoxTitleWarning.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            if (result == DialogResult.Yes && CodesysWaitDialog.ShowDialog(this.ServiceProvider, this, codesysManager) == DialogResult.OK)
            {
                Params.Cmxr.Codesys.UpToDate.Value = true;
            }
        }

        /// <summary>
        /// buttonStartCodesys_Click
        /// </summary>
        private void buttonStartCodesys_Click(object sender, EventArgs e)
        {
            // All work is done by the manager; the button's enabled link keeps it usable only
            // while the process is stopped.
            codesysManager.StartCodesys();
        }

        /// <summary>
        /// Runs on both check and uncheck but acts only when NIC1 is checked. Example: saved NIC2,
        /// UpToDate true; checking NIC1 sets UpToDate false and the flag true. Checking NIC2 again
        /// then restores UpToDate through the mirror handler. If UpToDate was already false,
        /// neither branch changes anything.
        /// </summary>
        private void radioButtonNIC1_CheckedChanged(object sender, EventArgs e)
        {
            if (Params.Cmxr.Codesys.UseNIC1AsInterface.Value == true)
            {
                if (radioButtonNIC1.Checked == true)
                {
                    if (interfaceChangedAndConfigWasUpToDate == true)
                    {
                        Params.Cmxr.Codesys.UpToDate.Value = true;
                        interfaceChangedAndConfigWasUpToDate = false;
                    }
                }
            }
            else
            {
                if (radioButtonNIC1.Checked == true && Params.Cmxr.Codesys.UpToDate.Value == true)
                {
                    Params.Cmxr.Codesys.UpToDate.Value = false;
                    interfaceChangedAndConfigWasUpToDate = true;
                }
            }
        }

        /// <summary>
        /// Mirror of the NIC1 handler with the saved choice inverted: saved NIC1 and UpToDate true,
        /// checking NIC2 clears UpToDate and sets the flag.
        /// </summary>
        private void radioButtonNIC2_CheckedChanged(object sender, EventArgs e)
        {
            if (Params.Cmxr.Codesys.UseNIC1AsInterface.Value == false)
            {
                if (radioButtonNIC2.Checked == true)
                {
                    if (interfaceChangedAndConfigWasUpToDate == true)
                    {
                        Params.Cmxr.Codesys.UpToDate.Value = true;
                        interfaceChangedAndConfigWasUpToDate = false;
                    }
                }
            }
            else
            {
                if (radioButtonNIC2.Checked == true && Params.Cmxr.Codesys.UpToDate.Value == true)
                {
                    Params.Cmxr.Codesys.UpToDate.Value = false;
                    interfaceChangedAndConfigWasUpToDate = true;
                }
            }
        }

        /// <summary>
        /// Handle Codesys specific variables whose values are changed in Codesys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodesysDepenencyIpAddressNic1_ValueChanged(object sender, EventArgs e)
        {
            // During upload sync the IP values are filled from the loaded data and from Codesys,
            // so they are not treated as user changes.
            if(Params.Runtime.UploadSyncRunning.Value == true)
            {
                // do not handle because value is prefilled by deserialization and fetching from Codesys!
                return;
            }

            // only set if nic1 is relevant
            if(Params.Cmxr.Codesys.UseNIC1AsInterface.Value == true)
            {
                // The saved interface's address changed, so returning to it must no longer mark
                // the project up to date.
                interfaceChangedAndConfigWasUpToDate = false;
            }
        }

        /// <summary>
        /// Handle Codesys specific variables whose values are changed in Codesys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodesysDepenencyIpAddressNic2_ValueChanged(object sender, EventArgs e)
        {
            if(Params.Runtime.UploadSyncRunning.Value == true)
            {
                // do not handle because value is prefilled by deserialization and fetching from Codesys!
                return;
            }

            // only set if nic2 is relevant
            if(Params.Cmxr.Codesys.UseNIC1AsInterface.Value == false)
            {
                // Same as for NIC1, applied only when NIC2 is the saved interface.
                interfaceChangedAndConfigWasUpToDate = false;
            }
        }



        #region Generated Code

        /// <summary>
        /// Designer container for components that take it in their constructor, such as the group
        /// boxes and radio buttons.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only on explicit disposal; the base call then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonStartCodesys = new Zallevia.EditorSDK.Forms.Button();
            this.buttonWriteConfiguration = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxStatus = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.panelIncompatibleTarget = new System.Windows.Forms.Panel();
            this.labelInvalidTarget = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelLastWrite = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCompilerVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelModifyTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelProjectStatus = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxActions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.pictureBoxCodesys = new System.Windows.Forms.PictureBox();
            this.labelWarning = new Zallevia.EditorSDK.Forms.Label();
            this.panelWarning = new System.Windows.Forms.Panel();
            this.groupBoxIp = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.radioButtonNIC2 = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNIC1 = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxStatus.SuspendLayout();
            this.panelIncompatibleTarget.SuspendLayout();
            this.groupBoxActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCodesys)).BeginInit();
            this.panelWarning.SuspendLayout();
            this.groupBoxIp.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonStartCodesys
            // 
            this.buttonStartCodesys.Command = null;
            this.buttonStartCodesys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStartCodesys.Location = new System.Drawing.Point(63, 48);
            this.buttonStartCodesys.MouseDownCommand = null;
            this.buttonStartCodesys.MouseUpCommand = null;
            this.buttonStartCodesys.Name = "buttonStartCodesys";
            this.buttonStartCodesys.Size = new System.Drawing.Size(315, 23);
            this.buttonStartCodesys.TabIndex = 0;
            this.buttonStartCodesys.Text = "Start CoDeSys";
            this.buttonStartCodesys.UseVisualStyleBackColor = true;
            this.buttonStartCodesys.Click += new System.EventHandler(this.buttonStartCodesys_Click);
            // 
            // buttonWriteConfiguration
            // 
            this.buttonWriteConfiguration.Command = null;
            this.buttonWriteConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWriteConfiguration.Location = new System.Drawing.Point(63, 19);
            this.buttonWriteConfiguration.MouseDownCommand = null;
            this.buttonWriteConfiguration.MouseUpCommand = null;
            this.buttonWriteConfiguration.Name = "buttonWriteConfiguration";
            this.buttonWriteConfiguration.Size = new System.Drawing.Size(315, 23);
            this.buttonWriteConfiguration.TabIndex = 2;
            this.buttonWriteConfiguration.Text = "Write Configuration";
            this.buttonWriteConfiguration.UseVisualStyleBackColor = true;
            this.buttonWriteConfiguration.Click += new System.EventHandler(this.buttonWriteConfiguration_Click);
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.ComponentsEnabled = true;
            this.groupBoxStatus.Controls.Add(this.panelIncompatibleTarget);
            this.groupBoxStatus.Controls.Add(this.valuePanelLastWrite);
            this.groupBoxStatus.Controls.Add(this.valuePanelCompilerVersion);
            this.groupBoxStatus.Controls.Add(this.valuePanelModifyTime);
            this.groupBoxStatus.Controls.Add(this.labelProjectStatus);
            this.groupBoxStatus.Location = new System.Drawing.Point(9, 3);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(384, 153);
            this.groupBoxStatus.TabIndex = 4;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Status";
            this.groupBoxStatus.TranslationKey = null;
            // 
            // panelIncompatibleTarget
            // 
            this.panelIncompatibleTarget.BackColor = Color.Red;
            this.panelIncompatibleTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIncompatibleTarget.Controls.Add(this.labelInvalidTarget);
            this.panelIncompatibleTarget.Location = new Point(6, 19);
            this.panelIncompatibleTarget.Name = "panelIncompatibleTarget";
            this.panelIncompatibleTarget.Size = new Size(372, 126);
            this.panelIncompatibleTarget.TabIndex = 8;
            this.panelIncompatibleTarget.Visible = false;
            // 
            // labelInvalidTarget
            // 
            this.labelInvalidTarget.BackColor = SystemColors.Info;
            this.labelInvalidTarget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInvalidTarget.DisplayFormat.ReadOnly = false;
            this.labelInvalidTarget.Dock = DockStyle.Fill;
            this.labelInvalidTarget.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelInvalidTarget.ForeColor = SystemColors.ActiveCaption;
            this.labelInvalidTarget.Location = new System.Drawing.Point(0, 0);
            this.labelInvalidTarget.Name = "labelInvalidTarget";
            this.labelInvalidTarget.Size = new System.Drawing.Size(370, 124);
            this.labelInvalidTarget.TabIndex = 6;
            this.labelInvalidTarget.Text = "incompatible target";
            this.labelInvalidTarget.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInvalidTarget.TextVarLink = null;
            this.labelInvalidTarget.TextWrap = true;
            // 
            // valuePanelLastWrite
            // 
            this.valuePanelLastWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valuePanelLastWrite.Command = null;
            this.valuePanelLastWrite.DisplayFormat.ReadOnly = false;
            this.valuePanelLastWrite.Editable = false;
            this.valuePanelLastWrite.EditFormat.ReadOnly = false;
            this.valuePanelLastWrite.LabelText = "Last Write Time";
            this.valuePanelLastWrite.LabelWidth = 200;
            this.valuePanelLastWrite.LinkedVar = null;
            this.valuePanelLastWrite.Location = new System.Drawing.Point(6, 61);
            this.valuePanelLastWrite.MaxValue = 0;
            this.valuePanelLastWrite.MinValue = 0;
            this.valuePanelLastWrite.Name = "valuePanelLastWrite";
            this.valuePanelLastWrite.ShowUnit = false;
            this.valuePanelLastWrite.Size = new System.Drawing.Size(372, 24);
            this.valuePanelLastWrite.TabIndex = 3;
            this.valuePanelLastWrite.TabStop = false;
            this.valuePanelLastWrite.UnitWidth = 40;
            this.valuePanelLastWrite.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelLastWrite.ValueText = "";
            this.valuePanelLastWrite.ValueTranslate = false;
            // 
            // valuePanelCompilerVersion
            // 
            this.valuePanelCompilerVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valuePanelCompilerVersion.Command = null;
            this.valuePanelCompilerVersion.DisplayFormat.ReadOnly = false;
            this.valuePanelCompilerVersion.Editable = false;
            this.valuePanelCompilerVersion.EditFormat.ReadOnly = false;
            this.valuePanelCompilerVersion.LabelText = "Compiler Version";
            this.valuePanelCompilerVersion.LabelWidth = 200;
            this.valuePanelCompilerVersion.LinkedVar = null;
            this.valuePanelCompilerVersion.Location = new System.Drawing.Point(6, 121);
            this.valuePanelCompilerVersion.MaxValue = 0;
            this.valuePanelCompilerVersion.MinValue = 0;
            this.valuePanelCompilerVersion.Name = "valuePanelCompilerVersion";
            this.valuePanelCompilerVersion.ShowUnit = false;
            this.valuePanelCompilerVersion.Size = new System.Drawing.Size(372, 24);
            this.valuePanelCompilerVersion.TabIndex = 2;
            this.valuePanelCompilerVersion.TabStop = false;
            this.valuePanelCompilerVersion.UnitWidth = 40;
            this.valuePanelCompilerVersion.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelCompilerVersion.ValueText = "";
            this.valuePanelCompilerVersion.ValueTranslate = false;
            // 
            // valuePanelModifyTime
            // 
            this.valuePanelModifyTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valuePanelModifyTime.Command = null;
            this.valuePanelModifyTime.DisplayFormat.ReadOnly = false;
            this.valuePanelModifyTime.Editable = false;
            this.valuePanelModifyTime.EditFormat.ReadOnly = false;
            this.valuePanelModifyTime.LabelText = "Modify Time";
            this.valuePanelModifyTime.LabelWidth = 200;
            this.valuePanelModifyTime.LinkedVar = null;
            this.valuePanelModifyTime.Location = new System.Drawing.Point(6, 91);
            this.valuePanelModifyTime.MaxValue = 0;
            this.valuePanelModifyTime.MinValue = 0;
            this.valuePanelModifyTime.Name = "valuePanelModifyTime";
            this.valuePanelModifyTime.ShowUnit = false;
            this.valuePanelModifyTime.Size = new System.Drawing.Size(372, 24);
            this.valuePanelModifyTime.TabIndex = 1;
            this.valuePanelModifyTime.TabStop = false;
            this.valuePanelModifyTime.UnitWidth = 40;
            this.valuePanelModifyTime.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelModifyTime.ValueText = "";
            this.valuePanelModifyTime.ValueTranslate = false;
            // 
            // labelProjectStatus
            // 
            this.labelProjectStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProjectStatus.BackColor = System.Drawing.SystemColors.Control;
            this.labelProjectStatus.DisplayFormat.ReadOnly = false;
            this.labelProjectStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectStatus.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelProjectStatus.Location = new System.Drawing.Point(6, 26);
            this.labelProjectStatus.Name = "labelProjectStatus";
            this.labelProjectStatus.Size = new System.Drawing.Size(372, 23);
            this.labelProjectStatus.TabIndex = 0;
            this.labelProjectStatus.Text = "Status";
            this.labelProjectStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelProjectStatus.TextVarLink = null;
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.ComponentsEnabled = true;
            this.groupBoxActions.Controls.Add(this.pictureBoxCodesys);
            this.groupBoxActions.Controls.Add(this.buttonWriteConfiguration);
            this.groupBoxActions.Controls.Add(this.buttonStartCodesys);
            this.groupBoxActions.Location = new System.Drawing.Point(9, 283);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(384, 78);
            this.groupBoxActions.TabIndex = 5;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Actions";
            this.groupBoxActions.TranslationKey = null;
            // 
            // pictureBoxCodesys
            // 
            this.pictureBoxCodesys.Location = new System.Drawing.Point(9, 20);
            this.pictureBoxCodesys.Name = "pictureBoxCodesys";
            this.pictureBoxCodesys.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxCodesys.TabIndex = 6;
            this.pictureBoxCodesys.TabStop = false;
            // 
            // labelWarning
            // 
            this.labelWarning.BackColor = SystemColors.Info;
            this.labelWarning.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelWarning.DisplayFormat.ReadOnly = false;
            this.labelWarning.Dock = DockStyle.Fill;
            this.labelWarning.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelWarning.ForeColor = SystemColors.ActiveCaption;
            this.labelWarning.Location = new System.Drawing.Point(0, 0);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(387, 355);
            this.labelWarning.TabIndex = 6;
            this.labelWarning.Text = "codesys not installed";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWarning.TextVarLink = null;
            this.labelWarning.TextWrap = true;
            // 
            // panelWarning
            // 
            this.panelWarning.BackColor = Color.Red;
            this.panelWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWarning.Controls.Add(this.labelWarning);
            this.panelWarning.Location = new System.Drawing.Point(3, 4);
            this.panelWarning.Name = "panelWarning";
            this.panelWarning.Size = new System.Drawing.Size(389, 357);
            this.panelWarning.TabIndex = 7;
            this.panelWarning.Visible = false;
            // 
            // groupBoxIp
            // 
            this.groupBoxIp.ComponentsEnabled = true;
            this.groupBoxIp.Controls.Add(this.labelDescription);
            this.groupBoxIp.Controls.Add(this.radioButtonNIC2);
            this.groupBoxIp.Controls.Add(this.radioButtonNIC1);
            this.groupBoxIp.Location = new System.Drawing.Point(9, 162);
            this.groupBoxIp.Name = "groupBoxIp";
            this.groupBoxIp.Size = new System.Drawing.Size(384, 115);
            this.groupBoxIp.TabIndex = 8;
            this.groupBoxIp.TabStop = false;
            this.groupBoxIp.Text = "groupBoxIp";
            this.groupBoxIp.TranslationKey = null;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.DisplayFormat.ReadOnly = false;
            this.labelDescription.Location = new System.Drawing.Point(20, 27);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(0, 13);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.TextVarLink = null;
            // 
            // radioButtonNIC2
            // 
            this.radioButtonNIC2.AutoSize = true;
            this.radioButtonNIC2.Location = new System.Drawing.Point(23, 76);
            this.radioButtonNIC2.Name = "radioButtonNIC2";
            this.radioButtonNIC2.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNIC2.TabIndex = 1;
            this.radioButtonNIC2.TabStop = true;
            this.radioButtonNIC2.Text = "radioButtonNIC2";
            this.radioButtonNIC2.TranslationKey = null;
            this.radioButtonNIC2.UseVisualStyleBackColor = true;
            this.radioButtonNIC2.CheckedChanged += new System.EventHandler(this.radioButtonNIC2_CheckedChanged);
            // 
            // radioButtonNIC1
            // 
            this.radioButtonNIC1.AutoSize = true;
            this.radioButtonNIC1.Location = new System.Drawing.Point(23, 52);
            this.radioButtonNIC1.Name = "radioButtonNIC1";
            this.radioButtonNIC1.Size = new System.Drawing.Size(103, 17);
            this.radioButtonNIC1.TabIndex = 0;
            this.radioButtonNIC1.TabStop = true;
            this.radioButtonNIC1.Text = "radioButtonNIC1";
            this.radioButtonNIC1.TranslationKey = null;
            this.radioButtonNIC1.UseVisualStyleBackColor = true;
            this.radioButtonNIC1.CheckedChanged += new System.EventHandler(this.radioButtonNIC1_CheckedChanged);
            // 
            // CodesysPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelWarning);
            this.Controls.Add(this.groupBoxIp);
            this.Controls.Add(this.groupBoxActions);
            this.Controls.Add(this.groupBoxStatus);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "CodesysPanel";
            this.Size = new System.Drawing.Size(1470, 647);
            this.groupBoxStatus.ResumeLayout(false);
            this.panelIncompatibleTarget.ResumeLayout(false);
            this.groupBoxActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCodesys)).EndInit();
            this.panelWarning.ResumeLayout(false);
            this.groupBoxIp.ResumeLayout(false);
            this.groupBoxIp.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStatus;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxActions;

        private Zallevia.EditorSDK.Forms.Label labelProjectStatus;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCompilerVersion;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelModifyTime;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLastWrite;

        private Zallevia.EditorSDK.Forms.Button buttonStartCodesys;
        private Zallevia.EditorSDK.Forms.Button buttonWriteConfiguration;
        private System.Windows.Forms.PictureBox pictureBoxCodesys;

        private Zallevia.EditorSDK.Forms.Label labelWarning;
        /// <summary>
        /// Added to the panel's controls first, so it sits at the front of the z-order and covers
        /// all three group boxes when shown.
        /// </summary>
        private System.Windows.Forms.Panel panelWarning;

        /// <summary>
        /// Added first to groupBoxStatus, so when visible it lies over the status label and the
        /// three value panels.
        /// </summary>
        private System.Windows.Forms.Panel panelIncompatibleTarget;
        private Zallevia.EditorSDK.Forms.Label labelInvalidTarget;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxIp;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNIC2;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNIC1;
        private Zallevia.EditorSDK.Forms.Label labelDescription;
        #endregion

    }
}
