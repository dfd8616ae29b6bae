/*
 * Shows a drive's current device error and lets the user acknowledge it, ignore it or cancel. The
 * static ShowDialog stores the service provider and axis index, reads the error text before the
 * form appears, and returns the dialog result. Acknowledging sends a command, then checks the
 * fault flag for the stored axis: the dialog closes with OK only when the flag is clear, otherwise
 * it stays open and reloads the error text. Ignore also returns OK, so a caller cannot tell it
 * apart from a successful acknowledge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Communication;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.CIProtocol;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Handlers;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public class DeviceErrorDialog : CMAXBaseDialog
    {
        #region Fields

        /// <summary>
        /// Axis whose fault flag is checked after acknowledging; set only by ShowDialog.
        /// </summary>
        private int axisIndex;

        #endregion

        #region Controls

        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.Button buttonAcknowledgeError;
        private Zallevia.EditorSDK.Forms.TextBox textBoxError;
        private NoticeIcon noticeIcon;
        private Zallevia.EditorSDK.Forms.Label labelDeviceError;
        private Zallevia.EditorSDK.Forms.Button buttonIgnore;
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor


        /// <summary>
        /// Creates a new instance of the DeviceErrorDialog.
        /// </summary>
        public DeviceErrorDialog() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Releases the designer container if one was created, then the base form.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonAcknowledgeError = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.noticeIcon = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon();
            this.labelDeviceError = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxError = new Zallevia.EditorSDK.Forms.TextBox();
            this.buttonIgnore = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonAcknowledgeError
            // 
            this.buttonAcknowledgeError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAcknowledgeError.Command = null;
            this.buttonAcknowledgeError.HelpInfo.Bookmark = "AcknowledgeErrorButton";
            this.buttonAcknowledgeError.Location = new System.Drawing.Point(88, 80);
            this.buttonAcknowledgeError.MouseDownCommand = null;
            this.buttonAcknowledgeError.MouseUpCommand = null;
            this.buttonAcknowledgeError.Name = "buttonAcknowledgeError";
            this.buttonAcknowledgeError.Size = new System.Drawing.Size(136, 23);
            this.buttonAcknowledgeError.TabIndex = 0;
            this.buttonAcknowledgeError.Text = "Acknowledge Error";
            this.buttonAcknowledgeError.Click += new System.EventHandler(this.buttonAcknowledgeError_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.HelpInfo.Bookmark = "CancelButton";
            this.buttonCancel.Location = new System.Drawing.Point(322, 80);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // noticeIcon
            // 
            this.noticeIcon.Location = new System.Drawing.Point(8, 8);
            this.noticeIcon.Name = "noticeIcon";
            this.noticeIcon.Notice = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.Notice.Error;
            this.noticeIcon.Size = new System.Drawing.Size(32, 32);
            this.noticeIcon.TabIndex = 4;
            // 
            // labelDeviceError
            // 
            this.labelDeviceError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDeviceError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceError.Location = new System.Drawing.Point(48, 8);
            this.labelDeviceError.Name = "labelDeviceError";
            this.labelDeviceError.Size = new System.Drawing.Size(352, 32);
            this.labelDeviceError.TabIndex = 5;
            this.labelDeviceError.Text = "Device error";
            this.labelDeviceError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeviceError.TextVarLink = null;
            // 
            // textBoxError
            // 
            this.textBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxError.HelpInfo.Bookmark = "ErrorText";
            this.textBoxError.Location = new System.Drawing.Point(48, 48);
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ReadOnly = true;
            this.textBoxError.Size = new System.Drawing.Size(352, 20);
            this.textBoxError.TabIndex = 7;
            this.textBoxError.TabStop = false;
            this.textBoxError.Text = "";
            this.textBoxError.ValueVarLink = null;
            // 
            // buttonIgnore
            // 
            this.buttonIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIgnore.Command = null;
            this.buttonIgnore.HelpInfo.Bookmark = "IgnoreButton";
            this.buttonIgnore.Location = new System.Drawing.Point(232, 80);
            this.buttonIgnore.MouseDownCommand = null;
            this.buttonIgnore.MouseUpCommand = null;
            this.buttonIgnore.Name = "buttonIgnore";
            this.buttonIgnore.Size = new System.Drawing.Size(80, 23);
            this.buttonIgnore.TabIndex = 1;
            this.buttonIgnore.Text = "Ignore";
            this.buttonIgnore.Click += new System.EventHandler(this.buttonIgnore_Click);
            // 
            // DeviceErrorDialog
            // 
            this.AcceptButton = this.buttonAcknowledgeError;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(410, 110);
            this.Controls.Add(this.buttonIgnore);
            this.Controls.Add(this.textBoxError);
            this.Controls.Add(this.labelDeviceError);
            this.Controls.Add(this.noticeIcon);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAcknowledgeError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "DeviceErrorDialog";
            this.HelpInfo.HelpFile = "DeviceErrorDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceErrorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DeviceErrorDialog";
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods

        protected override void InitSP()
        {
            base.InitSP();

            labelDeviceError.TranslationKey = Translations.DeviceErrorDialogHeader.ID;
            buttonAcknowledgeError.TranslationKey = Translations.DeviceErrorDialogAcknowledgeError.ID;
            buttonIgnore.TranslationKey = Translations.DeviceErrorDialogIgnore.ID;
            buttonCancel.TranslationKey = Translations.Cancel.ID;

            Text = Translations.DeviceErrorDialogTitle.TranslatedMsg;
        }

        /// <summary>
        /// The form is disposed when this returns, so only the DialogResult reaches the caller.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider, int axisIndex)
        {
            using (DeviceErrorDialog form = new DeviceErrorDialog())
            {
                form.ServiceProvider = provider;
                form.axisIndex = axisIndex;
                // Must come after ServiceProvider is assigned, since the read goes through it.
                form.ReadDeviceError();
                return form.ShowDialog(owner);
            }
        }

        private void ReadDeviceError()
        {
            CommandEventArgs args = new CommandEventArgs(null);
            ServiceProvider.SendCommand("ReadDeviceErrorCommand", args);
            // ReadDeviceErrorCommand leaves the error text in ReturnValue, which is then
            // translated; error code 7 with text X shows as "E07 - X", and codes above 99 show all
            // digits.
            textBoxError.Text = string.Format("E{0:D2} - {1}", ((IDrivesVarsT)Params).Drives.Device.Data.ErrorCode.Value, ((Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate((String)args.ReturnValue));
        }

        private void buttonAcknowledgeError_Click(object sender, EventArgs e)
        {
            // Sends the acknowledge request, then reads the fault state for this axis; a still-set
            // flag keeps the dialog open and refreshes the shown error.
            ServiceProvider.SendCommand("AcknowledgeErrorWithDelayCommand", CommandEventArgs.Empty);

            IOBytesParameterManager ioBytesManager = new IOBytesParameterManager(ServiceProvider, axisIndex);
            if (!ioBytesManager.IsFaultFlagSet)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ReadDeviceError();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Closes with OK without acknowledging, the same result as a cleared fault.
        /// </summary>
        private void buttonIgnore_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
