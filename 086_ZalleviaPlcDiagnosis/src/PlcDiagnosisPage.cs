/*
 * Hosts the WPF diagnosis layout in a Windows Forms user control so the host can show it as an
 * editor page. The constructor runs the designer setup first, since the element host must exist
 * before its Child is set, then creates the WPF layout, gives it the view model as data context
 * and places it in the host. The other members give the host a fixed identifier, the localized
 * page name, no icon and online mode support.
 */
using _3S.CoDeSys.DeviceEditor;
using Zallevia.PlcDiagnosis.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Codesys interface implementation
    /// </summary>
    public class PlcDiagnosisPage : UserControl, IEditorPage, IEditorPageAppearance2, IEditorPageAppearance
    {
        public PlcDiagnosisPage(PlcDiagnosisLayoutWpfVM vm)
        {
            InitializeComponent();

            PlcDiagnosisLayoutWpf wpfControl = new PlcDiagnosisLayoutWpf();
            // The layout's export button casts its DataContext to PlcDiagnosisLayoutWpfVM, so this
            // view model must be set here.
            wpfControl.DataContext = vm;
            elementHost1.Child = wpfControl;
        }

        /// <summary>
        /// gets the identifier for the editor page
        /// </summary>
        public string PageIdentifier
        {
            get
            {
                // Fixed string, the same for every instance of the page.
                return "PlcDiagnosisPage";
            }
        }

        public Control Control
        {
            get { return this; }
        }

        public System.Drawing.Icon Icon
        {
            get
            {
                return null;
            }
        }

        public string PageName
        {
            get { return PluginStrings.PlcDiagnosisPageName; }
        }

        public bool HasOnlineMode
        {
            get { return true; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The element host is anchored to all four edges, so the WPF content resizes with the
        /// page.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(465, 369);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // PlcDiagnosisPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.DoubleBuffered = true;
            this.Name = "PlcDiagnosisPage";
            this.Size = new System.Drawing.Size(465, 369);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
