/*
 * Diagnosis tab page that puts a device state panel beside a dockable diagnosis panel and passes
 * tab selection and deselection straight to the dockable panel. It asks for no cyclic commands and
 * always reports itself valid.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    internal class OutputPageDiagnosis : CmmpAsOutputPage, ITabSelection
    {
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl deviceStateControl;
        private System.ComponentModel.IContainer components;
        private DockableDiagnosisControl dockableDiagnosisControl1;
        
        public OutputPageDiagnosis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the base InitSP first, then points the dockable panel's UndockedVar at the runtime
        /// docking setting for the diagnosis control; the designer leaves it null until this point.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            dockableDiagnosisControl1.UndockedVar =
                Params.Runtime.Plugin.Docking.DiagnosisControlUndocked;
        }
        
        public void OnSelection()
        {
            this.dockableDiagnosisControl1.OnSelection();
        }

        public void OnDeselection()
        {
            this.dockableDiagnosisControl1.OnDeselection();
        }

        /// <summary>
        /// This method and GetCyclicIntervals both return null, so this page has no cyclic
        /// commands.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            return null;
        }

        public int[] GetCyclicIntervals()
        {
            return null;
        }

        public virtual void AfterInit()
        {
        }

        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from a finalizer,
        /// and the base class then releases the rest.
        /// </summary>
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
        /// The state panel sits at x 8 and is 376 wide; the diagnosis panel sits at x 390 and is
        /// 608 wide, so 390 + 608 = 998 fits the 1000-pixel page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceStateControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DeviceStateControl();
            this.dockableDiagnosisControl1 = new DockableDiagnosisControl();
            this.SuspendLayout();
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
            // dockableDiagnosisControl1
            // 
            this.dockableDiagnosisControl1.Command = null;
            this.dockableDiagnosisControl1.LinkedVar = null;
            this.dockableDiagnosisControl1.Location = new System.Drawing.Point(390, 0);
            this.dockableDiagnosisControl1.Name = "dockableDiagnosisControl1";
            this.dockableDiagnosisControl1.Size = new System.Drawing.Size(608, 216);
            this.dockableDiagnosisControl1.TabIndex = 1;
            this.dockableDiagnosisControl1.UndockedVar = null;
            // 
            // OutputPageDiagnosis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.dockableDiagnosisControl1);
            this.Controls.Add(this.deviceStateControl);
            this.HelpInfo.HelpFile = "DiagnosisMemory";
            this.Name = "OutputPageDiagnosis";
            this.Size = new System.Drawing.Size(1000, 216);
            this.ResumeLayout(false);

        }
    }
}
