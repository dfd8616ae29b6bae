/*
 * Builds the trace configuration page for one axis and keeps it in step with that axis's
 * TraceConfiguration variables. The constructor loads the measurement-type pictures and help
 * bookmarks; InitSP binds the analog and parameter tables and the combo panels by variable link
 * and subscribes to developer mode, DisableForce, measurement type, device trace version and
 * language changes, and CleanupSP removes each of those subscriptions. UpdateControls reads the
 * selected trace type and enables, relabels and shows the trigger, lead-time, follow-up and
 * description controls for it. The Digital tab is a tree rebuilt from DigitalMeasurementList, and
 * _digitalSignals maps each signal's IsChecked variable to its leaf node so a change on either
 * side is copied to the other.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using ToolTip = System.Windows.Forms.ToolTip;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.ParameterHandling;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Forms = Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Scalings;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    public partial class TraceConfigurationPage : AxisMainPage
    {
        /// <summary>
        /// Keys are the IsChecked BoolVars of the digital signals, values are their leaf TreeNodes;
        /// only signals that got a node in the last rebuild are present. The keys are also the list
        /// of variables carrying the IsCheckedValueChanged handler, so the table must not be
        /// cleared before UnRegisterDigitalEvents has run.
        /// </summary>
        private readonly Hashtable _digitalSignals;
        /// <summary>
        /// True while TvDigitalAfterCheck copies a parent's state to its children, so the
        /// AfterCheck raised for each child does not recompute the parent's state in the middle of
        /// that loop.
        /// </summary>
        private bool updatingSubNodes;

        public TraceConfigurationPage()
        {
            _digitalSignals = new Hashtable();
            InitializeComponent();

            //hide the highlighting of selected cells
            dgAnalogMeasurementList.HighlightSelColHeader = false;
            // The designer turns header highlighting on for both tables; it is switched off here,
            // after InitializeComponent has applied the designer values.
            dgAnalogMeasurementList.HighlightSelRowHeader = false;

            drivesTableParameterRecordingOptions.HighlightSelColHeader = false;
            drivesTableParameterRecordingOptions.HighlightSelRowHeader = false;

            //load all measurement types
            plMeasurementTypes.Pictures.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TraceType1.jpg")));
            plMeasurementTypes.Pictures.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TraceType2.jpg")));
            plMeasurementTypes.Pictures.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TraceType3-4.jpg")));
            plMeasurementTypes.Pictures.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TraceType7.jpg")));
            plMeasurementTypes.Pictures.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TraceType8.jpg")));

            // The pictures are added in a fixed order and UpdateControls selects them by position:
            // 0 for type 1, 1 for type 2, 2 for types 3 and 4, 3 for type 7 and 4 for type 8. The
            // designer sets index 1 before the list is filled, so the index is reset here.
            pbMeasurementType.PictureIndex = 0;

            pbStart.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.1.jpg"));
            pbStop.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg"));

            vpLeadTime.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.3.jpg")), ContentAlignment.MiddleRight);
            vpFollowUpTime.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.4.jpg")), ContentAlignment.MiddleRight);
 
            ContextMenu = MainContextMenu;

            DownloadUploadVisible = false;

            HelpInfo.HelpFile = "TraceConfigurationPage";
            HelpInfo.Bookmark = "TraceConfigurationPage";

            cpMeasurementType.HelpInfo.Bookmark = "TraceConfigurationPageMeasurementType";
            cpSampleResolution.HelpInfo.Bookmark = "TraceConfigurationPageSampleResolution";
            cpNewData.HelpInfo.Bookmark = "TraceConfigurationPageNewData";
            cpOldData.HelpInfo.Bookmark = "TraceConfigurationPageOldData";
            cpUpload.HelpInfo.Bookmark = "TraceConfigurationPageUpload";

            vpTriggerValue.HelpInfo.Bookmark = "TraceConfigurationPageTriggerValue";
            vpLeadTime.HelpInfo.Bookmark = "TraceConfigurationPageLeadTime";
            vpFollowUpTime.HelpInfo.Bookmark = "TraceConfigurationPageFollowUpTime";

            dgAnalogMeasurementList.HelpInfo.Bookmark = "TraceConfigurationPageAnalogMeasurementList";
            drivesTableParameterRecordingOptions.HelpInfo.Bookmark = "TraceConfigurationPageParameterRecordingOptionList";
        }

        #region inits

        /// <summary>
        /// Runs once AxisIndex is known, which is why all bindings to Params.CMAX.Axis[AxisIndex]
        /// are made here and not in the constructor. Every event subscribed below has a matching
        /// unsubscribe in CleanupSP.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Set Title Key
            InfoLabelTranslationKey = Translations.TraceConfigurationInfoTitle.ID;
            
            // Set Translation keys
            gbMeasurement.TranslationKey = Translations.Measurement.ID;
            gbView.TranslationKey = Translations.View.ID;
            gbRecording.TranslationKey = Translations.Recording.ID;

            cpMeasurementType.LabelTranslationKey = Translations.Method.ID;
            cpSampleResolution.LabelTranslationKey = Translations.SampleResolution.ID;
            cpMeasurementType.LabelTranslationKey = Translations.Method.ID;
            cpNewData.LabelTranslationKey = Translations.NewData.ID;
            cpOldData.LabelTranslationKey = Translations.OldData.ID;
            cpUpload.LabelTranslationKey = Translations.Upload.ID;
            // UpdateControls, called at the end of this method, replaces this label with the one
            // that fits the selected trace type.
            vpTriggerValue.LabelTranslationKey = Translations.RecordNumber.ID;
            vpLeadTime.LabelTranslationKey = Translations.LeadTime.ID;
            vpFollowUpTime.LabelTranslationKey = Translations.FollowUpTime.ID;

            lblStart.TranslationKey = Translations.TraceDescriptionStart.ID;
            lblStop.TranslationKey = Translations.TraceDescriptionStop.ID;

            // The table is bound by the full name of the list variable; the designer's column
            // styles then map its IsChecked, LongName and DisplayEnable members.
            dgAnalogMeasurementList.DataSource = Params.CMAX.Axis[AxisIndex].TraceConfiguration.
              AnalogMeasurementList.GetVar().FullName;

            drivesTableParameterRecordingOptions.DataSource = Params.CMAX.Axis[AxisIndex].TraceConfiguration.
              ParameterRecordingOptionList.GetVar().FullName;

            // Bind Variables to Controls
            cpMeasurementType.ValueVarLink = Params.CMAX.Axis[AxisIndex].TraceConfiguration.MeasurementType;
            cpSampleResolution.ValueVarLink = Params.CMAX.Axis[AxisIndex].TraceConfiguration.SampleResolution;
            cpNewData.ValueVarLink = Params.CMAX.Axis[AxisIndex].TraceConfiguration.View.NewData;
            cpOldData.ValueVarLink = Params.CMAX.Axis[AxisIndex].TraceConfiguration.View.OldData;
            // Old Data is enabled and disabled by the OldDataEnabled variable, not by code on this
            // page.
            cpOldData.EnabledVarLink = Params.CMAX.Axis[AxisIndex].TraceConfiguration.View.OldDataEnabled;
            cpUpload.ValueVarLink = Params.CMAX.Axis[AxisIndex].TraceConfiguration.View.Upload;

            // Event Handlers
            Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged += DisableForceValueChanged;
            Params.CMAX.DeveloperMode.ValueChanged += DeveloperModeValueChanged;
            Params.CMAX.Axis[AxisIndex].TraceConfiguration.MeasurementType.ValueChanged +=
              MeasurementTypeValueChanged;
            Params.Runtime.DeviceSupports.MaxTraceVersion.ValueChanged += MaxTraceVersionValueChanged;
            // Tree node captions and tooltips are translated when the tree is built, so a language
            // change has to rebuild the digital tree.
            ServiceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;

            // UpdateControls sets the trace-type layout, then the digital tree is built with
            // hidden signals only in developer mode, the Parameter tab is added or removed, and
            // finally rows with DisplayEnable false are collapsed in the analog table.
            UpdateControls();
            UpdateDigitalTabPage(Params.CMAX.DeveloperMode.Value);
            UpdateParameterTabPage();
            HideRows();

            if (!IsHandleCreated)
            {
                IntPtr handle = Handle; //create Handle so Cursor is changed when Control loses focus later
            }
        }

        /// <summary>
        /// Copies a variable's new IsChecked value to its tree node. Setting node.Checked can raise
        /// AfterCheck, so TvDigitalAfterCheck then runs for that node and writes the same value
        /// back to the variable and, for a leaf, updates the parent's state. Senders that are not
        /// BoolVars, or have no node, are ignored.
        /// </summary>
        void IsCheckedValueChanged(object sender, EventArgs e)
        {
            BoolVar var = sender as BoolVar;

            if (var != null)
            {
                TreeNode node;
                node = _digitalSignals[var] as TreeNode;

                if (node != null)
                {
                    node.Checked = var.Value;
                }
            }
        }


        /// <summary>
        /// Reverses InitSP: the digital variables lose this page's handler first, while
        /// _digitalSignals still lists them, then the parameter and language subscriptions are
        /// removed before the base cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            UnRegisterDigitalEvents();

            Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged -= DisableForceValueChanged;
            Params.CMAX.DeveloperMode.ValueChanged -= DeveloperModeValueChanged;
            Params.CMAX.Axis[AxisIndex].TraceConfiguration.MeasurementType.ValueChanged -=
                  MeasurementTypeValueChanged;
            Params.Runtime.DeviceSupports.MaxTraceVersion.ValueChanged -= MaxTraceVersionValueChanged;

            ServiceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// The reset is done by the command built for this axis; the page changes no control itself
        /// here.
        /// </summary>
        protected override void ResetPage()
        {
            ServiceProvider.SendCommand(CommandsManager.GetResetPageTraceConfigurationCommand(AxisIndex), CommandEventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the whole digital tree. Each ShortName is split at '.', the first part naming a
        /// category and the second the leaf, so "C1.Enable" gives leaf "Enable" under category
        /// "C1". Categories beginning with "C" go under the control-signal root, all others under
        /// the status root. A category node is created only when the first part differs from the
        /// previous signal's, so the list must be grouped by category; a category that comes back
        /// later gets a second node. With showAll false, signals whose DisplayEnable is false are
        /// left out, but their category node is still added and can stay empty.
        /// </summary>
        private void UpdateDigitalTabPage(bool showAll)
        {
            var lastCategory = string.Empty;
            TreeNode catNode = null;

            var control = new TreeNode(Translations.TraceParameterControlSignals.TranslatedMsg);
            var status = new TreeNode(Translations.TraceParameterStatusSignals.TranslatedMsg);

            // Handlers must be detached while the old keys are still in the table; after Clear the
            // old variables could no longer be reached and would keep calling this page.
            UnRegisterDigitalEvents();

            _digitalSignals.Clear();
            tvDigital.Nodes.Clear();
            tvDigital.Nodes.Add(control);
            tvDigital.Nodes.Add(status);
            tvDigital.ShowNodeToolTips = true;

            foreach (CMAXVarsT.IDigitalMeasurementParameterT bool16 in Params.CMAX.Axis[AxisIndex].TraceConfiguration.DigitalMeasurementList)
            {
                // A ShortName without a '.' makes parts[1] fail with an index error when its leaf
                // node is built.
                var parts = bool16.ShortName.Value.Split('.');

                if (parts[0] != lastCategory)
                {
                    lastCategory = parts[0];
                    catNode = new TreeNode(lastCategory);

                    if (lastCategory.StartsWith("C"))
                    {
                        control.Nodes.Add(catNode);
                    }
                    else
                    {
                        status.Nodes.Add(catNode);
                    }
                }

                if ((catNode != null) && ((bool16.DisplayEnable.Value) || (showAll)))
                {
                    var node = new TreeNode(parts[1]);

                    node.Checked = bool16.IsChecked.Value;
                    node.Name = bool16.ShortName.Value;
                    node.ToolTipText = Translations.Translate(bool16.LongName.Value);
                    catNode.Nodes.Add(node);

                    // Hashtable.Add throws ArgumentException if the same IsChecked variable is met
                    // twice.
                    _digitalSignals.Add(bool16.IsChecked, node);
                }
            }

            tvDigital.ExpandAll();
            tvDigital.SelectedNode = control; //better than not selecting any node

            // Handlers are attached only after the table is complete, so IsCheckedValueChanged
            // never sees a half-built tree.
            RegisterDigitalEvents();
        }

        private void RegisterDigitalEvents()
        {
            foreach (BoolVar var in _digitalSignals.Keys)
            {
                var.ValueChanged += IsCheckedValueChanged;
            }
        }

        private void UnRegisterDigitalEvents()
        {
            foreach (BoolVar var in _digitalSignals.Keys)
            {
                var.ValueChanged -= IsCheckedValueChanged;
            }
        }

        #endregion

        #region Update

        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            UpdateDigitalTabPage(Params.CMAX.DeveloperMode.Value);
        }

        private void MeasurementTypeValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void MaxTraceVersionValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// First puts every control into a default state (trigger and lead time disabled, follow-up
        /// time and sample resolution enabled, all start/stop descriptions hidden, tab control
        /// enabled), then the switch changes only what the selected type needs. Types 5 and 6 set
        /// no picture index, so the picture of the previously selected type stays shown; an Id not
        /// listed in the switch keeps the defaults.
        /// </summary>
        private void UpdateControls()
        {
            tabPageParameter.Visible = Params.CMAX.DeveloperMode.Value;

            vpTriggerValue.Enabled = false;
            vpTriggerValue.LabelTranslationKey = Translations.TriggerValue.ID;
            vpLeadTime.Enabled = false;
            vpLeadTime.EnabledVarLink = null;
            vpFollowUpTime.Enabled = true;
            cpSampleResolution.Enabled = true;

            lblStart.Visible = false;
            lblStop.Visible = false;
            pbStart.Visible = false;
            pbStop.Visible = false;
            lblStartDescription.Visible = false;
            lblStopDescription.Visible = false;
            lblDescription.Visible = false;
            tabControl.Enabled = true;

            // MeasurementType is used as a position in TraceTypeList, while the switch below goes
            // by the entry's own Id; value 0 picks the first entry whatever its Id is.
            CMAXVarsT.ITraceTypeT param = Params.CMAX.Axis[AxisIndex].TraceConfiguration.TraceTypeList[
                (int)Params.CMAX.Axis[AxisIndex].TraceConfiguration.MeasurementType.Value];

            // Links are rebound on every call, so the three value panels always edit the selected
            // trace type's own variables.
            vpTriggerValue.ValueVarLink = param.TriggerConditionValue;
            vpLeadTime.ValueVarLink = param.LeadTime;
            vpFollowUpTime.ValueVarLink = param.FollowUpTime;
            vpFollowUpTime.LabelTranslationKey = Translations.FollowUpTime.ID;

            switch (param.Id.Value)
            {
                case 1:// Dependend from Start Trace
                    pbMeasurementType.PictureIndex = 0;

                    lblStart.Visible = true;
                    pbStart.Visible = true;

                    vpFollowUpTime.LabelTranslationKey = Translations.MeasuringTime.ID;
                    lblStartDescription.TranslationKey = Translations.TraceDescriptionStartTrace.ID;
                    lblStartDescription.Visible = true;
                    lblDescription.TranslationKey = Translations.TraceDescriptionBufferEnd.ID;
                    lblDescription.Visible = true;
                    break;
                case 2:// Continuous
                    pbMeasurementType.PictureIndex = 1;

                    // Lead time for type 2 is editable only when the device reports trace version
                    // 4 or higher, for example disabled at version 3; this is why a
                    // MaxTraceVersion change re-runs this method.
                    vpLeadTime.Enabled = Params.Runtime.DeviceSupports.MaxTraceVersion.Value >= 4;
                    vpFollowUpTime.Enabled = false;

                    lblStart.Visible = true;
                    pbStart.Visible = true;
                    lblStartDescription.TranslationKey = Translations.TraceDescriptionStartTrace.ID;
                    lblStartDescription.Visible = true;
                    lblStop.Visible = true;
                    pbStop.Visible = true;
                    lblStopDescription.TranslationKey = Translations.TraceDescriptionStopTrace.ID;
                    lblStopDescription.Visible = true;
                    lblDescription.TranslationKey = Translations.TraceDescriptionRingbuffer.ID;
                    lblDescription.Visible = true;
                    break;
                // Types 3 and 4 share picture 2 and the motion-complete stop layout; they differ
                // only in the start description, and type 3 also enables the trigger value,
                // labelled as a record number.
                case 4:// Written words
                    EnableTraceType3And4Controls();

                    lblStartDescription.TranslationKey = Translations.TraceDescriptionStartShoulder.ID;
                    break;

                case 3:// External
                    EnableTraceType3And4Controls();

                    vpTriggerValue.Enabled = true;
                    vpTriggerValue.LabelTranslationKey = Translations.RecordNumber.ID;

                    lblStartDescription.TranslationKey = Translations.TraceDescriptionSetStart.ID;
                    break;

                case 5:// Via I/O
                case 6:// Error condition
                    vpTriggerValue.Enabled = true;
                    vpTriggerValue.LabelTranslationKey = Translations.IONumber.ID;
                    break;
                case 7:// Upcoming error condition/Call remote service
                    pbMeasurementType.PictureIndex = 3;

                    vpTriggerValue.Enabled = true;
                    vpTriggerValue.LabelTranslationKey = Translations.ErrorNumber.ID;
                    vpLeadTime.Enabled = true;
                    lblStart.Visible = true;
                    pbStart.Visible = true;
                    lblStartDescription.TranslationKey = Translations.TraceDescriptionForthcomingFault.ID;
                    lblStartDescription.Visible = true;
                    lblDescription.TranslationKey = Translations.TraceDescriptionBufferEnd.ID;
                    lblDescription.Visible = true;
                    break;

                // Type 8 disables the sample resolution and the whole tab control, so no analog,
                // digital or parameter selection can be changed while it is selected.
                case 8:
                    //continuous
                    pbMeasurementType.PictureIndex = 4;

                    vpFollowUpTime.Enabled = false;
                    lblStart.Visible = true;
                    pbStart.Visible = true;
                    lblStartDescription.TranslationKey = Translations.TraceDescriptionStartTrace.ID;
                    lblStartDescription.Visible = true;
                    lblStop.Visible = true;
                    pbStop.Visible = true;
                    lblStopDescription.TranslationKey = Translations.TraceDescriptionStopTrace.ID;
                    lblStopDescription.Visible = true;
                    lblDescription.TranslationKey = Translations.TraceDescriptionRingbuffer.ID;
                    lblDescription.Visible = true;
                    cpSampleResolution.Enabled = false;
                    tabControl.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the start/stop layout for types 3 and 4 but leaves the start description's key to
        /// the caller, which sets it right after this call.
        /// </summary>
        private void EnableTraceType3And4Controls()
        {
            pbMeasurementType.PictureIndex = 2;

            lblStart.Visible = true;
            pbStart.Visible = true;

            vpLeadTime.Enabled = true;
            lblStartDescription.Visible = true;
            lblStop.Visible = true;
            pbStop.Visible = true;

            lblStopDescription.TranslationKey = Translations.TraceDescriptionMotionComplete.ID;
            lblStopDescription.Visible = true;
            lblDescription.TranslationKey = Translations.TraceDescriptionBufferEnd.ID;
            lblDescription.Visible = true;
        }

        /// <summary>
        /// Grid row 0 is the header, so grid row i shows list entry i - 1; for example entry 2 is
        /// grid row 3. A row whose DisplayEnable is false gets height 0 and its cells in columns 1
        /// and 2 are locked so they can't be edited; a shown row takes the height of grid row 1 and
        /// is unlocked again.
        /// </summary>
        private void HideRows()
        {
            for (int i = 1; i < dgAnalogMeasurementList.Rows.Count; i++)
            {
                if (Params.CMAX.Axis[AxisIndex].TraceConfiguration.AnalogMeasurementList[i - 1].DisplayEnable.Value)
                {
                    dgAnalogMeasurementList.Rows[i].Height = dgAnalogMeasurementList.Rows[1].Height;
                    dgAnalogMeasurementList[i, 1].Locked = false;
                    dgAnalogMeasurementList[i, 2].Locked = false;
                }
                else
                {
                    dgAnalogMeasurementList.Rows[i].Height = 0;
                    dgAnalogMeasurementList[i, 1].Locked = true;
                    dgAnalogMeasurementList[i, 2].Locked = true;
                }
            }
        }

        /// <summary>
        /// The page is really added to or removed from the tab control; the Contains checks keep it
        /// from being added twice or removed when absent. When added, it goes after the existing
        /// tabs.
        /// </summary>
        private void UpdateParameterTabPage()
        {
            if (Params.CMAX.DeveloperMode.Value)
            {
                if (!tabControl.TabPages.Contains(tabPageParameter))
                {
                    tabControl.TabPages.Add(tabPageParameter);
                }               
            }
            else
            {
                if (tabControl.TabPages.Contains(tabPageParameter))
                {
                    tabControl.TabPages.Remove(tabPageParameter);
                }               
            }
        }
        #endregion

        #region event Handlers

        /// <summary>
        /// Developer mode decides whether hidden digital signals and the Parameter tab are shown,
        /// so all three views are rebuilt.
        /// </summary>
        private void DeveloperModeValueChanged(object sender, EventArgs e)
        {
            HideRows();
            UpdateParameterTabPage();
            UpdateDigitalTabPage(Params.CMAX.DeveloperMode.Value);
        }


        private void DisableForceValueChanged(object sender, EventArgs e)
        {
            HideRows();
        }

        #endregion

        #region Button Actions

        /// <summary>
        /// Keeps the tree consistent and writes the result back. A node with children pushes its
        /// state to every child; the flag makes each child's own AfterCheck skip the parent update.
        /// A leaf the user changes recomputes its ancestors' state. Finally, the variable mapped to
        /// this node, if any, takes its checked state; root and category nodes are not in the
        /// table, so only leaves reach a variable.
        /// </summary>
        private void TvDigitalAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                updatingSubNodes = true;

                foreach (TreeNode subNode in e.Node.Nodes)
                {
                    subNode.Checked = e.Node.Checked;
                }

                updatingSubNodes = false;
            }
            else if (!updatingSubNodes)
            {
                // The handler is detached so that setting the parents' Checked in
                // SetParentCheckedState does not come back here and push the parent's state down.
                // Without this, unchecking one leaf of a fully checked category would uncheck the
                // category and then clear every other leaf in it.
                tvDigital.AfterCheck -= TvDigitalAfterCheck;
                SetParentCheckedState(e.Node);
                tvDigital.AfterCheck += TvDigitalAfterCheck;
            }

            foreach (BoolVar var in _digitalSignals.Keys)
            {
                var node = _digitalSignals[var] as TreeNode;

                if ((node != null) && (e.Node == node))
                {
                    var.Value = node.Checked;
                    break;
                }
            }
        }

        /// <summary>
        /// A parent counts as checked only when all of its children are checked; a category with
        /// three leaves of which two are checked becomes unchecked. The check then repeats upward
        /// until a node without a parent is reached, so a root is checked only when all its
        /// categories are.
        /// </summary>
        private void SetParentCheckedState(TreeNode node)
        {
            TreeNode parentNode = node.Parent;

            if (parentNode != null)
            {
                bool summedState = true;

                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    summedState &= childNode.Checked;
                }

                parentNode.Checked = summedState;
                SetParentCheckedState(parentNode);
            }
        }

        /// <summary>
        /// The modifier keys are compared exactly, so Ctrl+Shift matches neither branch.
        /// Ctrl+double-click opens a trace file with the trace library of this axis and passes it
        /// to the show command; Shift+double-click switches on developer mode, which raises
        /// DeveloperModeValueChanged and rebuilds the page views.
        /// </summary>
        private void PbMeasurementTypeDoubleClick(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Control)
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        var adapter = TraceVariable.GetLibrary(ServiceProvider, AxisIndex);
                        TraceDataManager manager = new TraceDataManager(adapter);

                        TraceData traceData = manager.OpenDocument(openFileDialog.FileName);

                        ServiceProvider.SendCommand("ShowTraceDataCommand", new CommandEventArgs(new TraceInfo(openFileDialog.FileName, traceData)));
                    }
                    catch (DocumentException documentException)
                    {
                        // Only DocumentException is handled here; any other exception while
                        // loading or showing the file leaves this method.
                        logger.Log(Common.Logging.LogLevel.Error, "Error while processing trace data!", documentException);
                        MessageBox.Show(
                            Translations.MessageBoxTraceDataProcessingError.TranslatedMsg,
                            Translations.MessageBoxTraceDataErrorTitle.TranslatedMsg,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            else if (ModifierKeys == Keys.Shift)
            {
                Params.CMAX.DeveloperMode.Value = true;
            }
        }

        #endregion
    }
}
