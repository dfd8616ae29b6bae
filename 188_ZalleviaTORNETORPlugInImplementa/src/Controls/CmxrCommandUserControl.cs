/*
 * Drives the column of command buttons for the CMXR editor. The constructor and InitSP give each
 * button its command name, translation key, help bookmark and tooltip, then subscribe to three
 * runtime variables: device online state, the compile-button flag and write access. Whenever one
 * of those variables changes, or a caller sets an Enabled property, UpdateButtons recomputes which
 * buttons can be pressed from the stored flags and the current variable values. CleanupSP removes
 * the same three handlers and must stay in step with InitSP. Upload and Download send plug-in
 * commands directly, while the other buttons rely on their Command strings.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using TraceState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
    internal partial class CmxrCommandUserControl : CommandUserControl {

        #region private members
        /// <summary>
        /// Casts the service provider's shared translation table, so that table must be a
        /// CMXRC2TranslationTable; every key lookup in InitSP goes through here.
        /// </summary>
        protected CMXRC2TranslationTable Translations {
            get
            {
                return (CMXRC2TranslationTable)this.ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// Caller-requested enable states for the five always-visible buttons. They are stored
        /// separately because UpdateButtons combines some of them with runtime state before
        /// applying them to the controls.
        /// </summary>
        private bool helpButtonEnabled = true;
        private bool uploadButtonEnabled = true;
        private bool downloadButtonEnabled = true;
        private bool previousButtonEnabled = true;
        private bool nextButtonEnabled = true;
        #endregion
        #region constructors
        /// <summary>
        /// Setting HelpFile after InitializeComponent replaces the designer's "CommandButtons"
        /// value with this class's name.
        /// </summary>
        public CmxrCommandUserControl()
        {
            InitializeComponent();
            this.HelpInfo.HelpFile = this.GetType().Name;
            buttonHelp.Command = "HelpCommand";
            buttonNext.Command = "NextCommand";
            buttonPrevious.Command = "PreviousCommand";
            buttonReset.Command = "ResetDevice";
            buttonCompile.Command = "Compile";
        }

        /// <summary>
        /// Runs once the service provider is available, because the translation table and the
        /// runtime variables are both reached through it.
        /// </summary>
        protected override void InitSP() 
		{
            base.InitSP();
            // Compile is the only button whose enabled state follows a variable link, so
            // UpdateButtons never touches it.
            this.buttonCompile.EnabledVarLink = VariableAccess.GetVariables(this.ServiceProvider).Runtime.Gui.EnableCompileButton;
            this.buttonHelp.TranslationKey = Translations.HelpButton.ID;
            this.buttonUpload.TranslationKey = Translations.UploadButton.ID;
			this.buttonDownload.TranslationKey = Translations.DownloadButton.ID;
            this.buttonPrevious.TranslationKey = Translations.PreviousButton.ID;
            this.buttonNext.TranslationKey = Translations.NextButton.ID;
            this.buttonReset.TranslationKey = Translations.CommandUserControlReset.ID;
            this.buttonCompile.TranslationKey = Translations.CommandUserControlCompile.ID;
            this.buttonHelp.HelpInfo.Bookmark = Translations.HelpButton.ID;
            this.buttonUpload.HelpInfo.Bookmark = Translations.UploadButton.ID;
            this.buttonDownload.HelpInfo.Bookmark = Translations.DownloadButton.ID;
            this.buttonPrevious.HelpInfo.Bookmark = Translations.PreviousButton.ID;
            this.buttonNext.HelpInfo.Bookmark = Translations.NextButton.ID;
            this.buttonReset.HelpInfo.Bookmark = Translations.CommandUserControlReset.ID;
            this.buttonCompile.HelpInfo.Bookmark = Translations.CommandUserControlCompile.ID;
            // The command names from the constructor are assigned again here, after base
            // initialization.
            buttonHelp.Command = "HelpCommand";
            buttonNext.Command = "NextCommand";
            buttonPrevious.Command = "PreviousCommand";
            buttonReset.Command = "ResetDevice";
            buttonCompile.Command = "Compile";

            // Tooltips are registered for six buttons; Compile gets none.
            this.toolTipProvider.SetToolTip(this.buttonNext, this.Translations.TooltipNextPage.ID);
            this.toolTipProvider.SetToolTip(this.buttonPrevious, this.Translations.TooltipPreviousPage.ID);
            this.toolTipProvider.SetToolTip(this.buttonUpload, this.Translations.TooltipUpload.ID);
            this.toolTipProvider.SetToolTip(this.buttonDownload, this.Translations.TooltipDownload.ID);
            this.toolTipProvider.SetToolTip(this.buttonHelp, this.Translations.TooltipHelp.ID);
            this.toolTipProvider.SetToolTip(this.buttonReset, this.Translations.TooltipReset.ID);

            // Each subscription here needs a matching removal in CleanupSP, or the shared
            // variables keep calling back into this control after cleanup.
            VariableAccess.GetVariables(ServiceProvider).Drives.Device.Status.Online.ValueChanged += new System.EventHandler(this.Online_ValueChanged);
            VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.EnableCompileButton.ValueChanged += new System.EventHandler(this.CompilerActive_ValueChanged);
            VariableAccess.GetVariables(ServiceProvider).Runtime.WriteAccess.ValueChanged += new System.EventHandler(this.WriteAccess_ValueChanged);

            // Brings the buttons in line with the current variable values straight away instead of
            // waiting for the first change event.
            UpdateButtons();
        }
        /// <summary>
        /// Removing a newly created delegate works because delegates with the same target and
        /// method compare equal. Handlers are removed before base cleanup while ServiceProvider can
        /// still reach the variables.
        /// </summary>
        protected override void CleanupSP() {
            VariableAccess.GetVariables(ServiceProvider).Drives.Device.Status.Online.ValueChanged -= new System.EventHandler(this.Online_ValueChanged);
            VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.EnableCompileButton.ValueChanged -= new System.EventHandler(this.CompilerActive_ValueChanged);
            VariableAccess.GetVariables(ServiceProvider).Runtime.WriteAccess.ValueChanged -= new System.EventHandler(this.WriteAccess_ValueChanged);
            base.CleanupSP();
        }
        #endregion
        #region public properties
        /// <summary>
        /// The five main buttons always report visible, and their setters ignore the value.
        /// </summary>
        public override bool HelpButtonVisible {
            get {
                return true;
            }
            set {
            }
        }
        public override bool UploadButtonVisible 
		{
            get {
                return true;
            }
            set {
            }
        }
        public override bool DownloadButtonVisible 
		{
            get {
                return true;
            }
            set {
            }
        }
        public override bool PreviousButtonVisible 
		{
            get {
                return true;
            }
            set {
            }
        }
        public override bool NextButtonVisible 
		{
            get {
                return true;
            }
            set {
            }
        }
        /// <summary>
        /// Each setter stores the flag and recomputes every button at once. It can run before
        /// InitSP, because UpdateButtons tolerates a missing ServiceProvider.
        /// </summary>
        public override bool HelpButtonEnabled 
		{
            get {
                return helpButtonEnabled;
            }
            set {
                helpButtonEnabled = value;
                UpdateButtons();
            }
        }
        public override bool UploadButtonEnabled
		{
            get {
                return uploadButtonEnabled;
            }
            set {
                uploadButtonEnabled = value;
                UpdateButtons();
            }
        }
        public override bool DownloadButtonEnabled {
            get {
                return downloadButtonEnabled;
            }
            set {
                downloadButtonEnabled = value;
                UpdateButtons();
            }
        }
        public override bool PreviousButtonEnabled {
            get {
                return previousButtonEnabled;
            }
            set {
                previousButtonEnabled = value;
                UpdateButtons();
            }
        }
        public override bool NextButtonEnabled {
            get {
                return nextButtonEnabled;
            }
            set {
                nextButtonEnabled = value;
                UpdateButtons();
            }
        }
        /// <summary>
        /// Buttons the base class defines but this device does not offer report false, and their
        /// setters do nothing, so callers cannot switch them on.
        /// </summary>
        public override bool SyncButtonVisible {
            get {
                return false;
            }
            set {
            }
        }
        public override bool StoreButtonVisible {
            get {
                return false;
            }
            set {
            }
        }
        public override bool RestoreButtonVisible {
            get {
                return false;
            }
            set {
            }
        }
        public override bool TraceButtonVisible {
            get {
                return false;
            }
            set {
            }
        }
        public override bool SyncButtonEnabled {
            get {
                return false;
            }
            set {
            }
        }
        public override bool RestoreButtonEnabled {
            get {
                return false;
            }
            set {
            }
        }
        public override bool TraceButtonEnabled {
            get {
                return false;
            }
            set {
            }
        }
        public override bool StoreButtonEnabled {
            get {
                return false;
            }
            set {
            }
        }
        /// <summary>
        /// Always reports the default trace state; assignments are discarded.
        /// </summary>
        public override TraceState TraceButtonState {
            get {
                return default(TraceState);
            }
            set {
            }
        }
        public override bool StoreEncoderButtonVisible {
            get {
                return false;
            }
            set {
            }
        }
        public override bool StoreEncoderButtonEnabled {
            get {
                return false;
            }
            set {
            }
        }
        public override bool StopButtonEnabled {
            get {
                return false;
            }
            set {
            }
        }
        public override bool StopButtonVisible {
            get {
                return false;
            }
            set {
            }
        }
        #endregion
        /// <summary>
        /// Upload and Download have no Command string, so they send their command here with empty
        /// arguments.
        /// </summary>
        private void UploadButton_Click(object sender, System.EventArgs e) {
            this.ServiceProvider.SendCommand("CmxrUpload", new CommandEventArgs(null));
        }

        private void DownloadButton_Click(object sender, System.EventArgs e) {
            this.ServiceProvider.SendCommand("CmxrDownload", new CommandEventArgs(null));
        }

        /// <summary>
        /// All three variable handlers only trigger a full recompute, so the order in which the
        /// events fire does not matter.
        /// </summary>
        private void Online_ValueChanged(object sender, System.EventArgs e) {
            UpdateButtons();
        }
        private void CompilerActive_ValueChanged(object sender, System.EventArgs e) {
            UpdateButtons();
        }
        private void WriteAccess_ValueChanged(object sender, System.EventArgs e) {
            UpdateButtons();
        }

        /// <summary>
        /// Help, Next and Previous copy their stored flags unchanged. Reset needs only the device
        /// to be online. Upload and Download also need the compile flag, and Download needs write
        /// access too.
        /// </summary>
        private void UpdateButtons() {
            // The status buttons Help, Next and Previous are always visible
            buttonHelp.Enabled = helpButtonEnabled;
            buttonNext.Enabled = nextButtonEnabled;
            buttonPrevious.Enabled = previousButtonEnabled;
            bool onlineStatus = false;
            bool compilerActive = false;
            bool writeAccess = false;
            // With no service provider yet, all three states stay false, which disables Reset,
            // Upload and Download.
            if(null != this.ServiceProvider)
            {
                onlineStatus = VariableAccess.GetVariables(ServiceProvider).Drives.Device.Status.Online.Value;
                compilerActive = VariableAccess.GetVariables(ServiceProvider).Runtime.Gui.EnableCompileButton.Value;
                writeAccess = VariableAccess.GetVariables(ServiceProvider).Runtime.WriteAccess.Value;
            }
            buttonReset.Enabled = onlineStatus;
            // Example: online true, compile flag true, write access false gives Upload =
            // uploadButtonEnabled but Download = false. If the device is offline, both are false
            // whatever their stored flags are.
            if (onlineStatus && compilerActive)
            {
                buttonDownload.Enabled = downloadButtonEnabled && writeAccess;
                buttonUpload.Enabled = uploadButtonEnabled;
            }
            else
            {
                buttonDownload.Enabled = false;
                buttonUpload.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container also holds toolTipProvider, so disposing it releases the
            // tooltips.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

    }
}
