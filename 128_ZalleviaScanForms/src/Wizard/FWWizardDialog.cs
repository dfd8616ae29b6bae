using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Wizard
{
    public class FWWizardDialog : Zallevia.Scan.Forms.View.DialogView
    {
            public FWWizardDialog() : this(null)
            {
            }

            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            public FWWizardDialog(Zallevia.Scan.Interfaces.IModel model)
                : base(model)
            {
                InitializeComponent();
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWWizardDialog));
                this.SuspendLayout();
                // 
                // FWWizardDialog
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(584, 364);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "FWWizardDialog";
                this.ShowIcon = true;
                this.Text = "FWWizardDialog";
                this.ResumeLayout(false);

            }

            #endregion

        }
}
