/*
 * A user control for reading or writing a single communication object of a connected device,
 * addressed by index and sub-index. On data binding it fills a sorted drop-down from the plugin's
 * communication-object list and keeps a matching name-to-index dictionary; picking a name copies
 * its index into a read-only box and resets the sub-index. The read and write clicks store index,
 * sub-index and any write value in the shared terminal parameters, send a named command through
 * the service provider, then show the answer. The write button's enabled state is recomputed on
 * online or write-access changes, using handlers attached in InitSP and removed in CleanupSP.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Translation;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    public class TerminalControl : CmmoBaseUserControl
    {
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTerminal;
        private Zallevia.EditorSDK.Forms.Button buttonReadObject;
        private System.Windows.Forms.NumericUpDown numericUpDownSubIndex;
        private Zallevia.EditorSDK.Forms.Button buttonWriteObject;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAnswer;
        private Zallevia.EditorSDK.Forms.TextBox textBoxWriteValue;
        private Zallevia.EditorSDK.Forms.TextBox textBoxAnswerLabel;
        private Zallevia.EditorSDK.Forms.TextBox textBoxSubIndexLabel;
        private Zallevia.EditorSDK.Forms.TextBox textBoxIndexLabel;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxObjects;
        private Zallevia.EditorSDK.Forms.Label labelObject;
        private Zallevia.EditorSDK.Forms.TextBox textBoxIndex;

        /// <summary>
        /// Maps each listed object name to its index text. It is filled by
        /// InitializeCommunicationObjects and read on selection; Dictionary.Add throws
        /// ArgumentException if two objects share a name.
        /// </summary>
        private Dictionary<string, string> dictionaryCommunicationObjects = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components = null;


        public TerminalControl()
        {
            InitializeComponent();
        }


        protected override void SetupTranslations()
        {
            // The controls here get a translation key, while the three label text boxes below are
            // given translated text once, directly.
            groupBoxTerminal.TranslationKey = Translations.OnlinePageTerminalGroupBoxTerminal.ID;
            buttonReadObject.TranslationKey = Translations.OnlinePageTerminalButtonRead.ID;
            buttonWriteObject.TranslationKey = Translations.OnlinePageTerminalButtonWrite.ID;
            labelObject.TranslationKey = Translations.OnlinePageTerminalLabelObject.ID;

            textBoxIndexLabel.Text = Translations.OnlinePageTerminalLabelIndex.TranslatedMsg;
            textBoxSubIndexLabel.Text = Translations.OnlinePageTerminalLabelSubIndex.TranslatedMsg;
            textBoxAnswerLabel.Text = Translations.OnlinePageTerminalLabelAnswer.TranslatedMsg;
        }


        protected override void SetupDataBinding()
        {
            // button enabled
            buttonReadObject.EnabledVarLink = Params.Drives.Device.Status.Online;
            buttonWriteObject.EnabledVarLink = Params.Drives.Device.Status.Online;

            // get communications objects
            InitializeCommunicationObjects();
        }


        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "Terminal";
            buttonReadObject.HelpInfo.Bookmark = "Read";
            buttonWriteObject.HelpInfo.Bookmark = "WriteObject";
            comboBoxObjects.HelpInfo.Bookmark = "comboBoxObjects";
            textBoxIndex.HelpInfo.Bookmark = "textBoxIndex";
            textBoxWriteValue.HelpInfo.Bookmark = "textBoxWriteValue";
            textBoxAnswer.HelpInfo.Bookmark = "textBoxAnswer";
        }


        protected override void InitSP()
        {
            base.InitSP();

            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged += WriteAccess_ValueChanged;

            // Run once here so the write button matches the current state before any change event
            // fires.
            UpdateButtonWriteEnabled();
        }

        protected override void CleanupSP()
        {
            // Detaching mirrors InitSP; attached handlers would keep this control referenced by
            // the parameter objects and running after cleanup.
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= WriteAccess_ValueChanged;

            base.CleanupSP();
        }


        void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonWriteEnabled();
        }

        void WriteAccess_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonWriteEnabled();
        }

        /// <summary>
        /// Enabled only when both hold: write access granted and connection status Active. For
        /// example, Active without write access gives false. The status read here is
        /// ConnectionStatus, not the Online variable whose event triggers the call.
        /// </summary>
        private void UpdateButtonWriteEnabled()
        {
            bool hasWriteAccess = Params.Drives.Plugin.Status.WriteAccess.Value;
            bool isDeviceOnline = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;

            buttonWriteObject.Enabled = hasWriteAccess && isDeviceOnline;
        }


        private void buttonReadObject_Click(object sender, EventArgs e)
        {
            // The text comes from the dictionary, so it parses as an invariant-culture integer; if
            // no object was ever selected the box is empty and int.Parse throws FormatException.
            Params.CmmoBase.Plugin.Terminal.Index.Value = int.Parse(textBoxIndex.Text, CultureInfo.InvariantCulture);
            // The spinner runs from 0 to 255 with no decimals set, so the cast keeps the value
            // unchanged.
            Params.CmmoBase.Plugin.Terminal.SubIndex.Value = (int)numericUpDownSubIndex.Value;

            // Index and SubIndex are set before the command is sent, and ValueAnswer is read only
            // after SendCommand returns.
            ServiceProvider.SendCommand("ReadCustomParameter", CommandEventArgs.Empty);

            textBoxAnswer.Text = Params.CmmoBase.Plugin.Terminal.ValueAnswer.Value;
        }


        private void buttonWriteObject_Click(object sender, EventArgs e)
        {
            Params.CmmoBase.Plugin.Terminal.Index.Value = int.Parse(textBoxIndex.Text, CultureInfo.InvariantCulture);
            Params.CmmoBase.Plugin.Terminal.SubIndex.Value = (int)numericUpDownSubIndex.Value;
            Params.CmmoBase.Plugin.Terminal.ValueWriteObject.Value = textBoxWriteValue.Text;

            ServiceProvider.SendCommand("WriteCustomParameter", CommandEventArgs.Empty);

            // The answer shown after a write is the written text itself, copied into ValueAnswer,
            // not a value read back; typing "12" shows "12".
            Params.CmmoBase.Plugin.Terminal.ValueAnswer.Value = Params.CmmoBase.Plugin.Terminal.ValueWriteObject.Value;
            textBoxAnswer.Text = Params.CmmoBase.Plugin.Terminal.ValueAnswer.Value;
        }


        private void InitializeCommunicationObjects()
        {
            // Clearing both first keeps a repeated call from duplicating entries or making Add
            // throw on an existing key.
            dictionaryCommunicationObjects.Clear();
            comboBoxObjects.Items.Clear();

            // Each item supplies a Name and an Index, and both are read as strings.
            CMMOBaseVarsT.CmmoBaseT.PluginT.TerminalT.CommunicationObjectsT objectList = Params.CmmoBase.Plugin.Terminal.CommunicationObjects.GetVar();

            foreach (CMMOBaseVarsT.ICommunicationObjectItemT item in objectList)
            {
                // The entry named Tornetor_CustomObject is never offered in the list; every other
                // object is listed by name.
                if (item.Name.Value != "Tornetor_CustomObject")
                {
                    this.dictionaryCommunicationObjects.Add(item.Name.Value, item.Index.Value);
                    comboBoxObjects.Items.Add(item.Name.Value);
                }
            }

            // Because the combo box is Sorted, item 0 is the alphabetically first name; selecting
            // it raises SelectedIndexChanged and fills the index box. An empty list leaves nothing
            // selected.
            if (comboBoxObjects.Items.Count > 0)
            {
                comboBoxObjects.SelectedIndex = 0;
            }
        }


        private void comboBoxObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup key always exists, because names enter the combo box only together with
            // their dictionary entry.
            textBoxIndex.Text = dictionaryCommunicationObjects[this.comboBoxObjects.SelectedItem.ToString()];
            numericUpDownSubIndex.Value = 0;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created parts such as the group box, so it is
            // disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Code, generated by the Windows Forms Designer

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTerminal = new Zallevia.EditorSDK.Forms.GroupBox(components);
            this.comboBoxObjects = new Zallevia.EditorSDK.Forms.ComboBox();
            this.labelObject = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxIndex = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAnswerLabel = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAnswer = new Zallevia.EditorSDK.Forms.TextBox();
            this.buttonWriteObject = new Zallevia.EditorSDK.Forms.Button();
            this.buttonReadObject = new Zallevia.EditorSDK.Forms.Button();
            this.numericUpDownSubIndex = new System.Windows.Forms.NumericUpDown();
            this.textBoxWriteValue = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxSubIndexLabel = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxIndexLabel = new Zallevia.EditorSDK.Forms.TextBox();
            this.groupBoxTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxTerminal
            // 
            this.groupBoxTerminal.ComponentsEnabled = true;
            this.groupBoxTerminal.Controls.Add(this.comboBoxObjects);
            this.groupBoxTerminal.Controls.Add(this.labelObject);
            this.groupBoxTerminal.Controls.Add(this.textBoxIndex);
            this.groupBoxTerminal.Controls.Add(this.textBoxAnswerLabel);
            this.groupBoxTerminal.Controls.Add(this.textBoxAnswer);
            this.groupBoxTerminal.Controls.Add(this.buttonWriteObject);
            this.groupBoxTerminal.Controls.Add(this.buttonReadObject);
            this.groupBoxTerminal.Controls.Add(this.numericUpDownSubIndex);
            this.groupBoxTerminal.Controls.Add(this.textBoxWriteValue);
            this.groupBoxTerminal.Controls.Add(this.textBoxSubIndexLabel);
            this.groupBoxTerminal.Controls.Add(this.textBoxIndexLabel);
            this.groupBoxTerminal.Location = new System.Drawing.Point(3, 0);
            this.groupBoxTerminal.Name = "groupBoxTerminal";
            this.groupBoxTerminal.Size = new System.Drawing.Size(318, 216);
            this.groupBoxTerminal.TabIndex = 1;
            this.groupBoxTerminal.TabStop = false;
            this.groupBoxTerminal.Text = "Einzel-Objekt lesen/schreiben";
            this.groupBoxTerminal.TranslationKey = null;
            // 
            // comboBoxObjects
            // 
            this.comboBoxObjects.ComboBoxFilter = null;
            this.comboBoxObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObjects.FormattingEnabled = true;
            this.comboBoxObjects.Location = new System.Drawing.Point(69, 27);
            this.comboBoxObjects.Name = "comboBoxObjects";
            this.comboBoxObjects.Size = new System.Drawing.Size(243, 21);
            this.comboBoxObjects.Sorted = true;
            this.comboBoxObjects.TabIndex = 11;
            this.comboBoxObjects.SelectedIndexChanged += new System.EventHandler(this.comboBoxObjects_SelectedIndexChanged);
            // 
            // labelObject
            // 
            this.labelObject.AutoSize = true;
            this.labelObject.DisplayFormat.ReadOnly = false;
            this.labelObject.Location = new System.Drawing.Point(28, 30);
            this.labelObject.Name = "labelObject";
            this.labelObject.Size = new System.Drawing.Size(41, 13);
            this.labelObject.TabIndex = 10;
            this.labelObject.Text = "Objekt:";
            this.labelObject.TextVarLink = null;
            // 
            // textBoxIndex
            // 
            this.textBoxIndex.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxIndex.DisplayFormat.ReadOnly = false;
            this.textBoxIndex.EditFormat.ReadOnly = false;
            this.textBoxIndex.Location = new System.Drawing.Point(69, 65);
            this.textBoxIndex.Name = "textBoxIndex";
            this.textBoxIndex.ReadOnly = true;
            this.textBoxIndex.Size = new System.Drawing.Size(64, 20);
            this.textBoxIndex.TabIndex = 9;
            this.textBoxIndex.TabStop = false;
            this.textBoxIndex.ValueVarLink = null;
            // 
            // textBoxAnswerLabel
            // 
            this.textBoxAnswerLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxAnswerLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAnswerLabel.DisplayFormat.ReadOnly = false;
            this.textBoxAnswerLabel.EditFormat.ReadOnly = false;
            this.textBoxAnswerLabel.Location = new System.Drawing.Point(6, 186);
            this.textBoxAnswerLabel.Name = "textBoxAnswerLabel";
            this.textBoxAnswerLabel.ReadOnly = true;
            this.textBoxAnswerLabel.Size = new System.Drawing.Size(57, 13);
            this.textBoxAnswerLabel.TabIndex = 3;
            this.textBoxAnswerLabel.TabStop = false;
            this.textBoxAnswerLabel.Text = "Antwort:";
            this.textBoxAnswerLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAnswerLabel.ValueVarLink = null;
            // 
            // textBoxAnswer
            // 
            this.textBoxAnswer.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxAnswer.DisplayFormat.ReadOnly = false;
            this.textBoxAnswer.EditFormat.ReadOnly = false;
            this.textBoxAnswer.Enabled = false;
            this.textBoxAnswer.Location = new System.Drawing.Point(69, 183);
            this.textBoxAnswer.Name = "textBoxAnswer";
            this.textBoxAnswer.ReadOnly = true;
            this.textBoxAnswer.Size = new System.Drawing.Size(243, 20);
            this.textBoxAnswer.TabIndex = 4;
            this.textBoxAnswer.TabStop = false;
            this.textBoxAnswer.ValueVarLink = null;
            // 
            // buttonWriteObject
            // 
            this.buttonWriteObject.Command = null;
            this.buttonWriteObject.Location = new System.Drawing.Point(232, 131);
            this.buttonWriteObject.MouseDownCommand = null;
            this.buttonWriteObject.MouseUpCommand = null;
            this.buttonWriteObject.Name = "buttonWriteObject";
            this.buttonWriteObject.Size = new System.Drawing.Size(80, 23);
            this.buttonWriteObject.TabIndex = 4;
            this.buttonWriteObject.Text = "Schreiben";
            this.buttonWriteObject.UseVisualStyleBackColor = true;
            this.buttonWriteObject.Click += new System.EventHandler(this.buttonWriteObject_Click);
            // 
            // buttonReadObject
            // 
            this.buttonReadObject.Command = null;
            this.buttonReadObject.Location = new System.Drawing.Point(31, 130);
            this.buttonReadObject.MouseDownCommand = null;
            this.buttonReadObject.MouseUpCommand = null;
            this.buttonReadObject.Name = "buttonReadObject";
            this.buttonReadObject.Size = new System.Drawing.Size(80, 23);
            this.buttonReadObject.TabIndex = 3;
            this.buttonReadObject.Text = "Lesen";
            this.buttonReadObject.UseVisualStyleBackColor = true;
            this.buttonReadObject.Click += new System.EventHandler(this.buttonReadObject_Click);
            // 
            // numericUpDownSubIndex
            // 
            this.numericUpDownSubIndex.Location = new System.Drawing.Point(248, 66);
            this.numericUpDownSubIndex.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSubIndex.Name = "numericUpDownSubIndex";
            this.numericUpDownSubIndex.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownSubIndex.TabIndex = 1;
            // 
            // textBoxWriteValue
            // 
            this.textBoxWriteValue.DisplayFormat.ReadOnly = false;
            this.textBoxWriteValue.EditFormat.ReadOnly = false;
            this.textBoxWriteValue.Location = new System.Drawing.Point(162, 133);
            this.textBoxWriteValue.Name = "textBoxWriteValue";
            this.textBoxWriteValue.Size = new System.Drawing.Size(64, 20);
            this.textBoxWriteValue.TabIndex = 2;
            this.textBoxWriteValue.ValueVarLink = null;
            // 
            // textBoxSubIndexLabel
            // 
            this.textBoxSubIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxSubIndexLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSubIndexLabel.DisplayFormat.ReadOnly = false;
            this.textBoxSubIndexLabel.EditFormat.ReadOnly = false;
            this.textBoxSubIndexLabel.Location = new System.Drawing.Point(172, 68);
            this.textBoxSubIndexLabel.Name = "textBoxSubIndexLabel";
            this.textBoxSubIndexLabel.ReadOnly = true;
            this.textBoxSubIndexLabel.Size = new System.Drawing.Size(57, 13);
            this.textBoxSubIndexLabel.TabIndex = 8;
            this.textBoxSubIndexLabel.TabStop = false;
            this.textBoxSubIndexLabel.Text = "Sub-Index:";
            this.textBoxSubIndexLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSubIndexLabel.ValueVarLink = null;
            // 
            // textBoxIndexLabel
            // 
            this.textBoxIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxIndexLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIndexLabel.DisplayFormat.ReadOnly = false;
            this.textBoxIndexLabel.EditFormat.ReadOnly = false;
            this.textBoxIndexLabel.Location = new System.Drawing.Point(6, 68);
            this.textBoxIndexLabel.Name = "textBoxIndexLabel";
            this.textBoxIndexLabel.ReadOnly = true;
            this.textBoxIndexLabel.Size = new System.Drawing.Size(57, 13);
            this.textBoxIndexLabel.TabIndex = 7;
            this.textBoxIndexLabel.TabStop = false;
            this.textBoxIndexLabel.Text = "Index:";
            this.textBoxIndexLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIndexLabel.ValueVarLink = null;
            // 
            // TerminalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxTerminal);
            this.Name = "TerminalControl";
            this.Size = new System.Drawing.Size(326, 216);
            this.groupBoxTerminal.ResumeLayout(false);
            this.groupBoxTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
