/*
 * Monitor tab page for FHPP mode data that shows a device state panel next to a tabbed FHPP
 * control. InitSP hands the page's service provider to the tabbed control and turns on the export
 * buttons of its from-PLC and to-PLC mode views. CleanupSP clears that provider before the base
 * cleanup runs, which reverses the order used in InitSP. Tab selection does nothing, the page asks
 * for no cyclic commands, and it always reports itself valid.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPControls;
using Zallevia.TORNETOR.PlugInBase.Drives.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    internal class OutputPageFHPPMonitor : EditorSDK.Forms.UserControl, ITabSelection
    {
        private DeviceStateControl deviceStateControl;
        private FHPPTabbedControl fhppControl;
        
        public OutputPageFHPPMonitor()
        {
            InitializeComponent();
            HelpInfo.HelpFile = "FHPPModeControl";
        }

        protected override void InitSP()
        {
            base.InitSP();
            // The provider is copied after base.InitSP has run, so the control gets the value the
            // base class holds at that point.
            this.fhppControl.ServiceProvider = this.ServiceProvider;
            this.fhppControl.ModeControlFromPLC.ExportButtonVisible = true;
            this.fhppControl.ModeControlToPLC.ExportButtonVisible = true;
        }

        protected override void CleanupSP()
        {
            // The control's provider is cleared before base.CleanupSP, the reverse of the order in
            // InitSP.
            this.fhppControl.ServiceProvider = null;
            base.CleanupSP();
        }

        #region ITabSelection Implementation
        public void OnSelection()
        {
        }

        public void OnDeselection()
        {
        }

        public string[] GetCyclicCommands()
        {
            return null;
        }

        public int[] GetCyclicIntervals()
        {
            return null;
        }

        public bool IsValid()
        {
            return true;
        }
        #endregion

        private void InitializeComponent()
        {
            this.fhppControl = new FHPPTabbedControl();
            this.deviceStateControl = new DeviceStateControl();
            this.SuspendLayout();
            // 
            // fhppControl
            // 
            this.fhppControl.Location = new System.Drawing.Point(392, 6);
            this.fhppControl.Name = "fhppControl";
            this.fhppControl.Size = new System.Drawing.Size(600, 210);
            this.fhppControl.TabIndex = 2;
            // 
            // deviceStateControl
            // 
            this.deviceStateControl.Command = null;
            this.deviceStateControl.HelpInfo.HelpFile = "DeviceStateControl";
            this.deviceStateControl.LinkedVar = null;
            this.deviceStateControl.Location = new System.Drawing.Point(8, 0);
            this.deviceStateControl.Name = "deviceStateControl";
            this.deviceStateControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStateControl.TabIndex = 0;
            // 
            // OutputPageFHPPMonitor
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.deviceStateControl);
            this.Controls.Add(fhppControl);
            this.Name = "OutputPageFHPPMonitor";
            this.Size = new System.Drawing.Size(1000, 218);
            this.ResumeLayout(false);

        }
    }
}
