/*
 * Builds an online test page that places device status, dynamic data and velocity profile controls
 * side by side in one left-docked panel. Tab selection and deselection go to the velocity profile
 * control. Leaving the tab also sends a stop command if the device reports torque or velocity
 * profile mode. The page asks for one cyclic upload of dynamic data. InitSP ties the dynamic data
 * control's docking state to a runtime variable.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// Output page control for online test mode start in profile velocity and profile torque mode.
    /// </summary>
    public class OutputPageVelocityTorqueProfileMode : OnlineAxisOutputPage, ITabSelection
    {
        private System.ComponentModel.IContainer components;
        private DeviceStatusControl deviceStatusUserControl;
        private DynamicDataControl dynamicDataControl;
        private Zallevia.EditorSDK.Forms.Panel panelContent;
        private VelocityProfileModeUserControl velocityProfileModeUserControl1;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputPageVelocityTorqueProfileMode"/> class.
        /// </summary>
        /// <param name="configuration">The output tab page configuration.</param>
        public OutputPageVelocityTorqueProfileMode(AxisOutputTabPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            ResetPanelDocking(panelContent);

            // The help file is named after the runtime type, so a derived page gets its own help
            // entry.
            HelpInfo.HelpFile = GetType().Name;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets called when the tab is selected.
        /// </summary>
        public void OnSelection()
        {
            velocityProfileModeUserControl1.OnSelection();
        }

        /// <summary>
        /// Gets called when the tab is deselected.
        /// </summary>
        public void OnDeselection()
        {
            velocityProfileModeUserControl1.OnDeselection();

            // A stop is sent only while one of the two profile modes is active, so motion started
            // here does not carry on after the tab is left.
            if (Params.Runtime.Device.State.Mode.TorqueProfile.Value ||
                Params.Runtime.Device.State.Mode.VelocityProfile.Value)
                ServiceProvider.SendCommand("StopCommand");
        }

        /// <summary>
        /// Gets the cyclic commands for this  outputpage.
        /// </summary>
        /// <returns>
        /// An array of commands.
        /// </returns>
        public string[] GetCyclicCommands()
        {
            // The array holds one command, which matches the one interval returned by
            // GetCyclicIntervals.
            return new string[1] { CommunicationMethodsManager.GetMethodUploadDynamicData(0) };
        }
        /// <summary>
        /// Gets the communication interval for this output page.
        /// </summary>
        /// <returns>
        /// An array of intervals.
        /// </returns>
        public int[] GetCyclicIntervals()
        {
            return new int[1] { 1000 };
        }

        /// <summary>
        /// Gets if output page contains valid values.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool IsValid()
        {
            return true;
        }
        /// <summary>
        /// Initializes the service provider
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // This runs after base.InitSP, so the undocked state is linked only once the base
            // setup is done.
            dynamicDataControl.UndockedVar = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a finalizer
            // path.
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

        #region Component Designer generated code
        /// <summary>
        /// The children sit at x = 0, 382 and 628 with widths 376, 240 and 248. The last one ends
        /// at 876, inside the 882-wide panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceStatusUserControl = new DeviceStatusControl();
            this.velocityProfileModeUserControl1 = new VelocityProfileModeUserControl();
            this.dynamicDataControl = new DynamicDataControl();
            this.panelContent = new Zallevia.EditorSDK.Forms.Panel();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceStatusUserControl
            // 
            this.deviceStatusUserControl.Command = null;
            this.deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            this.deviceStatusUserControl.LinkedVar = null;
            this.deviceStatusUserControl.Location = new Point(0, 0);
            this.deviceStatusUserControl.Name = "deviceStatusUserControl";
            this.deviceStatusUserControl.Size = new Size(376, 216);
            this.deviceStatusUserControl.TabIndex = 0;
            // 
            // velocityProfileModeUserControl1
            // 
            this.velocityProfileModeUserControl1.Command = null;
            this.velocityProfileModeUserControl1.LinkedVar = null;
            this.velocityProfileModeUserControl1.Location = new Point(628, 0);
            this.velocityProfileModeUserControl1.Name = "velocityProfileModeUserControl1";
            this.velocityProfileModeUserControl1.Size = new Size(248, 216);
            this.velocityProfileModeUserControl1.TabIndex = 4;
            // 
            // dynamicDataControl
            // 
            this.dynamicDataControl.Command = null;
            this.dynamicDataControl.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.dynamicDataControl.LinkedVar = null;
            this.dynamicDataControl.Location = new Point(382, 0);
            this.dynamicDataControl.Name = "dynamicDataControl";
            this.dynamicDataControl.Size = new Size(240, 216);
            this.dynamicDataControl.TabIndex = 3;
            this.dynamicDataControl.UndockedVar = null;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.deviceStatusUserControl);
            this.panelContent.Controls.Add(this.dynamicDataControl);
            this.panelContent.Controls.Add(this.velocityProfileModeUserControl1);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelContent.Location = new Point(30, 0);
            this.panelContent.MinimumSize = new Size(882, 216);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(882, 226);
            this.panelContent.TabIndex = 5;
            // 
            // OutputPageVelocityTorqueProfileMode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.panelContent);
            this.Name = "OutputPageVelocityTorqueProfileMode";
            this.Size = new Size(1378, 226);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
