using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan.Forms.View
{
	partial class DialogView
	{
		private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch
			{
			}
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 364);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ViewContainer";
            this.ResumeLayout(false);

        }
	}
}
