/*
 * Shows the selected cam course and its four cam switch channels in a trace view, and writes
 * switch points edited there back into the cam data. On selection the page sends CamGetCourve,
 * whose handler GetCourve calls GetInterpolationPoints and then DeliverTrace. DeliverTrace builds
 * one container per channel through DeliverTraceChannel and creates or updates the view. On
 * deselection the page sends CamGetSwitchData, whose handler reads the switch points back from the
 * view; it then sends CamStoreData and deletes the view. The guid field holds the key of the one
 * view, or Guid.Empty when there is none. The command handlers and trace events are attached in
 * InitSP and detached in CleanupSP.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    public class CamSwitch : CmmpAsMainPage
    {        
        private TraceControl traceControl;
        /// <summary>
        /// Key of the single trace view this page has delivered, or Guid.Empty when none exists;
        /// DeliverTrace uses it to choose between creating and updating a view, and deletion resets
        /// it.
        /// </summary>
        private Guid guid;
        
        /// <summary>
        /// Views the service provider as the cam data manager; the cast throws InvalidCastException
        /// if the provider is of another type.
        /// </summary>
        private CmmpAsDataManager DM
        {
            get { return (CmmpAsDataManager)ServiceProvider; }
        }

        #region Properties
        /// <summary>
        /// 0 based index of selected course
        /// </summary>
        public int SelectedCourseIndex
        {
            get
            {
                // SelectedCourse is counted from 1, so course 1 gives index 0 and course 3 gives
                // index 2; every CamList and CamDataPoints lookup on this page goes through this
                // index.
                return Params.CamMotionPlanData.SelectedCourse.Value - 1;
            }
        }
        #endregion Properties
        
        #region Constructor
        public CamSwitch()
        {
            InitializeComponent();            
            // Importing trace data is turned off from construction; InitSP also hides the open
            // button.
            traceControl.SetEnabledButtonImportTrace(false);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.traceControl = new Zallevia.EditorSDK.Forms.Trace.TraceControl();
            this.SuspendLayout();
            // 
            // traceControl
            // 
            this.traceControl.AutoScroll = true;
            this.traceControl.Command = null;
            this.traceControl.DefaultMeasurementSystem = Zallevia.EditorSDK.Forms.Trace.TraceControl.MeasurementSystem.Metric;
            this.traceControl.DeviceFamilyShortName = null;
            this.traceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traceControl.HelpInfo.Bookmark = "CamSwitch";
            this.traceControl.HelpInfo.HelpFile = "CamSwitch";
            this.traceControl.HelpInfoConfigDialogHelpFile = "TraceConfigDialog";
            this.traceControl.HelpInfoGeneralHelpFile = "CamSwitch";
            this.traceControl.LinkedVar = null;
            this.traceControl.Location = new System.Drawing.Point(0, 0);
            this.traceControl.Name = "traceControl";
            this.traceControl.Size = new System.Drawing.Size(1157, 715);
            this.traceControl.TabIndex = 0;
            this.traceControl.UploadTraceCommand = null;
            // 
            // CamSwitch
            // 
            this.Controls.Add(this.traceControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "CamSwitch";
            this.Name = "CamSwitch";
            this.Size = new System.Drawing.Size(1157, 715);
            this.ResumeLayout(false);
        }
        #endregion
        protected override void InitSP()
        {
            base.InitSP();
            // The provider must supply IPlugInBaseData: with the as cast, a missing service gives
            // null and the next line throws NullReferenceException.
            IPlugInBaseData plugInBaseData = ServiceProvider.GetService(typeof(IPlugInBaseData)) as IPlugInBaseData;
            traceControl.DeviceFamilyShortName = plugInBaseData.DeviceFamilyShortName;
            // open trace data is not allowed in cam designer
            traceControl.ShowButtonOpenTrace(false);            
            // The three trace events let the page react to double-clicks (start the cam editor),
            // view deletion (forget the key) and cam edits (flag the switches as modified).
            traceControl.TraceManager.ViewDoubleClicked += new Zallevia.EditorSDK.Forms.Trace.ViewActionHandler(StartCamEditor);
            traceControl.TraceManager.BeforeViewDeletion += new Zallevia.EditorSDK.Forms.Trace.ViewActionHandler(BeforeDeletion);
            traceControl.TraceManager.CamDataModified += new Zallevia.EditorSDK.Forms.Trace.ViewActionHandler(CamDataModified);

            // OnSelection and OnDeselection reach these handlers through SendCommand, so they must
            // be registered before the page is selected.
            ServiceProvider.RegCommandHandler(Commands.CamGetCourve, new Zallevia.EditorSDK.CommandEventHandler(GetCourve));
            ServiceProvider.RegCommandHandler(Commands.CamGetSwitchData, new Zallevia.EditorSDK.CommandEventHandler(GetCamSwitchData));
            ServiceProvider.RegCommandHandler(Commands.CamDeleteTrace, new Zallevia.EditorSDK.CommandEventHandler(CamDeleteTrace));
        }

        protected override void CleanupSP()
        {
            // Removing a newly created delegate works because delegates compare equal when their
            // target and method match; these lines mirror each subscription and registration made
            // in InitSP.
            traceControl.TraceManager.ViewDoubleClicked -= new Zallevia.EditorSDK.Forms.Trace.ViewActionHandler(StartCamEditor);
            traceControl.TraceManager.BeforeViewDeletion -= new Zallevia.EditorSDK.Forms.Trace.ViewActionHandler(BeforeDeletion);
            traceControl.TraceManager.CamDataModified -= new Zallevia.EditorSDK.Forms.Trace.ViewActionHandler(CamDataModified);
            ServiceProvider.UnregCommandHandler(Commands.CamGetCourve, new Zallevia.EditorSDK.CommandEventHandler(GetCourve));
            ServiceProvider.UnregCommandHandler(Commands.CamGetSwitchData, new Zallevia.EditorSDK.CommandEventHandler(GetCamSwitchData));
            ServiceProvider.UnregCommandHandler(Commands.CamDeleteTrace, new Zallevia.EditorSDK.CommandEventHandler(CamDeleteTrace));

            // Base cleanup runs last, after this page's handlers are detached, which reverses
            // InitSP, where base setup runs first.
            base.CleanupSP();
        }

        protected override void SetupHelp()
        {
            // The help file is named after the runtime type, here CamSwitch, and the trace
            // control's general help uses the same file.
            HelpInfo.HelpFile = GetType().Name;
            traceControl.HelpInfoGeneralHelpFile = HelpInfo.HelpFile;
        }

        private void BeforeDeletion(Guid viewKey)
        {
            // Clears the key whenever the trace manager is about to delete any view, whatever
            // viewKey is. A later DeliverTrace then creates a new view instead of updating the
            // deleted one, and CamDeleteTrace does nothing.
            this.guid = Guid.Empty;
        }

        private void CamDataModified(Guid viewKey)
        {
            // An edit in the trace only flags the cam switches as modified; the points themselves
            // are read back on deselection.
            DM.CamSwitchesModified = true;
        }

        public override void OnSelection()
        {
            base.OnSelection();
            // ValidCourse of the selected course decides whether a curve is fetched; only the
            // value 2 goes on to send CamGetCourve.
            int validCourse = Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].ValidCourse.Value;

            //if (validCourse is not a valid course)            
            if (validCourse != 2)
            {
                //no course - exit
                return;
            }

            //get external course points            
            ServiceProvider.SendCommand(Commands.CamGetCourve, null);
        }        

        /// <summary>
        /// The order matters. Switch points are read from the trace while its key is still set,
        /// then the data is stored, and only then is the view deleted, which clears the key.
        /// Deleting first would pass Guid.Empty to the read-back.
        /// </summary>
        public override void OnDeselection()
        {
            // get current status of cam switches and validate digital outputs in store
            ServiceProvider.SendCommand(Commands.CamGetSwitchData, null);

            // send current data to store
            ServiceProvider.SendCommand(Commands.CamStoreData, null);

            //Delete the trace
            CamDeleteTrace("", null);

            base.OnDeselection();
        }

        public override CopyPasteVariable[] GetCopyVariables()
        {
            //  Copy a dummyvariable, in this way the context menu isn't limited to copy output.
            //  Copy and Exchange functions in trace are based on this dummy variable           
            return new CopyPasteVariable[] { new CopyPasteVariable("DummyVariable", "DummyValue") };
        }

        /// <summary> 
        /// Reads the switch points of the current trace into the cam data.
        /// </summary>
        /// <param name="command">Command.</param>
        private void GetCamSwitchData(string command, CommandEventArgs e)
        {
            // Forwards the current view key; when no trace exists, the key passed is Guid.Empty.
            GetCamSwitchData(this.guid);
        }

        private void CamDeleteTrace(string command, CommandEventArgs e)
        {
            // No view has been delivered yet, or it is already deleted, so there is nothing to
            // remove.
            if (this.guid == Guid.Empty)
            {
                return;
            }
            // DeleteViews takes an array of keys, so the single key is wrapped in a one-element
            // array.
            Guid[] keys = new Guid[1];
            keys[0] = this.guid;
            this.traceControl.TraceManager.DeleteViews(keys);
            // Resetting the key makes the next DeliverTrace create a new view.
            this.guid = Guid.Empty;
        }

        private void GetCourve(string command, CommandEventArgs cmd)
        {
            // GetInterpolationPoints is called for the selected course before DeliverTrace, which
            // passes DM.CamData.InterpolationPoints and ReferencePoints on to the trace manager.
            DM.CamDesigner.GetInterpolationPoints(SelectedCourseIndex);
            DeliverTrace();
        }

        private void StartCamEditor(Guid viewKey)
        {
            // Double-clicking any trace view starts the cam editor; viewKey is not used.
            ServiceProvider.SendCommand(Commands.CamStartCamEditor, null);
        }

        /// <summary>
        /// Delivers new or updates existing trace
        /// </summary>
        private void DeliverTrace()
        {
            ArrayList containerList = new ArrayList();
            TraceParameters.ViewMode mode;

            // Channel 0 is the position curve and channels 1 to 4 are the four cam switches; each
            // call adds one container to containerList.
            for (int channel = 0; channel < 5; channel++)
            {
                //No delay at all
                DeliverTraceChannel(containerList, channel, 0);
            }

            // The first delivery creates a view under a new key, and later deliveries update that
            // same view, so the page keeps a single trace.
            if (this.guid == Guid.Empty)
            {
                mode = TraceParameters.ViewMode.New;
                this.guid = Guid.NewGuid();
            }
            else
            {
                mode = TraceParameters.ViewMode.Update;
            }

            // The caption is the translated curve text followed by the 1-based course number;
            // course 3, for example, appends "3".
            TraceParameters traceParameters = new TraceParameters(DateTime.Now, "CMMP-AS", ((TranslationTable)ServiceProvider.TransTable).Translate(Translations.CamCourve.ID) + (Params.CamMotionPlanData.SelectedCourse.Value).ToString(), mode);
            traceParameters.AdditionalInformation = "";
            traceParameters.ControllerDetails = "";
            
            // Default units are set before delivery so that positions appear in the unit chosen
            // for the cam master axis.
            SetDefaultUnit();
            traceControl.TraceManager.DeliverCamDiscData((TraceContainer[])containerList.ToArray(typeof(TraceContainer)), traceParameters, DM.CamData.InterpolationPoints, DM.CamData.ReferencePoints, this.guid);
        }

        private void SetDefaultUnit()
        {
            // Index 0 or 1 sets the linear position unit (millimetre, inch), and 2 or 3 the
            // rotative one (revolution, degree). The SI and US defaults get the same unit, so the
            // measurement system does not change it. Any other value leaves the defaults
            // unchanged.
            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.CamMasterIndex.Value)
            {
                case 0:
                    traceControl.PhysicalSet.TypeSet.Position.DefaultPhysicalUnitSI = traceControl.PhysicalSet.UnitSet.Millimeter;
                    traceControl.PhysicalSet.TypeSet.Position.DefaultPhysicalUnitUS = traceControl.PhysicalSet.UnitSet.Millimeter;
                    break;
                case 1:
                    traceControl.PhysicalSet.TypeSet.Position.DefaultPhysicalUnitSI = traceControl.PhysicalSet.UnitSet.Inch;
                    traceControl.PhysicalSet.TypeSet.Position.DefaultPhysicalUnitUS = traceControl.PhysicalSet.UnitSet.Inch;
                    break;
                case 2:
                    traceControl.PhysicalSet.TypeSet.PositionRotative.DefaultPhysicalUnitSI = traceControl.PhysicalSet.UnitSet.Revolution;
                    traceControl.PhysicalSet.TypeSet.PositionRotative.DefaultPhysicalUnitUS = traceControl.PhysicalSet.UnitSet.Revolution;
                    break;
                case 3:
                    traceControl.PhysicalSet.TypeSet.PositionRotative.DefaultPhysicalUnitSI = traceControl.PhysicalSet.UnitSet.Degree;
                    traceControl.PhysicalSet.TypeSet.PositionRotative.DefaultPhysicalUnitUS = traceControl.PhysicalSet.UnitSet.Degree;
                    break;
            }
        }

        /// <summary>
        /// Maps an index to a physical type and unit with the same 0 to 3 scheme as SetDefaultUnit.
        /// The unit is reset to millimetre first, so an index outside 0 to 3 gives millimetre while
        /// physicalType keeps the caller's value. The unit is also returned, but the callers here
        /// use only the ref results.
        /// </summary>
        private PhysicalUnit GetTraceUnit(int index, ref PhysicalUnit physicalUnit, ref PhysicalType physicalType)
        {
            PhysicalSet ps = traceControl.PhysicalSet;
            physicalUnit = ps.UnitSet.Millimeter;
            switch (index)
            {
                case 0:
                    physicalType = ps.TypeSet.Position;
                    physicalUnit = ps.UnitSet.Millimeter;
                    break;
                case 1:
                    physicalType = ps.TypeSet.Position;
                    physicalUnit = ps.UnitSet.Inch;
                    break;
                case 2:
                    physicalType = ps.TypeSet.PositionRotative;
                    physicalUnit = ps.UnitSet.Revolution;
                    break;
                case 3:
                    physicalType = ps.TypeSet.PositionRotative;
                    physicalUnit = ps.UnitSet.Degree;
                    break;
            }
            return physicalUnit;
        }

        private void DeliverTraceChannel(ArrayList traceContainer, int channel, double delay)
        {
            // build the gray, unchangeable channel
            PhysicalValue pvValueGray;
            PhysicalUnit puUnit = traceControl.PhysicalSet.UnitSet.Millimeter;
            PhysicalType ptType = traceControl.PhysicalSet.TypeSet.Position;
            // The position channel's unit and type come from the general measurement index; the x
            // axis further down uses the cam master index.
            int index = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value;
            
            GetTraceUnit(index, ref puUnit, ref ptType);
            
            // Only channels 0 to 4 produce a signal; any other number leaves pvValueGray null and
            // adds no container.
            switch (channel)
            {
                case 0:
                    pvValueGray = new PhysicalValue(Translations.TraceSignalNumericPositionActualValue.ID, ptType, ColorPair.DefaultColors[0].DefaultColor);
                    break;
                case 1:
                    pvValueGray = new PhysicalValue(Translations.CamTraceCamSwitch1.ID, traceControl.PhysicalSet.TypeSet.Digital, System.Drawing.Color.Black);
                    break;
                case 2:
                    pvValueGray = new PhysicalValue(Translations.CamTraceCamSwitch2.ID, traceControl.PhysicalSet.TypeSet.Digital, System.Drawing.Color.Black);
                    break;
                case 3:
                    pvValueGray = new PhysicalValue(Translations.CamTraceCamSwitch3.ID, traceControl.PhysicalSet.TypeSet.Digital, System.Drawing.Color.Black);
                    break;
                case 4:
                    pvValueGray = new PhysicalValue(Translations.CamTraceCamSwitch4.ID, traceControl.PhysicalSet.TypeSet.Digital, System.Drawing.Color.Black);
                    break;
                default:
                    pvValueGray = null;
                    break;
            }

            if (pvValueGray != null)
            {
                TraceContainer graySignalCont = new TraceContainer();

                double maxPosition = Params.CamMotionPlanData.CamTable.CamList[SelectedCourseIndex].MaxPosition.Value;
                // Spreads the points evenly from 0 to MaxPosition; for example, MaxPosition 360
                // with 361 points gives a sample interval of 1.
                graySignalCont.SampleInterval = maxPosition / (DM.CamData.CamDataPoints[SelectedCourseIndex].CamDiscPoints.Length - 1);

                double[] values = new double[DM.CamData.CamDataPoints[SelectedCourseIndex].CamDiscPoints.Length];
                graySignalCont.Name = "Kurve 1";
                string sourceChannel = "1";
                // Position samples are the raw cam disc points divided by this value.
                double sourceDivider = CamData.CamDiscPointMultiplicator;
                // Switch channels get a digital unit and a source channel shifted by one (channel
                // 1 becomes "2", channel 4 becomes "5"). Their name is the translated switch text
                // plus the channel number.
                if (channel > 0)
                {
                    sourceDivider = 100000 + (channel - 1) * 20000;
                    puUnit = traceControl.PhysicalSet.UnitSet.Digital;
                    sourceChannel = (channel + 1).ToString();
                    graySignalCont.Name = ((TranslationTable)ServiceProvider.TransTable)[Translations.CamTraceCamSwitch.ID].TranslatedMsg + channel.ToString();
                }
                
                
                PhysicalUnit xAchsisUnit = traceControl.PhysicalSet.UnitSet.Revolution;
                PhysicalType xAxisType = traceControl.PhysicalSet.TypeSet.PositionRotative;
                index = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.CamMasterIndex.Value;
                // With a cam master index of 0 to 3, the x axis takes the matching unit. For any
                // other value, GetTraceUnit replaces the revolution default with millimetre but
                // keeps the rotative type.
                GetTraceUnit(index, ref xAchsisUnit, ref xAxisType);

                graySignalCont.SetPhysicalBasis(pvValueGray, puUnit, xAxisType, xAchsisUnit, sourceChannel);
                // DeliverTrace always passes 0, so every curve starts at x = 0.
                graySignalCont.XMin = delay;
                
                for (int i = 0; i < DM.CamData.CamDataPoints[SelectedCourseIndex].CamDiscPoints.Length; i++)
                {
                    double camData;
                    if (channel == 0)
                    {
                        camData = (DM.CamData.CamDataPoints[SelectedCourseIndex].CamDiscPoints[i] / sourceDivider);
                        // Math.Round to three decimals uses round-half-to-even by default;
                        // 12.34567 becomes 12.346.
                        camData = Math.Round(camData, 3);
                    } 
                    else
                    {
                        // Switch channel n reads switch n-1 of the selected course, so channel 1
                        // shows switch 0.
                        camData = DM.CamData.GetSwitchPoint(SelectedCourseIndex, i, channel - 1);
                    }
                    values[i] = camData;
                }
                graySignalCont.SetValues(values);
                traceContainer.Add(graySignalCont);
            }
        }

        /// <summary>
        /// Copies switch states from the trace view back into the selected course. List entry k is
        /// switch k, matching the channel-1 offset used when delivering. A value above 0 sets the
        /// point and 0 or below resets it; a null list leaves the cam data unchanged.
        /// </summary>
        private void GetCamSwitchData(Guid viewKey)
        {
            System.Collections.ArrayList switchPointsList = traceControl.TraceManager.GetSwitchCamData(viewKey);
            if (switchPointsList == null) 
            { 
                return; 
            }

            //Loop through list of channels
            for (int channel = 0; channel < switchPointsList.Count; channel++)
            {
                double[] switchPoints = (double[])switchPointsList[channel];
                //Loop through points of each channel
                for (int point = 0; point < switchPoints.Length; point++)
                {
                    //Switch point on
                    if (switchPoints[point] > 0)
                    {
                        DM.CamData.SetSwitchPoint(SelectedCourseIndex, point, channel);
                    }
                    else //Switch point Off
                    {
                        DM.CamData.ResetSwitchPoint(SelectedCourseIndex, point, channel);
                    }
                }
            }
        }
    }
}
