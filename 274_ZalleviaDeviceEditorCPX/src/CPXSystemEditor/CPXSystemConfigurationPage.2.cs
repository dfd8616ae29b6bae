/*
 * Wraps a WPF system page in a WinForms editor page through an ElementHost. Each page registers
 * itself in a static map keyed by its device object's GUID, so other code can find the page for a
 * device and start a scan through ScanSystem. Every paint reloads the WPF page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using _3S.CoDeSys.DeviceEditor;
using Zallevia.DeviceEditorCPX.Resources;
using _3S.CoDeSys.Core.Objects;
using Zallevia.CPX.CodesysInterop.Serialization;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    public class CPXSystemConfigurationPage : UserControl, IEditorPage, IEditorPageAppearance
    {
        private readonly CPXSystemPageWPF _cpxSystemPageWPF;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// Holds one page per device GUID; building a new page for the same device replaces the
        /// older entry.
        /// </summary>
        public static Dictionary<Guid, CPXSystemConfigurationPage> Instances = new Dictionary<Guid, CPXSystemConfigurationPage>();

        public CPXSystemConfigurationPage(CPXMasterEnvironment environment)
        {
            InitializeComponent();

            _cpxSystemPageWPF = new CPXSystemPageWPF(environment);
            elementHost1.Child = _cpxSystemPageWPF;

            // Removing first lets a second page for the same device take over the key instead of
            // Add throwing on a duplicate.
            CPXSystemConfigurationPage.Instances.Remove(environment.DeviceObject.MetaObject.ObjectGuid);
            CPXSystemConfigurationPage.Instances.Add(environment.DeviceObject.MetaObject.ObjectGuid, this);
        }

        public void ScanSystem(bool applyScanInstantly)
        {
            // Set the ScanContext radio button, so scanning is triggered.
            if (_cpxSystemPageWPF != null)
            {
                // Selects the scan view first, then runs the scan, passing on whether its result
                // is applied at once.
                _cpxSystemPageWPF.brSystemScan.IsChecked = true;
                _cpxSystemPageWPF.scanDialogWPF.ScanCPXSystem(applyScanInstantly);
            }
        }

        #region IEditorPage implementation

        public Control Control => this;
        public Icon Icon => null;
        public string PageName => PluginStrings.CPXModuleConfigurationPage;
        public string PageIdentifier => "CPXSystemConfigPage";

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            this.SuspendLayout();
            // Reload runs on every paint, with WinForms layout suspended around it.
            _cpxSystemPageWPF.Reload();
            this.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPXSystemConfigurationPage));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.BackColor = System.Drawing.Color.Transparent;
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // CPXSystemConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.elementHost1);
            this.DoubleBuffered = true;
            this.Name = "CPXSystemConfigurationPage";
            this.ResumeLayout(false);

        }
    }
}
