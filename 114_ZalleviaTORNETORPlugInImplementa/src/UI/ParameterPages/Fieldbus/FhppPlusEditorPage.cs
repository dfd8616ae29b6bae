/*
 * Hosts an FHPP+ editor control and a "reset required" warning on one parameter page, and tells
 * the communication layer which drive variables and commands belong to that page. The
 * CommunicationAdapter property lists ten request items and ten response items, each a PNU and
 * Index pair, plus one upload command and one download command. InitSP subscribes to bus protocol
 * changes and CleanupSP removes that subscription. Between those two calls, UpdateParamChannel
 * keeps the parameter channel switched on and locked while the protocol is CANopen, and unlocked
 * otherwise.
 */
using System.Collections;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using UserControl=Zallevia.EditorSDK.Forms.UserControl;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    public class FhppPlusEditorPage : CmmoBaseMainPage
    {
        public FhppPlusEditorPage ()
        {
            InitializeComponent ();

            // This assignment runs after InitializeComponent has set HelpInfo.HelpFile to null, so
            // this value is the one the page keeps.
            HelpInfo.HelpFile = "FHPPPlusEditorPanel";
            this.fhppPlusEditorControl.HelpInfo.Bookmark = "FHPPPlusEditor";
            this.warningControl.HelpInfo.Bookmark = "Warning";
        }

        /// <summary>
        /// Builds a new adapter on every read, with 20 synchronisation units in a fixed order:
        /// request items 1 to 10, then response items 1 to 10.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var synchronizationUnits = new ArrayList ();

                // The loop assumes the Request object list has at least ten entries, indexed 0 to
                // 9.
                for (var profileIndex = 0; profileIndex < 10; profileIndex++)
                {
                    var variables = new SynchronizedVariable[2];
                    // Each unit pairs the PNU and Index variables of one object, both marked for
                    // upload and download, and refers to them by their full variable names.
                    variables[0] = new SynchronizedVariable ("", this.Params.Drives.FHPPPlusEditor.Request.FHPPObjects[profileIndex].PNU.FullName, "", SyncAction.UploadDownload);
                    variables[1] = new SynchronizedVariable ("", this.Params.Drives.FHPPPlusEditor.Request.FHPPObjects[profileIndex].Index.FullName, "", SyncAction.UploadDownload);

                    // The unit names count from one, so profileIndex 0 gives
                    // "FHPPPlus_ReceiveMessageItem1" and profileIndex 9 gives
                    // "FHPPPlus_ReceiveMessageItem10".
                    synchronizationUnits.Add (new SynchronisationUnit (string.Format ("FHPPPlus_ReceiveMessageItem{0}", profileIndex + 1), variables));
                }

                // The response units are added after all ten request units and are named
                // "FHPPPlus_ResponseMessageItem1" to "FHPPPlus_ResponseMessageItem10".
                for (var profileIndex = 0; profileIndex < 10; profileIndex++)
                {
                    var variables = new SynchronizedVariable[2];
                    variables[0] = new SynchronizedVariable ("", this.Params.Drives.FHPPPlusEditor.Response.FHPPObjects[profileIndex].PNU.FullName, "", SyncAction.UploadDownload);
                    variables[1] = new SynchronizedVariable ("", this.Params.Drives.FHPPPlusEditor.Response.FHPPObjects[profileIndex].Index.FullName, "", SyncAction.UploadDownload);

                    synchronizationUnits.Add (new SynchronisationUnit (string.Format ("FHPPPlus_ResponseMessageItem{0}", profileIndex + 1), variables));
                }

                string[] uploadCommands = {"UploadPageFieldbusFHPPPlusEditor"};
                string[] downloadCommands = {"DownloadPageFieldbusFHPPPlusEditor"};

                // ArrayList.ToArray(Type) returns an untyped Array, so the cast is needed to get
                // the SynchronisationUnit[] the constructor takes; the page is identified by the
                // fieldbus parameter page translation ID.
                return new CommunicationAdapter (this.Translations.ParameterPageFieldbus.ID, uploadCommands, downloadCommands, (SynchronisationUnit[]) synchronizationUnits.ToArray (typeof (SynchronisationUnit)), true);
            }
        }

        /// <summary>
        /// Returns true unconditionally, so this page never reports invalid input.
        /// </summary>
        public override bool IsValid()
        {
            return true;
        }

        protected override void InitSP ()
        {
            base.InitSP ();
            // The warning is resized only after base initialisation has run.
            this.warningControl.AutoResize ();
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += BusProtocol_ValueChanged;
            // Applies the current protocol straight away, because the handler only fires on later
            // changes.
            UpdateParamChannel ();
        }

        protected override void CleanupSP()
        {
            // Detaches the handler attached in InitSP before base cleanup, so the page stops
            // reacting to protocol changes once it is cleaned up.
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocol_ValueChanged;
            base.CleanupSP();
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // Set after base.SetupTranslations so that this key is the one in effect for the
            // warning text.
            this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
        }

        private void BusProtocol_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateParamChannel();
        }


        /// <summary>
        /// With CANopen the parameter channel is forced on and made read-only; with any other
        /// protocol it only becomes editable again.
        /// </summary>
        private void UpdateParamChannel()
        {
            var busProtocol = this.Params.CmmoBase.Data.Identification.BusProtocol.Value;

            // Leaving CANopen does not reset ParameterChannelUsed, so a true set here stays true
            // until the user changes it.
            if (busProtocol == CMMOBaseVarsT.BusProtocolsEnum.CANopen)
            {
                this.Params.Drives.FHPPPlusEditor.ParameterChannelUsed.Value = true;
            }

            this.fhppPlusEditorControl.ParameterChannelEditable = busProtocol != CMMOBaseVarsT.BusProtocolsEnum.CANopen;
        }

        protected override void Dispose (bool disposing)
        {
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.fhppPlusEditorControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusEditorControl ();
            this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl ();
            this.SuspendLayout ();

            this.fhppPlusEditorControl.Command = null;
            this.fhppPlusEditorControl.HelpFile = "FhppPlusEditorPanel";
            this.fhppPlusEditorControl.HelpInfo.HelpFile = "FhppPlusEditorPanel";
            this.fhppPlusEditorControl.LinkedVar = null;
            this.fhppPlusEditorControl.Location = new System.Drawing.Point (10, 63);
            this.fhppPlusEditorControl.Name = "fhppPlusEditorControl";
            // Starts read-only; UpdateParamChannel sets the real state during InitSP.
            this.fhppPlusEditorControl.ParameterChannelEditable = false;
            this.fhppPlusEditorControl.Size = new System.Drawing.Size (692, 377);
            this.fhppPlusEditorControl.TabIndex = 0;

            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(10, 446);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(692, 68);
            this.warningControl.TabIndex = 17;
            this.warningControl.Translate = true;

            // 
            // FhppPlusEditorPage
            // 
            this.Controls.Add(warningControl);
            this.Controls.Add (this.fhppPlusEditorControl);

            // Cleared here, then replaced by the constructor right after InitializeComponent
            // returns.
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;
            this.Name = "FhppPlusEditorPage";
            this.Size = new System.Drawing.Size(1500, 599);
            // Both children are moved to index 0 one after the other, so the warning ends up at
            // index 0 (the front of the z-order) and the editor at index 1.
            this.Controls.SetChildIndex(fhppPlusEditorControl, 0);
            this.Controls.SetChildIndex(warningControl, 0);

            this.ResumeLayout (false);
            this.PerformLayout();
        }

        /// <summary>
        /// Set by InitializeComponent; the constructor and UpdateParamChannel rely on it being
        /// non-null.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusEditorControl fhppPlusEditorControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl warningControl;
    }
}
