using Zallevia.EditorSDK.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    partial class DockableOperateControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
                if (undockedVar != null)
                    undockedVar.ValueChanged -= undockedVar_ValueChanged;
                if (imageDock != null)
                    imageDock.Dispose();
                if (imageUndock != null)
                    imageUndock.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDocking = new System.Windows.Forms.Label();
            this.additionalStatesControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.AdditionalStatesControl();
            this.dynamicDataControl = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.DynamicDataControl();
            this.toolTipProvider = new ToolTipProvider(this.components);
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocking.BackColor = System.Drawing.SystemColors.Control;
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.Location = new System.Drawing.Point(405, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            this.labelDocking.Click += new System.EventHandler(this.labelDocking_Click);
            // 
            // additionalStatesControl
            // 
            this.additionalStatesControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.additionalStatesControl.Command = null;
            this.additionalStatesControl.LinkedVar = null;
            this.additionalStatesControl.Location = new System.Drawing.Point(252, 0);
            this.additionalStatesControl.Name = "additionalStatesControl";
            this.additionalStatesControl.Size = new System.Drawing.Size(168, 208);
            this.additionalStatesControl.TabIndex = 1;
            // 
            // dynamicDataControl
            // 
            this.dynamicDataControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dynamicDataControl.Command = null;
            this.dynamicDataControl.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.dynamicDataControl.LinkedVar = null;
            this.dynamicDataControl.Location = new System.Drawing.Point(0, 0);
            this.dynamicDataControl.Name = "dynamicDataControl";
            this.dynamicDataControl.Size = new System.Drawing.Size(248, 208);
            this.dynamicDataControl.TabIndex = 0;
            this.dynamicDataControl.UndockedVar = null;
            // 
            // DockableOperateControl
            // 
            this.Controls.Add(this.labelDocking);
            this.Controls.Add(this.dynamicDataControl);
            this.Controls.Add(this.additionalStatesControl);
            this.Name = "DockableOperateControl";
            this.Size = new System.Drawing.Size(420, 208);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
