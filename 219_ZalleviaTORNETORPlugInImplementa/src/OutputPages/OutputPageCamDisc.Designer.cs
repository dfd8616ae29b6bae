using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    /// <summary>
    /// Fixed Camming output page.
    /// </summary> 
    public partial class OutputPageCamDisc : CmmpAsOutputPage, ITabSelection
    {
        #region Components
        private DeviceStateControl deviceStateControl;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.CamDiscControl CamDiscControl;
        private System.ComponentModel.IContainer components = null;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.TestModeControl testModeControl;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputPageCamDisc"/> class.
        /// </summary>
        public OutputPageCamDisc()
        {
            InitializeComponent();
        }

        #region ITabSelection Member

        public void OnSelection()
        {
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged += new EventHandler(ProfilePositionModeUsed_ValueChanged);

            UpdateControls();
        }

        public void OnDeselection()
        {
            deviceStateControl.OnDeselection();
            testModeControl.OnDeselection();

            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.ValueChanged -= new EventHandler(ProfilePositionModeUsed_ValueChanged);
        }

        public string[] GetCyclicCommands()
        {
            long firmwareVersionMain = Params.Runtime.Device.Data.FirmwareVersion.Value;
            long firmwareVersionSub = Params.Runtime.Device.Data.FirmwareVersionRazor.Value;

            if (Params.Drives.Device.Status.Online.Value &&
                CmmpAsLogic.IsCamPossibleWithActualFirmware(firmwareVersionMain, firmwareVersionSub))
                return new string[] { "CamReadStatus" };
            else
                return null;
        }

        public int[] GetCyclicIntervals()
        {
            long firmwareVersionMain = Params.Runtime.Device.Data.FirmwareVersion.Value;
            long firmwareVersionSub = Params.Runtime.Device.Data.FirmwareVersionRazor.Value;

            if (Params.Drives.Device.Status.Online.Value &&
                CmmpAsLogic.IsCamPossibleWithActualFirmware(firmwareVersionMain, firmwareVersionSub))
                return new int[] { 500, 1000, 5000 };
            else
                return null;
        }

        public bool IsValid()
        {
            return true;
        }

        #endregion

        #region  user control

        protected override void InitSP()
        {
            base.InitSP();

            testModeControl.UndockedVar = Params.Runtime.Plugin.Docking.TestModeControlUndocked;
            CamDiscControl.UndockedVar = Params.Runtime.Plugin.Docking.CamDiscUndocked;

            HelpInfo.HelpFile = GetType().Name;
            CamDiscControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        void ProfilePositionModeUsed_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            bool ProfilePositionMode = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;

            testModeControl.Visible = ProfilePositionMode;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceStateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl();
            this.CamDiscControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.CamDiscControl();
            this.testModeControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.TestModeControl();
            this.SuspendLayout();
            //
            // deviceState
            //
            this.deviceStateControl.Command = null;
            this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
            this.deviceStateControl.LinkedVar = null;
            this.deviceStateControl.Location = new System.Drawing.Point(8, 0);
            this.deviceStateControl.Name = "deviceStateControl";
            this.deviceStateControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStateControl.TabIndex = 1;
            // 
            // CamDiscControl
            //
            this.CamDiscControl.Command = null;
            this.CamDiscControl.LinkedVar = null;
            this.CamDiscControl.Location = new System.Drawing.Point(392, 0);
            this.CamDiscControl.Name = "CamDiscControl";
            this.CamDiscControl.Size = new System.Drawing.Size(328, 216);
            this.CamDiscControl.TabIndex = 2;
            // 
            // testModeControl
            // 
            this.testModeControl.Command = null;
            this.testModeControl.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.testModeControl.LinkedVar = null;
            this.testModeControl.Location = new System.Drawing.Point(726, 0);
            this.testModeControl.Name = "testModeControl";
            this.testModeControl.Size = new System.Drawing.Size(200, 216);
            this.testModeControl.TabIndex = 3;
            this.testModeControl.UndockedVar = null;
            // 
            // OutputPageCamDisc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.testModeControl);
            this.Controls.Add(this.CamDiscControl);
            this.Controls.Add(this.deviceStateControl);
            this.Name = "OutputPageCamDisc";
            this.Size = new System.Drawing.Size(1010, 220);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
