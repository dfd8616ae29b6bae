/*
 * Lets the user tune an axis's closed-loop controller values through tabs of optimization units in
 * an optimize control. Linking an axis first resets the optimize working values to defaults, then
 * adds a current-control tab and subscribes to encoder and operation-mode changes. After that,
 * UpdateControl keeps speed and position tabs present only while an encoder is installed, and
 * shows the velocity profile control only for torque or velocity use without position mode.
 * Selecting the page, or a download that finishes successfully, uploads the selected tab's values.
 * Unlinking clears the tabs and removes the subscriptions made at link time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using TabControl = Zallevia.EditorSDK.Forms.TabControl;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// The output page for optimize
    /// </summary>
    public class OutputPageOptimize : OnlineAxisOutputPage, ITabSelection
    {
        #region "Members"

        private IContainer components;
        private DeviceStatusControl deviceStatusUserControl;
        private VelocityProfileModeUserControl velocityProfileModeUserControl1;
        private Panel panelContent;
        /// <summary>
        /// A null value means the tab is not currently added; UpdateControl relies on this to
        /// decide whether to build it.
        /// </summary>
        private OptimizeTabPage tabPagePositionControl;
        private OptimizeTabPage tabPageSpeedControl;
        /// <summary>
        /// Created on every link and never removed by UpdateControl; UploadValues uses its parent
        /// to find the hosting tab control.
        /// </summary>
        private OptimizeTabPage tabPageCurrentControl;
        private TestModeControl testModeControl;
        private OptimizeUserControl optimizeUserControl;
        #endregion

        #region "Dispose"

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

        #region "InitializeComponent"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            deviceStatusUserControl = new DeviceStatusControl();
            velocityProfileModeUserControl1 = new VelocityProfileModeUserControl();
            panelContent = new Panel();
            optimizeUserControl = new OptimizeUserControl();
            testModeControl = new TestModeControl();
            panelContent.SuspendLayout();
            SuspendLayout();
            // 
            // deviceStatusUserControl
            // 
            deviceStatusUserControl.Command = null;
            deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            deviceStatusUserControl.LinkedVar = null;
            deviceStatusUserControl.Location = new Point(0, 0);
            deviceStatusUserControl.Name = "deviceStatusUserControl";
            deviceStatusUserControl.Size = new Size(376, 216);
            deviceStatusUserControl.TabIndex = 0;
            // 
            // velocityProfileModeUserControl1
            // 
            velocityProfileModeUserControl1.Command = null;
            velocityProfileModeUserControl1.LinkedVar = null;
            velocityProfileModeUserControl1.Location = new Point(724, 0);
            velocityProfileModeUserControl1.Name = "velocityProfileModeUserControl1";
            velocityProfileModeUserControl1.Size = new Size(248, 216);
            velocityProfileModeUserControl1.TabIndex = 4;
            // 
            // panelContent
            // 
            panelContent.Controls.Add(optimizeUserControl);
            panelContent.Controls.Add(velocityProfileModeUserControl1);
            panelContent.Controls.Add(deviceStatusUserControl);
            panelContent.Controls.Add(testModeControl);
            panelContent.Dock = System.Windows.Forms.DockStyle.Left;
            panelContent.Location = new Point(30, 0);
            panelContent.MinimumSize = new Size(932, 216);
            panelContent.Name = "panelContent";
            panelContent.Size = new Size(984, 226);
            panelContent.TabIndex = 5;
            // 
            // optimizeUserControl
            // 
            optimizeUserControl.Command = null;
            optimizeUserControl.HelpInfo.HelpFile = "OutputPageOptimize";
            optimizeUserControl.LinkedVar = null;
            optimizeUserControl.Location = new Point(382, 0);
            optimizeUserControl.Name = "optimizeUserControl";
            optimizeUserControl.Size = new Size(340, 220);
            optimizeUserControl.TabIndex = 6;
            optimizeUserControl.AcceptOptimizationUnit += OptimizeUserControlAcceptOptimizationUnit;
            optimizeUserControl.SetDefaults += OptimizeUserControlSetDefaults;
            // 
            // testModeControl
            // 
            testModeControl.Command = null;
            testModeControl.LinkedVar = null;
            testModeControl.Location = new Point(724, 0);
            testModeControl.Name = "testModeControl";
            testModeControl.Size = new Size(203, 216);
            testModeControl.TabIndex = 5;
            // 
            // OutputPageOptimize
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScroll = true;
            AutoSize = true;
            Controls.Add(panelContent);
            Name = "OutputPageOptimize";
            Size = new Size(1348, 226);
            Controls.SetChildIndex(panelContent, 0);
            panelContent.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region "Constructors"

        public OutputPageOptimize(AxisOutputTabPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because panelContent only exists after the designer
            // code has built it.
            ResetPanelDocking(panelContent);
        }
        #endregion

        #region ITabSelection

        /// <summary>
        /// Notifies the child controls first, then uploads the selected tab's values and refreshes
        /// the tabs. UploadValues reads tabPageCurrentControl, so this expects LinkOnlineAxisIndex
        /// to have run.
        /// </summary>
        public void OnSelection()
        {
            testModeControl.OnSelect();
            velocityProfileModeUserControl1.OnSelection();

            UploadValues();
            UpdateControl();
        }


        public void OnDeselection()
        {
            testModeControl.OnDeselect();
            velocityProfileModeUserControl1.OnDeselection();
        }

        #endregion ITabSelection

        #region CyclicCommunication

        /// <summary>
        /// The single entry here pairs with the single interval from GetCyclicIntervals; the two
        /// arrays must keep equal length and order.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            return new[]
                {
                    CommunicationMethodsManager.GetMethodUploadDynamicData(0), // Performance Monitor
                };
        }


        public int[] GetCyclicIntervals()
        {
            return new[]
                {
                    1000, // Performance Monitor
                };
        }

        #endregion CyclicCommunication

        public bool IsValid()
        {
            return true;
        }

        #region events and handlers

        protected override void InitSP()
        {
            base.InitSP();

            HelpInfo.HelpFile = GetType().Name;

            // Subscribed for the life of the page's service provider and removed in CleanupSP; the
            // two must stay paired.
            Params.Runtime.Device.State.Mode.Downloading.ValueChanged += DownloadingValueChanged;
            
            testModeControl.UndockedVar = Params.Runtime.Plugin.Docking.TestModeControlUndocked;
        }

        /// <summary>
        /// SetDefaults runs first so the optimize working values hold defaults before any tab is
        /// built on them. Each OptimizationUnit pairs a controller setting with its optimize
        /// working value, a unit type and minimum and maximum limits.
        /// </summary>
        protected override void LinkOnlineAxisIndex()
        {
            SetDefaults();

            ArrayList list = new ArrayList();
            list.Add(new OptimizationUnit(Translations.ClosedLoopCurrentControlGain.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain, Params.Cmmx.Axis.Device.Optimize.CurrentControl.Gain, "Gain", Params.Cmmx.Axis.Limits.Application.Gain.Minimum, Params.Cmmx.Axis.Limits.Application.Gain.Maximum));
            list.Add(new OptimizationUnit(Translations.ClosedLoopCurrentControlTimeConstant.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant, Params.Cmmx.Axis.Device.Optimize.CurrentControl.TimeConstant, "TimeFine", Params.Cmmx.Axis.Limits.Application.TimeConstantCurrentControl.Minimum, Params.Cmmx.Axis.Limits.Application.TimeConstantCurrentControl.Maximum));

            // Command names append axis index 0, giving "UploadOptimizeCurrentControl0" and
            // "DownloadOptimizeCurrentControl0". This tab does not depend on the encoder, so it
            // stays while the axis is linked.
            tabPageCurrentControl = optimizeUserControl.AddOptimizationTab(Translations.ClosedLoopCurrentControl.ID, (OptimizationUnit[])list.ToArray(typeof(OptimizationUnit)), "UploadOptimizeCurrentControl" + 0, "DownloadOptimizeCurrentControl" + 0);

            // Each handler added here is removed in UnlinkOnlineAxisIndex. Without that, relinking
            // would stack duplicate handlers and fire UpdateControl more than once per change.
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.ValueChanged += EncoderInstalledValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged += ProfilePositionModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += ProfileTorqueModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += ProfileVelocityModeUsedValueChanged;

            // Adds the speed and position tabs if an encoder is installed, and sets the velocity
            // profile control's visibility.
            UpdateControl();
        }

        protected override void UnlinkOnlineAxisIndex()
        {
            // All tabs are cleared, so the speed and position fields are reset to null; this lets
            // the next UpdateControl rebuild them.
            optimizeUserControl.ClearOptimizationTabs();
            tabPageSpeedControl = null;
            tabPagePositionControl = null;

            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.ValueChanged -= EncoderInstalledValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged -= ProfilePositionModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= ProfileTorqueModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= ProfileVelocityModeUsedValueChanged;
        }

        protected override void CleanupSP()
        {
            Params.Runtime.Device.State.Mode.Downloading.ValueChanged -= DownloadingValueChanged;
            base.CleanupSP();
        }


        private void ProfileVelocityModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void ProfileTorqueModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void ProfilePositionModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Acts only when downloading ends and the last sync or store operation succeeded. For
        /// example, a change from true to false with success uploads and refreshes. A failed
        /// operation, or a change to true, does nothing.
        /// </summary>
        private void DownloadingValueChanged(object sender, EventArgs e)
        {
            if (Params.Runtime.Device.State.Mode.Downloading.Value == false)
            {
                if( ((IDrivesVarsT)Params).Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value == true )
                {
                    UploadValues();
                    UpdateControl();
                }
            }
        }

        /// <summary>
        /// Finds the hosting tab control through the current-control tab's parent and sends the
        /// upload command of whichever tab is selected. If the parent is not a TabControl, nothing
        /// is sent. The cast expects every page in that control to be an OptimizeTabPage.
        /// </summary>
        private void UploadValues()
        {
            TabControl tab = tabPageCurrentControl.Parent as TabControl;
            if (tab != null)
            {
                OptimizeTabPage selected = (OptimizeTabPage)tab.SelectedTab;
                ServiceProvider.SendCommand(selected.UploadCommand, new Zallevia.EditorSDK.CommandEventArgs(0));
            }
        }

        private void EncoderInstalledValueChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }


        private void OptimizeUserControlSetDefaults(object sender, EventArgs e)
        {
            SetDefaults();
        }

        /// <summary>
        /// Copies the controller defaults into the optimize working values that the tabs edit. Only
        /// the correction speed is clamped: with a default of 50 and a general velocity limit of
        /// 30, Math.Min stores 30. The rest are copied unchanged.
        /// </summary>
        private void SetDefaults()
        {
            Params.Cmmx.Axis.Device.Optimize.CurrentControl.Gain.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.Value;
            Params.Cmmx.Axis.Device.Optimize.CurrentControl.TimeConstant.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant.Value;

            Params.Cmmx.Axis.Device.Optimize.SpeedControl.Gain.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.Value;
            Params.Cmmx.Axis.Device.Optimize.SpeedControl.TimeConstant.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant.Value;
            Params.Cmmx.Axis.Device.Optimize.SpeedControl.Filter.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter.Value;

            Params.Cmmx.Axis.Device.Optimize.PositionControl.Gain.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain.Value;
            Params.Cmmx.Axis.Device.Optimize.PositionControl.CorrectionSpeed.Value = Math.Min(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed.Value, Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value);
            Params.Cmmx.Axis.Device.Optimize.PositionControl.DeadRange.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange.Value;
        }

        /// <summary>
        /// Whichever unit is accepted, both the settings condition and the edit mode are marked as
        /// online-optimized values.
        /// </summary>
        private void OptimizeUserControlAcceptOptimizationUnit(OptimizationUnit unit)
        {
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.OnlineOptimizedValues;
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.OnlineOptimizedValues;
        }

        private void UpdateControl()
        {
            //View Velocity Profile Mode only if Position Mode is Not used but Torque or Velocity Mode are used:
            bool isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;
            // The null checks make repeated calls add each tab only once, however often the
            // encoder, mode or download events fire.
            if (isEncoderInstalled)
            {
                if (tabPageSpeedControl == null)
                {
                    ArrayList list = new ArrayList();
                    list.Add(new OptimizationUnit(Translations.ClosedLoopSpeedControlGain.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain, Params.Cmmx.Axis.Device.Optimize.SpeedControl.Gain, "Gain", Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Minimum, Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Maximum));
                    list.Add(new OptimizationUnit(Translations.ClosedLoopSpeedControlTimeConstant.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant, Params.Cmmx.Axis.Device.Optimize.SpeedControl.TimeConstant, "TimeFine", Params.Cmmx.Axis.Limits.Application.TimeConstantSpeedControl.Minimum, Params.Cmmx.Axis.Limits.Application.TimeConstantSpeedControl.Maximum));
                    list.Add(new OptimizationUnit(Translations.ClosedLoopSpeedControlFilter.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter, Params.Cmmx.Axis.Device.Optimize.SpeedControl.Filter, "TimeFine", Params.Cmmx.Axis.Limits.Application.SpeedFilter.Minimum, Params.Cmmx.Axis.Limits.Application.SpeedFilter.Maximum));

                    tabPageSpeedControl = optimizeUserControl.AddOptimizationTab(Translations.ClosedLoopSpeedControl.ID, (OptimizationUnit[])list.ToArray(typeof(OptimizationUnit)), "UploadOptimizeSpeedControl" + 0, "DownloadOptimizeSpeedControl" + 0);
                }

                if (tabPagePositionControl == null)
                {
                    ArrayList list = new ArrayList();
                    list.Add(new OptimizationUnit(Translations.ClosedLoopPositionControlGain.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain, Params.Cmmx.Axis.Device.Optimize.PositionControl.Gain, "Gain", Params.Cmmx.Axis.Limits.Application.Gain.Minimum, Params.Cmmx.Axis.Limits.Application.Gain.Maximum));
                    // Unlike the other units, the correction speed's maximum is the general
                    // velocity limit, matching the clamp applied in SetDefaults.
                    list.Add(new OptimizationUnit(Translations.ClosedLoopPositionControlCorrectionSpeed.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed, Params.Cmmx.Axis.Device.Optimize.PositionControl.CorrectionSpeed,UnitTypeManager.GetVelocityUnitType(0), Params.Cmmx.Axis.Limits.Application.CorrectionSpeed.Minimum, Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity));
                    list.Add(new OptimizationUnit(Translations.ClosedLoopPositionControlDeadRange.ID, Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange, Params.Cmmx.Axis.Device.Optimize.PositionControl.DeadRange, UnitTypeManager.GetPositionUnitType(0), Params.Cmmx.Axis.Limits.Application.DeadRange.Minimum, Params.Cmmx.Axis.Limits.Application.DeadRange.Maximum));

                    tabPagePositionControl = optimizeUserControl.AddOptimizationTab(Translations.ClosedLoopPositionControl.ID, (OptimizationUnit[])list.ToArray(typeof(OptimizationUnit)), "UploadOptimizePositionControl" + 0, "DownloadOptimizePositionControl" + 0);
                }
            }
            else
            {
                // Each tab is removed only if the control still holds it, and its field is then
                // nulled so that a later encoder install rebuilds it.
                if (optimizeUserControl.ContainsOptimizationTab(tabPagePositionControl))
                {
                    optimizeUserControl.RemoveOptimizationTab(tabPagePositionControl);
                    tabPagePositionControl = null;
                }
                
                if (optimizeUserControl.ContainsOptimizationTab(tabPageSpeedControl))
                {
                    optimizeUserControl.RemoveOptimizationTab(tabPageSpeedControl);
                    tabPageSpeedControl = null;
                }
            }

            #region ProfilePosition,ProfileTorque,ProfileVelocity-Mode

            bool isPositionModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;
            bool isTorqueModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
            bool isVelocityModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;

            // Example: position unused and torque used gives visible; position used gives hidden
            // whatever the torque and velocity flags are; all three unused gives hidden.
            velocityProfileModeUserControl1.Visible = !isPositionModeUsed && (isTorqueModeUsed || isVelocityModeUsed);

            #endregion

            // Docking is reapplied at the end of every update, after the tabs and visibility have
            // changed.
            ResetPanelDocking(panelContent);
        }

        #endregion events and handlers
    }
}
