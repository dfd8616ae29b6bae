/*
 * Edits the FHPP+ request and response object lists, ten PNU and index pairs for each, and ties
 * the parameter channel to the selected control interface. InitSP subscribes to changes of the
 * control interface and applies the rule once; CleanupSP removes the subscription. When CANopen is
 * selected, both parameter channel flags are forced to true and the editor's parameter channel is
 * made read-only. CommunicationAdapter builds twenty synchronisation units for upload and
 * download, and IsValid always returns true.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using System;
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    /// -------------------------------------------------------------------------
    /// <summary>
    /// Represents the FHPP+ editor panel.
    /// </summary>
    /// -------------------------------------------------------------------------
    public class FHPPPlusEditorPanel : CmmpAsMainPage
    {
        #region Variables
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusEditorControl fhppPlusEditorControl;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl warningControl;
        #endregion

        #region Construction, Destruction
        /// ---------------------------------------------------------------------
        /// <summary>
        /// Kreiert eine Instanz der Klasse <see cref="FHPPPlusEditorPanel"/>.
        /// </summary>
        /// ---------------------------------------------------------------------
        public FHPPPlusEditorPanel()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Member Functions
        /// ---------------------------------------------------------------------
        /// <see cref="Zallevia.EditorSDK.BaseUserControl.InitSP"/>
        /// ---------------------------------------------------------------------
        protected override void InitSP()
        {
            base.InitSP();
            // The subscription is tied to InitSP and CleanupSP rather than to selection, so it
            // stays active while the panel is not shown.
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += new EventHandler(ControlInterface_ValueChanged);
            // The current control interface is applied at once, because the handler fires only on
            // later changes.
            UpdateParamChannel();
        }

        /// ---------------------------------------------------------------------
        /// <see cref="Zallevia.EditorSDK.BaseUserControl.CleanupSP"/>
        /// ---------------------------------------------------------------------
        protected override void CleanupSP()
        {
            // This removes the handler added in InitSP; a new delegate with the same target and
            // method compares equal.
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= new EventHandler(ControlInterface_ValueChanged);
            base.CleanupSP();
        }

        /// <see cref="Zallevia.EditorSDK.BaseUserControl.SetupHelp"/>
        protected override void SetupHelp()
        {
            // The help file is named after the runtime type name, so it is "FHPPPlusEditorPanel"
            // here, and a subclass would get its own name.
            HelpInfo.HelpFile = this.GetType().Name;
            fhppPlusEditorControl.HelpInfo.HelpFile = this.GetType().Name;
        }

        /// ---------------------------------------------------------------------
        /// <see cref="Zallevia.EditorSDK.MainPage.IsValid"/>
        /// ---------------------------------------------------------------------
        public override bool IsValid()
        {
            // No variable check is made, so this panel never reports itself invalid.
            return true;
        }
        #endregion

        #region Properties
        /// ---------------------------------------------------------------------
        /// <summary>
        ///     Gets CommunicationAdapter.
        /// </summary>
        /// ---------------------------------------------------------------------
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Despite its name, the list holds both groups: the ten request units come first,
                // followed by the ten response units.
                ArrayList requestChannelUnits = new ArrayList();
                // The count of ten is fixed, so FHPPObjects must have at least ten entries. Unit
                // names are 1-based: i = 0 gives "FHPPPlus_ReceiveMessageItem1".
                for (int i = 0; i < 10; i++)
                {
                    SynchronizedVariable[] variables = new SynchronizedVariable[2];
                    // Each unit pairs the PNU and the Index of the same object, both with
                    // SyncAction.None, so they are synchronised together as one item.
                    variables[0] = new SynchronizedVariable("", Params.Drives.FHPPPlusEditor.Request.FHPPObjects[i].PNU.FullName, "", SyncAction.None);
                    variables[1] = new SynchronizedVariable("", Params.Drives.FHPPPlusEditor.Request.FHPPObjects[i].Index.FullName, "", SyncAction.None);
                    requestChannelUnits.Add(new SynchronisationUnit(string.Format("FHPPPlus_ReceiveMessageItem{0}",
                        i + 1), variables));
                }
                // Same layout for the response objects, named from "FHPPPlus_ResponseMessageItem1"
                // to "FHPPPlus_ResponseMessageItem10".
                for (int i = 0; i < 10; i++)
                {
                    SynchronizedVariable[] variables = new SynchronizedVariable[2];
                    variables[0] = new SynchronizedVariable("", Params.Drives.FHPPPlusEditor.Response.FHPPObjects[i].PNU.FullName, "", SyncAction.None);
                    variables[1] = new SynchronizedVariable("", Params.Drives.FHPPPlusEditor.Response.FHPPObjects[i].Index.FullName, "", SyncAction.None);
                    requestChannelUnits.Add(new SynchronisationUnit(string.Format("FHPPPlus_ResponseMessageItem{0}",
                        i + 1), variables));
                }

                var uploadPages = new string[] {
                    "UploadPageFieldbusFHPPPlusEditor"
                };
                var downloadPages = new string[] {
                    "DownloadPageFieldbusFHPPPlusEditor"
                };
                // ToArray with typeof(SynchronisationUnit) creates a typed array, which the cast
                // needs; a plain ToArray would return object[] and the cast would fail.
                var adapter = new CommunicationAdapter(
                    Translations.TreeViewFieldBus.ID,
                    uploadPages,
                    downloadPages,
                    (SynchronisationUnit[])requestChannelUnits.ToArray(typeof(SynchronisationUnit)),
                    true);
                return adapter;
            }
        }

        #endregion

        #region eventhandling
        private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            // The update is skipped while the panel has no service provider.
            if (this.ServiceProvider != null)
            {
                UpdateParamChannel();
            }
        }
        #endregion

        #region helper functions
        private void UpdateParamChannel()
        {
            var controlInterface = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
            // Only CANopen forces both flags to true. Other interfaces leave the flags as they are
            // and only change whether they can be edited.
            if (controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen)
            {
                Params.Drives.FHPPPlusEditor.Request.ParameterChannelUsed.Value = true;
                Params.Drives.FHPPPlusEditor.Response.ParameterChannelUsed.Value = true;
            }
            // The parameter channel is editable exactly when the interface is not CANopen, so the
            // forced flags cannot be switched off in the editor.
            fhppPlusEditorControl.ParameterChannelEditable =
                controlInterface != CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Methode für die Designerunterstützung. 
        /// </summary>
        private void InitializeComponent()
        {
            this.fhppPlusEditorControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusEditorControl();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
            this.SuspendLayout();
            // 
            // fhppPlusEditorControl
            // 
            this.fhppPlusEditorControl.Command = null;
            this.fhppPlusEditorControl.LinkedVar = null;
            this.fhppPlusEditorControl.Location = new System.Drawing.Point(8, 8);
            this.fhppPlusEditorControl.Name = "fhppPlusEditorControl";
            this.fhppPlusEditorControl.ParameterChannelEditable = true;
            this.fhppPlusEditorControl.Size = new System.Drawing.Size(692, 377);
            this.fhppPlusEditorControl.TabIndex = 0;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(8, 391);
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(692, 66);
            this.warningControl.TabIndex = 30;
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.Warning;
            // 
            // FHPPPlusEditorPanel
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.fhppPlusEditorControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FHPPPlusEditorPanel";
            this.Size = new System.Drawing.Size(1247, 516);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
