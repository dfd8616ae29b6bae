/*
 * Dialog that works out which option-slot edits a device configuration needs and then applies them
 * together with the chosen compatibility mode setting. When the dialog is shown,
 * GetNecessaryChanges reads option slots 1 and 2 and the control interface into a flag set. That
 * set drives the message text, the icon and the dialog height. The Enable and Disable buttons both
 * store the mode flag and run ChangeParameters, which edits the slots from the same flag set and
 * sends the change command. OnShown has to run before either button is used, because the flag set
 * stays None until then.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.UiHelpers;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs
{
    /// <summary>
    /// Shows changes which are necessary to convert a M0 device into a M3 compatible device.
    /// And shows the possibility to enable or disable M3 compatibility mode.
    /// </summary>
    public class CompatibilityModeEnableDialog : CmmpAsDialog
    {
        #region Enums
        /// <summary>
        /// Flags combine freely. For example, slot 2 set to SERCOS without a SERCOS control
        /// interface yields ExchangeOptionSlots plus EmptyOptionSlot2, and an RS485 interface can
        /// add WarningChangeRs485Manually to any result.
        /// </summary>
        [Flags]
        /// <summary>
        /// Bitmask which contains necessary changes to convert a M0 device into a M3 compatible device.
        /// </summary>
        private enum NecessaryChanges
        {
            None = 0,
            ExchangeOptionSlots = 1,
            EmptyOptionSlot1 = 2,
            EmptyOptionSlot2 = 4,
            WarningChangeSercosManually = 8,
            WarningChangeRs485Manually = 16
        }
        #endregion

        #region Fields
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonEnable;
        private Zallevia.EditorSDK.Forms.Button buttonDisable;
        private Zallevia.EditorSDK.Forms.Label labelSeparatorBottom;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private Zallevia.EditorSDK.Forms.Label labelMessage;
        private Zallevia.EditorSDK.Forms.Label label1;
        private IconboxUserControl iconbox;
        /// <summary>
        /// Filled once in OnShown and read afterwards by the message, icon, resize and apply steps,
        /// so all of them act on the same snapshot.
        /// </summary>
        private NecessaryChanges necessaryChanges;
        #endregion

        #region IDisposable Member
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout with a message area and icon at the top, Enable and Disable buttons
        /// between two separator labels, and Help and Cancel along the bottom. The German designer
        /// texts are replaced later through the translation keys set in SetupTranslations.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompatibilityModeEnableDialog));
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.buttonEnable = new Zallevia.EditorSDK.Forms.Button();
            this.buttonDisable = new Zallevia.EditorSDK.Forms.Button();
            this.labelSeparatorBottom = new Zallevia.EditorSDK.Forms.Label();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.labelMessage = new Zallevia.EditorSDK.Forms.Label();
            this.label1 = new Zallevia.EditorSDK.Forms.Label();
            this.iconbox = new IconboxUserControl();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.Location = new System.Drawing.Point(317, 257);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonEnable
            // 
            this.buttonEnable.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
            this.buttonEnable.Command = null;
            this.buttonEnable.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties.Resources.ArrowRight;
            this.buttonEnable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEnable.Location = new System.Drawing.Point(12, 123);
            this.buttonEnable.Margin = new Padding(3, 3, 3, 10);
            this.buttonEnable.MouseDownCommand = null;
            this.buttonEnable.MouseUpCommand = null;
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.Padding = new Padding(5, 5, 5, 5);
            this.buttonEnable.Size = new System.Drawing.Size(395, 50);
            this.buttonEnable.TabIndex = 3;
            this.buttonEnable.Text = "Kompatibilitätsmodus Feldbus aktivieren";
            this.buttonEnable.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonEnable.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonEnable.UseVisualStyleBackColor = true;
            this.buttonEnable.Click += new EventHandler(this.buttonEnable_Click);
            // 
            // buttonDisable
            // 
            this.buttonDisable.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
            this.buttonDisable.Command = null;
            this.buttonDisable.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties.Resources.ArrowRight;
            this.buttonDisable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDisable.Location = new System.Drawing.Point(12, 186);
            this.buttonDisable.Margin = new Padding(3, 3, 3, 10);
            this.buttonDisable.MouseDownCommand = null;
            this.buttonDisable.MouseUpCommand = null;
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Padding = new Padding(5, 5, 5, 5);
            this.buttonDisable.Size = new System.Drawing.Size(395, 50);
            this.buttonDisable.TabIndex = 4;
            this.buttonDisable.Text = "Kompatibilitätsmodus Feldbus nicht aktivieren";
            this.buttonDisable.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonDisable.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new EventHandler(this.buttonDisable_Click);
            // 
            // labelSeparatorBottom
            // 
            this.labelSeparatorBottom.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.labelSeparatorBottom.BorderStyle = BorderStyle.Fixed3D;
            this.labelSeparatorBottom.DisplayFormat.ReadOnly = false;
            this.labelSeparatorBottom.Location = new System.Drawing.Point(0, 246);
            this.labelSeparatorBottom.Name = "labelSeparatorBottom";
            this.labelSeparatorBottom.Size = new System.Drawing.Size(421, 2);
            this.labelSeparatorBottom.TabIndex = 5;
            this.labelSeparatorBottom.TextVarLink = null;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(12, 257);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(90, 23);
            this.buttonHelp.TabIndex = 6;
            this.buttonHelp.Text = "Hilfe...";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.labelMessage.DisplayFormat.ReadOnly = false;
            this.labelMessage.Location = new System.Drawing.Point(57, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(350, 93);
            this.labelMessage.TabIndex = 8;
            this.labelMessage.TextVarLink = null;
            this.labelMessage.TextWrap = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.DisplayFormat.ReadOnly = false;
            this.label1.Location = new System.Drawing.Point(0, 113);
            this.label1.Margin = new Padding(3, 0, 3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(421, 2);
            this.label1.TabIndex = 9;
            this.label1.TextVarLink = null;
            // 
            // iconbox
            // 
            this.iconbox.Command = null;
            this.iconbox.Icon = ((System.Drawing.Icon)(resources.GetObject("iconbox.Icon")));
            this.iconbox.LinkedVar = null;
            this.iconbox.Location = new System.Drawing.Point(12, 9);
            this.iconbox.Margin = new Padding(10, 10, 10, 10);
            this.iconbox.Name = "iconbox";
            this.iconbox.Size = new System.Drawing.Size(32, 32);
            this.iconbox.TabIndex = 10;
            // 
            // CompatibilityModeEnableDialog
            // 
            this.ClientSize = new System.Drawing.Size(419, 292);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelSeparatorBottom);
            this.Controls.Add(this.buttonDisable);
            this.Controls.Add(this.buttonEnable);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.iconbox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompatibilityModeEnableDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kompatibler Gerätetausch";
            this.ResumeLayout(false);

        }
        #endregion

        #region initialize component
        /// <summary>
        /// General constructor.
        /// </summary>
        /// <param name="serviceProvider"></param>
        public CompatibilityModeEnableDialog(IEditorServiceProvider serviceProvider)
        {
            // Controls must exist before the service provider is assigned, because SetupHelp and
            // SetupTranslations write into the buttons.
            this.InitializeComponent();

            // register service provider object
            this.ServiceProvider = serviceProvider;
        }

        protected override void SetupHelp()
        {
            base.SetupHelp();

            // Each button gets its own bookmark inside this help file.
            this.HelpInfo.HelpFile = "CompatibilityModeEnableDialog";

            this.buttonEnable.HelpInfo.Bookmark = "EnableCompatibilityMode";
            this.buttonDisable.HelpInfo.Bookmark = "DisableCompatibilityMode";
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
            this.buttonHelp.HelpInfo.Bookmark = "Help";
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            this.buttonEnable.TranslationKey = "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Text.EnableCompatibilityMode";
            this.buttonDisable.TranslationKey = "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Text.DisableCompatibilityMode";
            this.buttonCancel.TranslationKey = "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Text.Cancel";
            this.buttonHelp.TranslationKey = "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Text.Help";
        }
        #endregion

        /// <summary>
        /// Format needed changes list.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // The title is translated only when a service provider is present; otherwise the
            // designer title stays.
            if (this.ServiceProvider != null)
            {
                this.Text = this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Title"].TranslatedMsg;
            }

            // The flag set and message are built after base.OnShown, so the base class runs its
            // own handling first.
            base.OnShown(e);

            // get all necessary changes
            this.necessaryChanges = this.GetNecessaryChanges();

            // set message text and icon
            this.labelMessage.Text = this.GetMessageText();
            // Warning icon if any manual-change warning is set, information icon otherwise.
            this.iconbox.Icon = this.GetMessageIcon();
            // Sizing runs last because it depends on the flag set just computed.
            this.ResizeDialog();
        }

        private void buttonEnable_Click(object sender, EventArgs e)
        {
            // The mode flag is written before ChangeParameters, so it is already set when the
            // change command is sent.
            this.Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.Value = true;
            this.ChangeParameters();
            this.Close();
        }

        private void buttonDisable_Click(object sender, EventArgs e)
        {
            // Disable applies the same slot changes and sends the same command; only the mode flag
            // differs from Enable.
            this.Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.Value = false;
            this.ChangeParameters();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without touching any parameter.
            this.Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.ServiceProvider.Help.ShowHelp(this);
        }

        /// <summary>
        /// Examine which changes are necessary parameterwise 
        /// before M3 compatibility changes can be made successfully.
        /// </summary>
        /// <returns>The result of the examinition in form of a bitmask.</returns>
        private NecessaryChanges GetNecessaryChanges()
        {
            // The result depends only on the current slot 1, slot 2 and control interface values.
            NecessaryChanges nec = NecessaryChanges.None;

            var oldOptionSlot1 = this.Params.CmmpAs.Configuration.OptionSlot1.Value;
            var oldOptionSlot2 = this.Params.CmmpAs.Configuration.OptionSlot2.Value;
            var oldControlInterface = this.Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;

            // When slot 1 holds Profibus, the case depends on what slot 2 holds; an unlisted slot
            // 2 value adds nothing.
            if (oldOptionSlot1 == CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus)
            {
                switch (oldOptionSlot2)
                {
                    // Slot 2 has no bus module, so the two slots only need to be exchanged, which
                    // puts Profibus into slot 2.
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.IOExtension:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Empty:
                        nec |= NecessaryChanges.ExchangeOptionSlots;
                        break;
                    // Both slots hold Profibus, so slot 1 is cleared and the Profibus in slot 2
                    // stays.
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus:
                        nec |= NecessaryChanges.EmptyOptionSlot1;
                        break;
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS:
                        // A SERCOS module that is the active control interface stays in slot 2;
                        // slot 1 is cleared and the user is warned to change SERCOS manually.
                        if (oldControlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos)
                        {
                            nec |= NecessaryChanges.EmptyOptionSlot1
                                | NecessaryChanges.WarningChangeSercosManually;
                        }
                        else
                        {
                            // An unused SERCOS module is dropped: ChangeParameters empties slot 2
                            // and then exchanges, leaving slot 1 empty and Profibus in slot 2.
                            nec |= NecessaryChanges.ExchangeOptionSlots
                                | NecessaryChanges.EmptyOptionSlot2;
                        }
                        break;
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT:
                        nec |= NecessaryChanges.EmptyOptionSlot1;
                        break;
                    // Any other slot 2 value with Profibus in slot 1 needs no slot change.
                    default:
                        break;
                }
            }
            else if (oldOptionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS)
            {
                // With a non-Profibus slot 1 and SERCOS in slot 2, only the warning or the
                // clearing of slot 2 is needed; the slots are never exchanged here.
                if (oldControlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos)
                {
                    nec |= NecessaryChanges.WarningChangeSercosManually;
                }
                else
                {
                    nec |= NecessaryChanges.EmptyOptionSlot2;
                }
            }

            // Checked independently of all slot cases, so this warning can be combined with any of
            // the flags above.
            if (oldControlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485)
            {
                nec |= NecessaryChanges.WarningChangeRs485Manually;
            }

            return nec;
        }

        /// <summary>
        /// Applies the necessary changes to the option slot variables
        /// and sends the change command to the device.
        /// </summary>
        private void ChangeParameters()
        {
            // The runtime status flag is true only for the duration of the slot edits and the
            // command.
            this.Params.Runtime.Plugin.Status.ChangingToCompatibleM3Controller.Value = true;

            // Emptying runs before the exchange. With ExchangeOptionSlots plus EmptyOptionSlot2,
            // the empty slot 2 value is exchanged into slot 1 (slot 1 Profibus, slot 2 SERCOS
            // becomes slot 1 Empty, slot 2 Profibus).
            if ((this.necessaryChanges & NecessaryChanges.EmptyOptionSlot1) != 0)
            {
                this.Params.CmmpAs.Configuration.OptionSlot1.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
            }

            if ((this.necessaryChanges & NecessaryChanges.EmptyOptionSlot2) != 0)
            {
                this.Params.CmmpAs.Configuration.OptionSlot2.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
            }

            if ((this.necessaryChanges & NecessaryChanges.ExchangeOptionSlots) != 0)
            {
                // Both values are read before either write, so the second assignment does not read
                // a slot that was just overwritten.
                var optSlot1 = this.Params.CmmpAs.Configuration.OptionSlot1.Value;
                var optSlot2 = this.Params.CmmpAs.Configuration.OptionSlot2.Value;

                this.Params.CmmpAs.Configuration.OptionSlot1.Value = optSlot2;
                this.Params.CmmpAs.Configuration.OptionSlot2.Value = optSlot1;
            }

            // Sent after all slot values are final, with no extra argument.
            this.ServiceProvider.SendCommand(CmmpAs.Commands.ChangeToCompatibleM3Controller, null);

            this.Params.Runtime.Plugin.Status.ChangingToCompatibleM3Controller.Value = false;
        }

        /// <summary>
        /// Gets the message text with which the user is given feedback of necessary changes.
        /// </summary>
        /// <returns>The message text.</returns>
        private string GetMessageText()
        {
            // Only the flag set chosen in OnShown is used, so the text matches what
            // ChangeParameters will apply.
            var msgBldr = new StringBuilder();

            // With no flags, only the no-changes header and a blank line are shown.
            if (this.necessaryChanges == NecessaryChanges.None)
            {
                msgBldr.AppendLine(this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.NoChangesHeader"].TranslatedMsg);
                msgBldr.AppendLine();
            }
            else if ((this.necessaryChanges & (NecessaryChanges.ExchangeOptionSlots | NecessaryChanges.EmptyOptionSlot1 | NecessaryChanges.EmptyOptionSlot2)) != 0)
            {
                // The changes header and bullet lines appear only when at least one slot flag is
                // set. With warnings only, the text holds just the warning lines.
                msgBldr.AppendLine(this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.ChangesHeader"].TranslatedMsg);
                msgBldr.AppendLine();

                if ((this.necessaryChanges & NecessaryChanges.EmptyOptionSlot1) != 0)
                {
                    //• Optionssteckplatz 1 leeren
                    msgBldr.AppendLine(string.Format("● {0}", this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.EmptyOptionSlot1"].TranslatedMsg));
                }

                if ((this.necessaryChanges & NecessaryChanges.EmptyOptionSlot2) != 0)
                {
                    //• Optionssteckplatz 2 leeren
                    msgBldr.AppendLine(string.Format("● {0}", this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.EmptyOptionSlot2"].TranslatedMsg));
                }

                if ((this.necessaryChanges & NecessaryChanges.ExchangeOptionSlots) != 0)
                {
                    //• Optionssteckplatz 1 und 2 tauschen
                    msgBldr.AppendLine(string.Format("● {0}", this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.ExchangeOptionSlots"].TranslatedMsg));
                }

                // The blank line separates the bullet list from any warning lines that follow.
                msgBldr.AppendLine();
            }

            // Warning lines are added after the slot section, whether or not a slot change
            // precedes them.
            if ((this.necessaryChanges & NecessaryChanges.WarningChangeSercosManually) != 0)
            {
                msgBldr.AppendLine(this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.WarningChangeSERCOSManually"].TranslatedMsg);
            }

            if ((this.necessaryChanges & NecessaryChanges.WarningChangeRs485Manually) != 0)
            {
                msgBldr.AppendLine(this.ServiceProvider.TransTable["CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.WarningChangeRS485Manually"].TranslatedMsg);
            }

            return msgBldr.ToString();
        }

        /// <summary>
        /// The icon reflects only the two warning flags; slot changes alone keep the information
        /// icon.
        /// </summary>
        private Icon GetMessageIcon()
        {
            if ((this.necessaryChanges & (NecessaryChanges.WarningChangeSercosManually | NecessaryChanges.WarningChangeRs485Manually)) != 0)
            {

                return SystemIcons.Warning;
            }

            return SystemIcons.Information;
        }

        /// <summary>
        /// Resize the dialog depending on its contents.
        /// </summary>
        private void ResizeDialog()
        {
            // Height is 260 with no flags or a single warning, 290 with slot flags and no warning,
            // and 330 otherwise. For example, EmptyOptionSlot1 plus WarningChangeSercosManually
            // gives 330, and both warnings without any slot flag also give 330.
            Height = (int)this.necessaryChanges == 0
                || this.necessaryChanges == NecessaryChanges.WarningChangeSercosManually
                || this.necessaryChanges == NecessaryChanges.WarningChangeRs485Manually
                ? 260
                : (this.necessaryChanges & (NecessaryChanges.WarningChangeSercosManually | NecessaryChanges.WarningChangeRs485Manually)) == 0
                ? 290
                : 330;
        }
    }
}
