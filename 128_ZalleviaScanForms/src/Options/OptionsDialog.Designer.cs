using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Options
{
    partial class OptionsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.optionPanel = new System.Windows.Forms.Panel();
            this.buttons = new System.Windows.Forms.Panel();
            this.cancel = new Zallevia.EditorSDK.Forms.Button();
            this.ok = new Zallevia.EditorSDK.Forms.Button();
            this.categories = new Zallevia.Scan.Forms.Options.CategoryListView();
            this.buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionPanel
            // 
            this.optionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionPanel.Location = new System.Drawing.Point(0, 60);
            this.optionPanel.Name = "optionPanel";
            this.optionPanel.Padding = new System.Windows.Forms.Padding(5);
            this.optionPanel.Size = new System.Drawing.Size(590, 311);
            this.optionPanel.TabIndex = 1;
            // 
            // buttons
            // 
            this.buttons.Controls.Add(this.cancel);
            this.buttons.Controls.Add(this.ok);
            this.buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttons.Location = new System.Drawing.Point(0, 371);
            this.buttons.Name = "buttons";
            this.buttons.Size = new System.Drawing.Size(590, 33);
            this.buttons.TabIndex = 2;
            // 
            // cancel
            // 
            this.cancel.Anchor = AnchorStyles.Right;
            this.cancel.Command = null;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(503, 3);
            this.cancel.MouseDownCommand = null;
            this.cancel.MouseUpCommand = null;
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 1;
            this.cancel.Text = "Cancel";
            this.cancel.TranslationKey = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // ok
            // 
            this.ok.Anchor = AnchorStyles.Right;
            this.ok.Command = null;
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(422, 3);
            this.ok.MouseDownCommand = null;
            this.ok.MouseUpCommand = null;
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 0;
            this.ok.Text = "OK";
            this.ok.TranslationKey = "OK";
            this.ok.UseVisualStyleBackColor = true;
            // 
            // categories
            //
            this.categories.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.categories.Dock = System.Windows.Forms.DockStyle.Top;
            this.categories.HideSelection = false;
            this.categories.Location = new System.Drawing.Point(0, 0);
            this.categories.MultiSelect = false;
            this.categories.Name = "categories";
            this.categories.ServiceProvider = null;
            this.categories.ShowGroups = false;
            this.categories.Size = new System.Drawing.Size(590, 60);
            this.categories.TabIndex = 0;
            this.categories.UseCompatibleStateImageBehavior = false;
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(590, 404);
            this.Controls.Add(this.optionPanel);
            this.Controls.Add(this.buttons);
            this.Controls.Add(this.categories);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 420);
            this.Name = "OptionsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion
    }
}
