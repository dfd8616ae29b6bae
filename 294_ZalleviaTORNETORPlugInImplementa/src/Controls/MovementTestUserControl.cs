/*
 * Runs a movement-test panel for a drive: buttons send named commands through ServiceProvider, and
 * drive and runtime variables in Params report state back through change events. OnSelection
 * attaches the handlers and refreshes the panel; OnDeselection stops a running test and detaches
 * the same handlers, so the two are meant to be called in pairs. Every handler leads into three
 * refresh methods: UpdateButtons sets enabled states and the Start/Stop image from motion mode and
 * control flags, and the two label methods pick a translation key from the enhanced-status flags.
 * Progress is copied into the progress bar on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public partial class MovementTestUserControl : CMAXBaseUserControl
    {
        public MovementTestUserControl()
        {
            // Must run first, because it creates imageList and the buttons used below.
            InitializeComponent();

            // Init images in buttons
            imageList.Images.Add(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StartSmall.bmp")));
            // Images are appended in order, so index 0 is the start image, 1 the stop image and 2
            // the empty one; UpdateButtons relies on 0 and 1 meaning Start and Stop.
            imageList.Images.Add(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StopSmall.bmp")));
            imageList.Images.Add(System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Empty.bmp")));
            // Skip and Reset keep the empty image for good; only the Start button's image changes
            // later.
            buttonSkipMovementTest.ImageIndex = 2;
            buttonResetMovementTest.ImageIndex = 2;

            // Help
            HelpInfo.HelpFile = GetType().Name;
            // HelpFile follows the runtime type name, so a derived control would look up a help
            // file under its own name; these bookmarks point each child control at a section in
            // it.
            onlineValuePanelActualPosition.HelpInfo.Bookmark = @"MovementTestActualPosition";
            onlineValuePanelValveControlValue.HelpInfo.Bookmark = @"MovementTestValveControlValue";
            buttonStartMovementTest.HelpInfo.Bookmark = @"StartMovementTestButton";
            buttonSkipMovementTest.HelpInfo.Bookmark = @"SkipMovementTestButton";
            buttonResetMovementTest.HelpInfo.Bookmark = @"ResetMovementTestButton";

        }

        protected override void InitSP()
        {
            // Base initialisation runs first; the rest binds labels to translation keys and the
            // two value panels to live Params variables.
            base.InitSP();


            groupBoxMovementTest.TranslationKey = Translations.MovementTestMovementTestGroupBox.ID;

            onlineValuePanelActualPosition.LabelTranslationKey = Translations.DynamicDataActualPositionValuePanel.ID;
            onlineValuePanelValveControlValue.LabelTranslationKey = Translations.MovementTestValveControlValue.ID;

            // UpdateButtons replaces this key on each call, choosing between the start and stop
            // texts.
            buttonStartMovementTest.TranslationKey = Translations.MovementTestStartMovementTestButton.ID;
            buttonSkipMovementTest.TranslationKey = Translations.MovementTestSkipMovementTestButton.ID;
            buttonResetMovementTest.TranslationKey = Translations.MovementTestResetMovementTestButton.ID;

            // Configuration of numeric-value-panels
            onlineValuePanelActualPosition.UnitType = "PositionOnline";
            onlineValuePanelValveControlValue.UnitType = "PercentFine";

            // The designer left LinkedVar null; binding here makes the panels follow the actual
            // position and the valve control value as a percentage.
            this.onlineValuePanelActualPosition.ValueVarLink = Params.Runtime.DynamicData.ActualPosition;
            this.onlineValuePanelValveControlValue.ValueVarLink = Params.Runtime.MovementTestData.ValveControlValue.Percent;
        }

        #region OnSelection / OnDeselection

        /// <summary>
        /// OnSelection
        /// </summary>
        public void OnSelection()
        {
            // Each subscription below has a matching removal in OnDeselection; calling OnSelection
            // twice without OnDeselection in between would attach each handler twice.
            Params.Drives.Device.Status.Online.ValueChanged += new System.EventHandler(Online_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged += new System.EventHandler(MotionMode_ValueChanged);
            // TORNETORControl and TORNETORControlAndEnableOperation raise AsyncValueChanged, which is
            // separate from the ValueChanged used by the other variables.
            Params.Drives.Device.Status.TORNETORControl.AsyncValueChanged += new System.EventHandler(TornetorControlValueChanged);
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged += new System.EventHandler(EnableOperation_ValueChanged);

            Params.Runtime.MovementTestData.Progress.ValueChanged += new System.EventHandler(this.Progress_ValueChanged);

            Params.Runtime.EnhancedStatus.MovementTestNotNeeded.ValueChanged += new System.EventHandler(MovementTestNotNeeded_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestExecuted.ValueChanged += new System.EventHandler(MovementTestExecuted_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestSkipped.ValueChanged += new System.EventHandler(MovementTestSkipped_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestSuccessful.ValueChanged += new System.EventHandler(MovementTestSuccessful_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestUnambiguous.ValueChanged += new System.EventHandler(MovementTestUnambiguous_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestHardwareExchanged.ValueChanged += new System.EventHandler(MovementTestHardwareExchanged_ValueChanged);

            // Refreshes once now, so the panel shows the current state without waiting for the
            // first change event.
            UpdateButtons();
            UpdateMovementTestStatus();
            UpdateMovementTestResult();
        }

        /// <summary>
        /// OnDeselection
        /// </summary>
        public void OnDeselection()
        {
            // Leaving the panel while the drive is in movement-test mode sends StopCommand before
            // the handlers are detached.
            if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.MovementTest)
            {
                ServiceProvider.SendCommand("StopCommand", EditorSDK.CommandEventArgs.Empty);
            }

            // Removing with a new delegate works because delegates to the same method on the same
            // instance compare equal.
            Params.Drives.Device.Status.Online.ValueChanged -= new System.EventHandler(Online_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged -= new System.EventHandler(MotionMode_ValueChanged);
            Params.Drives.Device.Status.TORNETORControl.AsyncValueChanged -= new System.EventHandler(TornetorControlValueChanged);
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.AsyncValueChanged -= new System.EventHandler(EnableOperation_ValueChanged);

            Params.Runtime.MovementTestData.Progress.ValueChanged -= new System.EventHandler(this.Progress_ValueChanged);

            Params.Runtime.EnhancedStatus.MovementTestNotNeeded.ValueChanged -= new System.EventHandler(MovementTestNotNeeded_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestExecuted.ValueChanged -= new System.EventHandler(MovementTestExecuted_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestSkipped.ValueChanged -= new System.EventHandler(MovementTestSkipped_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestSuccessful.ValueChanged -= new System.EventHandler(MovementTestSuccessful_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestUnambiguous.ValueChanged -= new System.EventHandler(MovementTestUnambiguous_ValueChanged);
            Params.Runtime.EnhancedStatus.MovementTestHardwareExchanged.ValueChanged -= new System.EventHandler(MovementTestHardwareExchanged_ValueChanged);
        }
        #endregion

        #region Eventhandler methods

        private void buttonStartMovementTest_Click(object sender, EventArgs e)
        {
            // The button acts as a toggle: in movement-test mode it stops the test; otherwise it
            // clears Progress, requests the secondary actual value and then starts the test, in
            // that order.
            if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.MovementTest)
            {
                ServiceProvider.SendCommand("StopCommand", EditorSDK.CommandEventArgs.Empty);
            }
            else
            {
                Params.Runtime.MovementTestData.Progress.Value = 0;
                ServiceProvider.SendCommand("ReadSecondaryActualValueCommand", EditorSDK.CommandEventArgs.Empty);
                ServiceProvider.SendCommand("StartMovementTestCommand", EditorSDK.CommandEventArgs.Empty);
            }
        }

        private void buttonSkipMovementTest_Click(object sender, EventArgs e)
        {
            // Only the command is sent here; the buttons and labels refresh through the
            // status-variable handlers.
            ServiceProvider.SendCommand("SkipMovementTestCommand", EditorSDK.CommandEventArgs.Empty);
        }

        private void buttonResetMovementTest_Click(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand("ResetMovementTestCommand", EditorSDK.CommandEventArgs.Empty);
        }

        private void MovementTestNotNeeded_ValueChanged(object sender, System.EventArgs e)
        {
            // Only the buttons depend on this flag; it chooses between Start/Skip and Reset.
            UpdateButtons();
        }

        private void MovementTestExecuted_ValueChanged(object sender, System.EventArgs e)
        {
            // Executed feeds both labels: the status text and the failed or ambiguous branch of
            // the result.
            UpdateMovementTestStatus();
            UpdateMovementTestResult();
        }

        private void MovementTestSkipped_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateMovementTestStatus();
        }

        private void MovementTestSuccessful_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateMovementTestResult();
        }

        private void MovementTestUnambiguous_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateMovementTestResult();
        }

        private void MovementTestHardwareExchanged_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateMovementTestStatus();
        }

        private void Online_ValueChanged(object sender, System.EventArgs e)
        {
            // Online gates both labels and TORNETORControl-based button states, so all three
            // refresh methods run.
            UpdateMovementTestStatus();
            UpdateMovementTestResult();
            UpdateButtons();
        }

        private void MotionMode_ValueChanged(object sender, System.EventArgs e)
        {
            // Invoke needed because called by a different thread
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until UpdateButtons has finished on the UI
                // thread.
                this.Invoke(new MethodInvoker(UpdateButtons));
            }
            else
            {
                UpdateButtons();
            }
        }

        private void TornetorControlValueChanged(object sender, System.EventArgs e)
        {
            // Method could be called even if vars are already disposed
            if (Params != null)
            {
                // UpdateButtons reads Params directly, so it runs only while Params is still set.
                UpdateButtons();
            }
        }

        private void EnableOperation_ValueChanged(object sender, System.EventArgs e)
        {
            // Losing enable-operation leads UpdateButtons to send StopCommand if a test is
            // running.
            UpdateButtons();
        }

        private void Progress_ValueChanged(object sender, System.EventArgs e)
        {
            // This runs on whatever thread raises Progress.ValueChanged, so it is marshalled to the
            // UI thread like the motion-mode handler.
            if (InvokeRequired)
            {
                // Re-enters this handler on the UI thread with the same arguments, then returns so
                // the bar is only set from the UI thread.
                this.Invoke(new System.EventHandler(Progress_ValueChanged), sender, e);
                return;
            }
            // The designer gives the bar a range of 0 to 100, and Progress is shown directly
            // against that range.
            progressBarMovementTestStatus.Value = Params.Runtime.MovementTestData.Progress.Value;
        }

        #endregion

        #region Local methods

        /// <summary>
        /// Recomputes the Start/Stop, Skip and Reset buttons from the drive state. When the drive
        /// cannot make an TORNETOR movement but is still in movement-test mode, this also sends
        /// StopCommand, so it has side effects beyond the UI. It also zeroes Progress whenever the
        /// Start button shows the start image outside a running test.
        /// </summary>
        private void UpdateButtons()
        {
            // This value comes from TORNETORControl, not from Status.Online, which the status and
            // result labels use.
            bool deviceIsOnline = Params.Drives.Device.Status.TORNETORControl.Value;
            // This flag decides the main branch below: with it, Start is usable; without it, Start
            // is always disabled.
            bool canDoAFCTMovement = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
            bool movementTestAlreadyDone = Params.Runtime.EnhancedStatus.MovementTestNotNeeded.Value;
            CMAXVarsT.MotionModeEnum motionMode = Params.Runtime.DeviceStatus.Motion.Mode.Value;

            // Example: enable-operation true, mode not MovementTest, MovementTestNotNeeded false
            // gives the start image, Skip and Start enabled, Reset disabled; the same flags in
            // MovementTest mode give the stop image and Skip disabled.
            if (canDoAFCTMovement)
            {
                if (motionMode == CMAXVarsT.MotionModeEnum.MovementTest)
                {
                    buttonStartMovementTest.ImageIndex = 1;
                    buttonSkipMovementTest.Enabled = false;
                }
                else
                {
                    buttonStartMovementTest.ImageIndex = 0;
                    buttonSkipMovementTest.Enabled = !movementTestAlreadyDone;
                }
                    
                // In both motion modes Start and Reset exclude each other: Start while a test is
                // still needed, Reset once it is not.
                buttonStartMovementTest.Enabled = !movementTestAlreadyDone;
                buttonResetMovementTest.Enabled = movementTestAlreadyDone;
            }
            else
            {
                // The drive lost TORNETOR control or enable-operation while the test was running, so
                // the test is stopped from here. This also happens when the call comes from an
                // event handler rather than a click.
                if (motionMode == CMAXVarsT.MotionModeEnum.MovementTest)
                {
                    // Because UpdateButtons is also called from change handlers, losing
                    // enable-operation in test mode stops the test without any user action.
                    ServiceProvider.SendCommand("StopCommand", new EditorSDK.CommandEventArgs(null));
                }

                // Without enable-operation, Start is never possible. Reset and Skip also require
                // TORNETORControl.
                buttonStartMovementTest.ImageIndex = 0;
                buttonStartMovementTest.Enabled = false;
                // Example: TORNETORControl true, enable-operation false, MovementTestNotNeeded
                // true gives Reset enabled, Skip and Start disabled; with TORNETORControl false
                // all three are disabled.
                buttonResetMovementTest.Enabled = movementTestAlreadyDone && deviceIsOnline;
                buttonSkipMovementTest.Enabled = !movementTestAlreadyDone && deviceIsOnline;
            }

            // ImageIndex doubles as the Start/Stop state, so the value set above decides which
            // text key the button gets.
            if (buttonStartMovementTest.ImageIndex == 0)
            {
                buttonStartMovementTest.TranslationKey = Translations.MovementTestStartMovementTest.ID;

                // Progress is zeroed only outside test mode; this matters in the branch above,
                // where the image is 0 even in test mode right after StopCommand was sent.
                if (motionMode != CMAXVarsT.MotionModeEnum.MovementTest)
                {
                    Params.Runtime.MovementTestData.Progress.Value = 0;
                }
            }
            else
            {
                buttonStartMovementTest.TranslationKey = Translations.MovementTestStopMovementTest.ID;
            }
        }


        private void UpdateMovementTestStatus()
        {
            // Clearing key and text first leaves the label blank when ServiceProvider is null or
            // the drive is offline.
            labelStatus.TranslationKey = null;
            this.labelStatus.Text = string.Empty;

            if (ServiceProvider != null)
            {
                if (Params.Drives.Device.Status.Online.Value)
                {
                    // The order sets precedence: executed over skipped over hardware exchanged;
                    // with none of them set, the test is reported as needed.
                    if (Params.Runtime.EnhancedStatus.MovementTestExecuted.Value)
                    {
                        labelStatus.TranslationKey = Translations.MovementTestMovementTestExecuted.ID;
                    }
                    else if (Params.Runtime.EnhancedStatus.MovementTestSkipped.Value)
                    {
                        labelStatus.TranslationKey = Translations.MovementTestMovementTestSkipped.ID;
                    }
                    else if (Params.Runtime.EnhancedStatus.MovementTestHardwareExchanged.Value)
                    {
                        labelStatus.TranslationKey = Translations.MovementTestHardwareExchanged.ID;
                    }
                    else
                    {
                        labelStatus.TranslationKey = Translations.MovementTestMovementTestNeeded.ID;
                    }
                }
            }
        }

        private void UpdateMovementTestResult()
        {
            labelResult.TranslationKey = null;
            this.labelResult.Text = string.Empty;

            if (ServiceProvider != null)
            {
                if (Params.Drives.Device.Status.Online.Value)
                {
                    // Successful takes precedence; otherwise a result appears only after
                    // execution, ambiguous when Unambiguous is false and failed when it is true.
                    // If the test was neither successful nor executed, the label stays empty.
                    if (Params.Runtime.EnhancedStatus.MovementTestSuccessful.Value == true)
                    {
                        labelResult.TranslationKey = Translations.MovementTestMovementTestSuccessful.ID;
                    }
                    else if (Params.Runtime.EnhancedStatus.MovementTestExecuted.Value == true)
                    {
                        if (Params.Runtime.EnhancedStatus.MovementTestUnambiguous.Value == false)
                        {
                            labelResult.TranslationKey = Translations.MovementTestMovementTestAmbiguous.ID;
                        }
                        else
                        {
                            labelResult.TranslationKey = Translations.MovementTestMovementTestFailed.ID;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
