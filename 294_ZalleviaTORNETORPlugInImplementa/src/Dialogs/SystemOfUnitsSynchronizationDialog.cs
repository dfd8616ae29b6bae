/*
 * Shows a modal dialog that places one axis's device and project system-of-units values side by
 * side and lets the user either accept the system of units or reset the device data. The static
 * ShowDialog builds the dialog, links the two read-only value panels to the chosen axis, shows it
 * modally and returns the choice held in Action. The Ok handler turns the checked radio button
 * into an action and the Cancel handler stores Cancel; both then close the form. Closing the form
 * any other way keeps the Cancel default. InitSP swaps the designer texts for translation keys,
 * and OnPaint adds a warning icon.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.Common;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;
    
    /// <summary>
    /// Dialogs und Logik die dafuer verantwortlich sind Unterschiede in den Einheitssystemen
    /// zwischen Projekteinstellungen und Geraeteeinstellungen anzuzeigen
    /// und dem Benutzer die Moeglichkeit anbieten diese Unterschiede zu loesen.
    /// </summary>
    public class SystemOfUnitsSynchronizationDialog : CMAXBaseDialog {
        /// <summary>
        /// Starts as Cancel, so closing through the title bar, which runs neither button handler,
        /// still reports Cancel to the caller.
        /// </summary>
        private CMAXConstants.SystemOfUnitsAction m_action = CMAXConstants.SystemOfUnitsAction.Cancel;
        private Zallevia.EditorSDK.Forms.Label lblMessage;
        private Zallevia.EditorSDK.Forms.ValuePanel vpDevice;
        private Zallevia.EditorSDK.Forms.ValuePanel vpProject;
        private Zallevia.EditorSDK.Forms.Button buttonOk;
        private Zallevia.EditorSDK.Forms.Button buttonCancel;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonAcceptSystemOfUnits;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonResetDevice;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the SystemOfUnitsSynchronizationDialog class.
        /// </summary>
        public SystemOfUnitsSynchronizationDialog()
            : base() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The container only holds the two radio buttons, which were built with it; the other
            // controls are in Controls and are released by the base Dispose.
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.buttonOk = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.vpDevice = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpProject = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.lblMessage = new Zallevia.EditorSDK.Forms.Label();
            this.radioButtonAcceptSystemOfUnits = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonResetDevice = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Command = null;
            this.buttonOk.HelpInfo.Bookmark = "AcceptButton";
            this.buttonOk.Location = new System.Drawing.Point(190, 174);
            this.buttonOk.MouseDownCommand = null;
            this.buttonOk.MouseUpCommand = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.HelpInfo.Bookmark = "CancelButton";
            this.buttonCancel.Location = new System.Drawing.Point(286, 174);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // vpDevice
            // 
            this.vpDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vpDevice.Command = null;
            this.vpDevice.Editable = false;
            this.vpDevice.HelpInfo.Bookmark = "Device";
            this.vpDevice.LabelText = "Device:";
            this.vpDevice.LabelWidth = 64;
            this.vpDevice.Location = new System.Drawing.Point(112, 32);
            this.vpDevice.LinkedVar = null;
            this.vpDevice.MaxValue = 0;
            this.vpDevice.MinValue = 0;
            this.vpDevice.Name = "vpDevice";
            this.vpDevice.ShowUnit = false;
            this.vpDevice.Size = new System.Drawing.Size(256, 24);
            this.vpDevice.TabIndex = 4;
            this.vpDevice.TabStop = false;
            this.vpDevice.UnitTranslate = false;
            this.vpDevice.UnitWidth = 40;
            this.vpDevice.EnumBinding = true;
            this.vpDevice.ValueText = "";
            // 
            // vpProject
            // 
            this.vpProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vpProject.Command = null;
            this.vpProject.Editable = false;
            this.vpProject.HelpInfo.Bookmark = "Project";
            this.vpProject.LabelText = "Project:";
            this.vpProject.LabelWidth = 64;
            this.vpProject.Location = new System.Drawing.Point(112, 8);
            this.vpProject.LinkedVar = null;
            this.vpProject.MaxValue = 0;
            this.vpProject.MinValue = 0;
            this.vpProject.Name = "vpProject";
            this.vpProject.ShowUnit = false;
            this.vpProject.Size = new System.Drawing.Size(256, 24);
            this.vpProject.TabIndex = 5;
            this.vpProject.TabStop = false;
            this.vpProject.UnitTranslate = false;
            this.vpProject.UnitWidth = 40;
            this.vpProject.EnumBinding = true;
            this.vpProject.ValueText = "";
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Location = new System.Drawing.Point(8, 64);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 48);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.TextVarLink = null;
            this.lblMessage.TextWrap = true;
            // 
            // radioButtonAcceptSystemOfUnits
            // 
            this.radioButtonAcceptSystemOfUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonAcceptSystemOfUnits.Checked = true;
            this.radioButtonAcceptSystemOfUnits.HelpInfo.Bookmark = "AcceptUnits";
            this.radioButtonAcceptSystemOfUnits.Location = new System.Drawing.Point(80, 120);
            this.radioButtonAcceptSystemOfUnits.Name = "radioButtonAcceptSystemOfUnits";
            this.radioButtonAcceptSystemOfUnits.Size = new System.Drawing.Size(216, 24);
            this.radioButtonAcceptSystemOfUnits.TabIndex = 8;
            this.radioButtonAcceptSystemOfUnits.TabStop = true;
            this.radioButtonAcceptSystemOfUnits.Text = "Accept system of units";
            this.radioButtonAcceptSystemOfUnits.TranslationKey = null;
            // 
            // radioButtonResetDevice
            // 
            this.radioButtonResetDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonResetDevice.HelpInfo.Bookmark = "ResetDevice";
            this.radioButtonResetDevice.Location = new System.Drawing.Point(80, 144);
            this.radioButtonResetDevice.Name = "radioButtonResetDevice";
            this.radioButtonResetDevice.Size = new System.Drawing.Size(216, 24);
            this.radioButtonResetDevice.TabIndex = 9;
            this.radioButtonResetDevice.Text = "Reset Device";
            this.radioButtonResetDevice.TranslationKey = null;
            // 
            // SystemOfUnitsSynchronizationDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(378, 207);
            this.Controls.Add(this.radioButtonResetDevice);
            this.Controls.Add(this.radioButtonAcceptSystemOfUnits);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.vpProject);
            this.Controls.Add(this.vpDevice);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "SystemOfUnitsSynchronizationDialog";
            this.HelpInfo.HelpFile = "SystemOfUnitsSynchronizationDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemOfUnitsSynchronizationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SystemOfUnitsSynchronizationDialog";
            this.ResumeLayout(false);
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// APICategory(Appearance.General)
        /// </summary>
        public CMAXConstants.SystemOfUnitsAction Action {
            get {
                return this.m_action;
            }
            set {
                this.m_action = value;
            }
        }

        #endregion
        #region Oeffentliche Funktionen

        /// <summary>
        /// Zeigt den SynchronizationDialog fuer die Unterschiede in den Einheitssystemen an.
        /// </summary>
        /// <param name="owner">Besitzer des Dialogs.</param>
        /// <param name="provider">Schnittstelle zum EditorService.</param>
        /// <param name="axisIndex">Nummer der Achse.</param>
        /// <returns>Enum mit der Menge aller Moeglichen Auslaufzustaende des Dialogs.</returns>
        public static CMAXConstants.SystemOfUnitsAction ShowDialog(IWin32Window owner,
            IEditorServiceProvider provider, int axisIndex) {

            // The using block disposes the dialog only after Action has been read, so the returned
            // value is the one set by the click handlers.
            using (SystemOfUnitsSynchronizationDialog dialog = new SystemOfUnitsSynchronizationDialog()) {
                // The provider is assigned before Params is read on the next lines, so the value
                // links are taken from the provider passed in by the caller.
                dialog.ServiceProvider = provider;
                // axisIndex picks the same axis for both panels: the device panel reads the system
                // of units reported by the device, and the project panel reads the one stored in
                // the project.
                dialog.vpDevice.ValueVarLink = dialog.Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.SystemOfUnits;
                dialog.vpProject.ValueVarLink = dialog.Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits;
                // The DialogResult returned here is ignored; the outcome is passed back through
                // Action instead.
                dialog.ShowDialog(owner);
                return dialog.Action;
            }
        }

        #endregion
        #region Initialisierung

        /// <summary>
        /// Initialisierung der Translation-Keys.
        /// </summary>
        protected override void InitSP() {
            // The base runs first, then each label, radio button and button gets a translation key
            // that replaces the English text set in InitializeComponent.
            base.InitSP();
            this.vpDevice.LabelTranslationKey = Translations.DialogSystemOfUnitsSynchronizationDeviceLabel.ID;
            this.vpProject.LabelTranslationKey = Translations.DialogSystemOfUnitsSynchronizationProjectLabel.ID;
            this.lblMessage.TranslationKey = Translations.DialogSystemOfUnitsSynchronizationMessage.ID;
            this.radioButtonAcceptSystemOfUnits.TranslationKey = Translations.DialogSystemOfUnitsSynchronizationAcceptSystemOfUnits.ID;
            this.radioButtonResetDevice.TranslationKey = Translations.DialogSystemOfUnitsSynchronizationResetDevice.ID;
            this.buttonOk.TranslationKey = Translations.Okay.ID;
            this.buttonCancel.TranslationKey = Translations.Cancel.ID;
            // The title is set from the translated message text itself, not through a key like the
            // controls above.
            this.Text = Translations.DialogSystemOfUnitsSynchronizationTitle.TranslatedMsg;
        }

        #endregion
        #region GUI-Events

        /// <summary>
        /// Zeichnet das Icon im Dialog.
        /// </summary>
        /// <param name="e">Eventargs.</param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // Bild oben links im Fenster
            Rectangle rect = new Rectangle(16, 12, 32, 32);
            Graphics graphics = e.Graphics;
            // The 32x32 icon sits at the top left, in the space left of the value panels, which
            // start at x = 112; DrawIconUnstretched clips the icon to this rectangle instead of
            // scaling it.
            graphics.DrawIconUnstretched(SystemIcons.Warning, rect);
        }

        #endregion
        #region Button-Clicks

        /// <summary>
        /// Funktion die aufgerufen wird, wenn der Benutzer in der GUI 'Cancel' waehlt.
        /// </summary>
        /// <param name="sender">Eventsender.</param>
        /// <param name="e">Eventargs.</param>
        private void buttonCancel_Click(object sender, EventArgs e) {
            this.m_action = CMAXConstants.SystemOfUnitsAction.Cancel;
            this.Close();
        }

        /// <summary>
        /// Funktion die aufgerufen wird, wenn der Benutzer in der GUI 'Ok' waehlt.
        /// </summary>
        /// <param name="sender">Eventsender.</param>
        /// <param name="e">Eventargs.</param>
        private void buttonOk_Click(object sender, EventArgs e) {
            // The two radio buttons exclude each other and Accept is checked at start, so pressing
            // Ok without changing anything returns AcceptSystemOfUnits.
            if (this.radioButtonAcceptSystemOfUnits.Checked) {
                this.Action = CMAXConstants.SystemOfUnitsAction.AcceptSystemOfUnits;
            } else {
                this.Action = CMAXConstants.SystemOfUnitsAction.ResetDeviceData;
            }
            // buttonOk has no DialogResult, so Close is what ends the modal loop here.
            this.Close();
        }

        #endregion
    }
}
