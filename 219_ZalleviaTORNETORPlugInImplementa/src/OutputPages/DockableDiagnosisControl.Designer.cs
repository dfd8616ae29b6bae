using Zallevia.EditorSDK.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    partial class DockableDiagnosisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelDocking;
        private ToolTipProvider toolTipProvider;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDiagnosis;
        private Zallevia.EditorSDK.Forms.TabControl tabCtrlDiagnosis;
        private Crownwood.DotNetMagic.Controls.TabPage tabPageTrans;
        private Crownwood.DotNetMagic.Controls.TabPage tabPagePers;
        private TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.PersDataDiagControl persDataDiagControl1;
        private TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.TransDataDiagControl transDataDiagControl1;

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
            this.toolTipProvider = new ToolTipProvider(this.components);
            this.groupBoxDiagnosis = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.tabCtrlDiagnosis = new Zallevia.EditorSDK.Forms.TabControl();
            this.tabPageTrans = new Crownwood.DotNetMagic.Controls.TabPage();
            this.transDataDiagControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.TransDataDiagControl();
            this.tabPagePers = new Crownwood.DotNetMagic.Controls.TabPage();
            this.persDataDiagControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls.PersDataDiagControl();
            this.groupBoxDiagnosis.SuspendLayout();
            this.tabCtrlDiagnosis.SuspendLayout();
            this.tabPageTrans.SuspendLayout();
            this.tabPagePers.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDocking
            // 
            this.labelDocking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocking.BackColor = System.Drawing.SystemColors.Control;
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.Location = new System.Drawing.Point(593, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            this.labelDocking.Click += new System.EventHandler(this.labelDocking_Click);
            // 
            // groupBoxDiagnosis
            // 
            this.groupBoxDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.groupBoxDiagnosis.ComponentsEnabled = true;
            this.groupBoxDiagnosis.Controls.Add(this.tabCtrlDiagnosis);
            this.groupBoxDiagnosis.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDiagnosis.Name = "groupBoxDiagnosis";
            this.groupBoxDiagnosis.Size = new System.Drawing.Size(608, 216);
            this.groupBoxDiagnosis.TabIndex = 3;
            this.groupBoxDiagnosis.TabStop = false;
            this.groupBoxDiagnosis.Text = "Diagnosespeicher";
            this.groupBoxDiagnosis.TranslationKey = null;
            // 
            // tabCtrlDiagnosis
            // 
            this.tabCtrlDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tabCtrlDiagnosis.Command = null;
            this.tabCtrlDiagnosis.ContinueCommand = null;
            this.tabCtrlDiagnosis.Location = new System.Drawing.Point(6, 19);
            this.tabCtrlDiagnosis.Name = "tabCtrlDiagnosis";
            this.tabCtrlDiagnosis.OfficeDockSides = false;
            this.tabCtrlDiagnosis.OfficeHeaderBorder = true;
            this.tabCtrlDiagnosis.OfficePixelBorder = false;
            this.tabCtrlDiagnosis.OfficeStyle = Crownwood.DotNetMagic.Controls.OfficeStyle.IDE2005;
            this.tabCtrlDiagnosis.PositionTop = true;
            this.tabCtrlDiagnosis.SelectedIndex = 0;
            this.tabCtrlDiagnosis.Size = new System.Drawing.Size(596, 191);
            this.tabCtrlDiagnosis.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.tabCtrlDiagnosis.TabIndex = 0;
            this.tabCtrlDiagnosis.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabPageTrans,
            this.tabPagePers});
            this.tabCtrlDiagnosis.TextTips = true;
            this.tabCtrlDiagnosis.Translate = false;
            // 
            // tabPageTrans
            // 
            this.tabPageTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tabPageTrans.Controls.Add(this.transDataDiagControl1);
            this.tabPageTrans.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPageTrans.Location = new System.Drawing.Point(6, 30);
            this.tabPageTrans.Name = "tabPageTrans";
            this.tabPageTrans.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPageTrans.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPageTrans.Size = new System.Drawing.Size(585, 156);
            this.tabPageTrans.TabIndex = 3;
            this.tabPageTrans.Title = "Transient";
            this.tabPageTrans.ToolTip = "Page";
            this.tabPageTrans.Visible = false;
            // 
            // transDataDiagControl1
            // 
            this.transDataDiagControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.transDataDiagControl1.Command = null;
            this.transDataDiagControl1.LinkedVar = null;
            this.transDataDiagControl1.Location = new System.Drawing.Point(0, 0);
            this.transDataDiagControl1.Name = "transDataDiagControl1";
            this.transDataDiagControl1.Size = new System.Drawing.Size(585, 154);
            this.transDataDiagControl1.TabIndex = 0;
            // 
            // tabPagePers
            // 
            this.tabPagePers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tabPagePers.Controls.Add(this.persDataDiagControl1);
            this.tabPagePers.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.InactiveTextColor = System.Drawing.Color.Empty;
            this.tabPagePers.Location = new System.Drawing.Point(6, 30);
            this.tabPagePers.Name = "tabPagePers";
            this.tabPagePers.SelectBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.Selected = false;
            this.tabPagePers.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabPagePers.SelectTextColor = System.Drawing.Color.Empty;
            this.tabPagePers.Size = new System.Drawing.Size(585, 156);
            this.tabPagePers.TabIndex = 4;
            this.tabPagePers.Title = "Persistent";
            this.tabPagePers.ToolTip = "Page";
            this.tabPagePers.Visible = false;
            // 
            // persDataDiagControl1
            // 
            this.persDataDiagControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.persDataDiagControl1.Command = null;
            this.persDataDiagControl1.LinkedVar = null;
            this.persDataDiagControl1.Location = new System.Drawing.Point(0, 0);
            this.persDataDiagControl1.Name = "persDataDiagControl1";
            this.persDataDiagControl1.Size = new System.Drawing.Size(585, 154);
            this.persDataDiagControl1.TabIndex = 0;
            // 
            // DockableDiagnosisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxDiagnosis);
            this.Controls.Add(this.labelDocking);
            this.Name = "DockableDiagnosisControl";
            this.Size = new System.Drawing.Size(608, 216);
            this.groupBoxDiagnosis.ResumeLayout(false);
            this.tabCtrlDiagnosis.ResumeLayout(false);
            this.tabPageTrans.ResumeLayout(false);
            this.tabPagePers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
