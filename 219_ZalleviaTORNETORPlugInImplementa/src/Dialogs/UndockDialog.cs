/*
 * Tool window that never actually closes: each close request is cancelled and flips a bound
 * boolean variable instead, and the caller reacts to that change.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    public class UndockDialog : BaseDialog
    {
        public Zallevia.EditorSDK.Data.BoolVar UndockedVar
        {
            get { return undockedVar; }
            set { undockedVar = value; }
        }
        private BoolVar undockedVar;
        
        public UndockDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();          
            // 
            // UndockDialog
            // 
            this.ClientSize = new System.Drawing.Size(200, 200);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UndockDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UndockDialog";
            this.Load += new System.EventHandler(this.UndockDialog_Load);
            this.ResumeLayout(false);
        
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            e.Cancel = true;
            // UndockedVar must be assigned before the first close request, because it is
            // dereferenced here without a check.
            UndockedVar.Value = !UndockedVar.Value;
        }
       
        private void UndockDialog_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
        }
    }
}
