/*
 * Hosts a trace control on a parameter page and links it to the plug-in's service provider, its
 * runtime trace state and its commands. InitSP configures the control, subscribes to trace state
 * changes, registers the "ShowTrace" and "SavePersistentTraceData" handlers, opens the persistent
 * trace data and then sets the open-trace button. CleanupSP undoes these steps in mirror order and
 * saves the persistent data. A "ShowTrace" command turns raw bytes into trace containers and hands
 * them to the control on the UI thread, using the display mode the user configured.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    ///<summary>
    ///Trace parameter page.
    ///</summary>
    public class TracePage : CmmoBaseMainPage
    {
        #region Private Fields

        /// <summary>
        /// Created and docked to fill the page in InitializeComponent, so it exists before InitSP
        /// configures it.
        /// </summary>
        private TraceControl traceControl;

        #endregion

        #region Constructors / Destructor

        /// <summary>
        /// Initializes a new instance. 
        /// </summary>
        public TracePage()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when the UI is initialized and the service provider is connected.
        /// </summary>
        protected override void InitSP()
        {
            // The base setup runs first, so the ServiceProvider used below is already connected.
            base.InitSP();

            // TraceControl
            traceControl.ServiceProvider = ServiceProvider; 
            // The cast assumes the provider is a CmmoBaseDataManager; any other provider throws
            // InvalidCastException here.
            traceControl.DeviceFamilyShortName = ((CmmoBaseDataManager)ServiceProvider).Plugin.DeviceFamilyShortName;
            traceControl.UploadTraceCommand = "UploadTrace";
            // The names of the path variables are passed, not the paths, so the trace manager can
            // read the variables' current values.
            traceControl.TraceManager.TraceDataPathVariableName = Params.CmmoBase.Plugin.Trace.DataPath.FullName;
            traceControl.TraceManager.TracePersistencePathVariableName = Params.CmmoBase.Plugin.Trace.PersistencePath.FullName;

            // Register for variabele changed events. 
            Params.CmmoBase.Runtime.TraceState.ValueChanged += TraceState_ValueChanged;
            
            // Register for command events.
            ServiceProvider.RegCommandHandler("ShowTrace", ShowTrace);
            // These handler pairs must match the ones unregistered in CleanupSP, or a stale page
            // would keep receiving commands.
            ServiceProvider.RegCommandHandler("SavePersistentTraceData", SavePersistentTraceData);

            // open the persistent trace data, if any
            traceControl.OpenPersistentTraceData();

            // No state change event has fired yet, so the button state is set once from the
            // current trace state.
            UpdateTraceUpload();
            
        }

        /// <summary>
        /// Called when the UI is deactivated.
        /// </summary>
        protected override void CleanupSP()
        {
            // Each step here mirrors one in InitSP, so a deactivated page no longer reacts to
            // state changes or commands.
            Params.CmmoBase.Runtime.TraceState.ValueChanged -= TraceState_ValueChanged;

            ServiceProvider.UnregCommandHandler("ShowTrace", ShowTrace);
            ServiceProvider.UnregCommandHandler("SavePersistentTraceData", SavePersistentTraceData);

            // Saves before base cleanup, while the service provider is still available to the
            // control.
            traceControl.SavePersistentTraceData();
            
            base.CleanupSP();
        }

        #endregion
        #region Setup Help

        /// <summary>
        /// See <see cref="Zallevia.EditorSDK.ParameterPages.PageHelpHandler.SetupHelp"/>
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();
            // Points the page's own help at the same file that the control's designer settings
            // already use.
            this.HelpInfo.HelpFile = "TraceControl";
            traceControl.HelpInfo.Bookmark = "TraceControl";
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Called when the state of the trace was changed.
        /// </summary>
                /// <param name="sender">Sender.</param>
                /// <param name="e">Arguments.</param>
        private void TraceState_ValueChanged(object sender, EventArgs e)
        {
            UpdateTraceUpload();
        }

        /// <summary>
        /// Updates the upload trace section as enabled or disabled.
        /// </summary>
        private void UpdateTraceUpload()
        {
            // The trace state event may be raised off the UI thread. Invoke reruns this method on
            // the control's thread and blocks until it finishes, and the return stops the calling
            // thread from running the code below.
            if (traceControl.InvokeRequired)
            {
                traceControl.Invoke(new MethodInvoker(UpdateTraceUpload));
                return;
            }

            // enable the open upload trace button whenever the upload
            // has finished
            if (Params.CmmoBase.Runtime.TraceState.Value ==
                CMMOBaseVarsT.TraceStatesEnum.Finish)
                traceControl.SetEnabledButtonOpenTrace(true);
            else
                traceControl.SetEnabledButtonOpenTrace(false);
        }

        /// <summary>
        /// Shows a trace.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <param name="e">Arguments.</param>
        private void ShowTrace(string command, CommandEventArgs e)
        {
            // The command parameter must be a byte array: any other type throws
            // InvalidCastException, and null makes the MemoryStream constructor throw
            // ArgumentNullException.
            byte[] byteTraceData = (byte[]) e.Parameter;
            TraceDataManager traceDataManager = 
                new TraceDataManager(ServiceProvider);
            // Deliver a view of the trace
            DeliverTrace(traceDataManager.GetTraceData(
                new MemoryStream(byteTraceData)));
        }

        /// <summary>
        /// Saves the persistent trace data.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <param name="e">Arguments.</param>
        private void SavePersistentTraceData(string command, CommandEventArgs e)
        {
            traceControl.SavePersistentTraceData();
        }



        #endregion
        #region DeliverTrace

        private delegate void DeliverTraceEventHandler(int[,] traceData);
        /// <summary>
        /// Lets DeliverTrace pass itself to Form.Invoke, so the same method runs again on the UI
        /// thread.
        /// </summary>
        private delegate void DeliverTraceHandler(
            TraceContainer[] traceContainers);

        private void DeliverTrace(TraceContainer[] traceContainers)
        {
            System.Windows.Forms.Form frameworkForm = ((CmmoBaseDataManager)
                ServiceProvider).Plugin.DrivesGuiManager.FrameworkForm;
            // Uses the framework's main form to check the thread. If it is the wrong thread, the
            // call is sent through Invoke and the else branch runs on the UI thread.
            if (frameworkForm.InvokeRequired)
            {
                // do this on the UI thread
                frameworkForm.Invoke(new DeliverTraceHandler(DeliverTrace),
                    new object[]{traceContainers});
            }
            else
            {
                // NewWindow is the default, so a display mode not listed in the switch still opens
                // a new window.
                TraceParameters.ViewMode viewMode =
                    TraceParameters.ViewMode.NewWindow;

                // select the user's desired view mode.
                switch (Params.CmmoBase.Data.Trace.Configuration.DisplayMode.Value)
                {
                    // NewPage opens the trace in its own window, while the two SameView modes
                    // either replace the plot area's container or add one beside the current
                    // containers.
                    case CMMOBaseVarsT.TraceDisplayModeEnum.NewPage:
                        viewMode = TraceParameters.ViewMode.NewWindow;
                        break;
                    case CMMOBaseVarsT.TraceDisplayModeEnum.SameViewReplace:
                        viewMode =
                            TraceParameters.ViewMode.ReplaceContainerOnPlotArea;
                        break;
                    case CMMOBaseVarsT.TraceDisplayModeEnum.SameViewOverlay:
                        viewMode =
                            TraceParameters.ViewMode.InsertContainerOnPlotArea;
                        break;
                }

                // The trace is stamped with the current local time and the device instance name,
                // and its title is "Trace".
                TraceParameters traceParameter =
                    new TraceParameters(DateTime.Now,
                    Params.System.DeviceInstanceName.Value.StringValue,
                    "Trace", viewMode);
                traceControl.TraceManager.DeliverTrace(traceContainers,
                    traceParameter);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required by the Windows Form Designer.
        /// Do not modify it using the code editor.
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
            this.traceControl.DefaultMeasurementSystem = Zallevia.EditorSDK.Forms.Trace.TraceControl.MeasurementSystem.Physical;
            this.traceControl.DeviceFamilyShortName = null;
            this.traceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traceControl.HelpInfo.Bookmark = "TraceControl";
            this.traceControl.HelpInfo.HelpFile = "TraceControl";
            this.traceControl.HelpInfoConfigDialogHelpFile = "TraceConfigDialog";
            this.traceControl.HelpInfoGeneralHelpFile = "TraceControl";
            this.traceControl.HelpInfoMemoDialogHelpFile = "TraceMemoDialog";
            this.traceControl.LinkedVar = null;
            this.traceControl.Location = new System.Drawing.Point(0, 0);
            this.traceControl.Name = "traceControl";
            this.traceControl.Size = new System.Drawing.Size(1588, 1043);
            this.traceControl.TabIndex = 0;
            this.traceControl.UploadTraceCommand = null;
            // 
            // TracePage
            // 
            this.AutoSize = true;
            this.Controls.Add(this.traceControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TracePage";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
