/*
 * Shows two axis labels, "1" and "2", and highlights the one matching AxisIndex: enabled and lime
 * when the device is online, yellow when offline, while the other is greyed and disabled.
 * UpdateControl runs when AxisIndex is set, during InitSP, and on every change of the online
 * status; the handler for that change is subscribed in InitSP and removed in CleanupSP.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// <para>This class implements a user control for the 'AxisSelect' category of the PlugIn 'CMMXBase'.</para>
    /// </summary>
    public class AxisSelectControl : CmmxBaseUserControl
    {
        /// <summary>
        /// This control keeps its own backing field, separate from AxisUserControl's, since this
        /// class derives from CmmxBaseUserControl.
        /// </summary>
        private int axisIndex;

        /// <summary><inheritdoc cref="AxisSelectControl" /></summary>
        public AxisSelectControl()
        {
            this.InitializeComponent();
        }


        /// <summary><inheritdoc /></summary>
        [DefaultValue(null)]
        [System.ComponentModel.Category("PlugIn")]
        public int AxisIndex
        {
            get { return axisIndex; }
            set
            {
                axisIndex = value;
                // Repaints on every set; before a service provider exists UpdateLabel does
                // nothing, and InitSP repaints once one does.
                UpdateControl();
            }
        }

        /// <summary><inheritdoc /></summary>
        protected override void InitSP()
        {
            base.InitSP();
            this.Params.Drives.Device.Status.Online.ValueChanged += OnOnlineValueChanged;
            UpdateControl();
        }

        /// <summary><inheritdoc /></summary>
        protected override void CleanupSP()
        {
            // Removes the same handler added in InitSP, so the online variable no longer calls
            // into this control.
            this.Params.Drives.Device.Status.Online.ValueChanged -= OnOnlineValueChanged;
            base.CleanupSP();
        }

        private void OnOnlineValueChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            // Label "1" stands for index 0 and label "2" for index 1; an AxisIndex outside 0 and 1
            // disables both.
            UpdateLabel(0, labelDriveUnit1);
            UpdateLabel(1, labelDriveUnit2);
        }

        private void UpdateLabel(int labelAxisIndex, Label label)
        {
            if (ServiceProvider != null)
            {
                // For example, AxisIndex 1 with the device online leaves label "1" grey and
                // disabled and turns label "2" lime.
                if (labelAxisIndex == AxisIndex)
                {
                    label.Enabled = true;
                    if (this.Params.Drives.Device.Status.Online.Value)
                    {
                        label.BackColor = Color.Lime;
                    }
                    else
                    {
                        label.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    label.BackColor = SystemColors.Control;
                    label.Enabled = false;
                }
            }
        }

        /// <summary><inheritdoc /></summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called with disposing true; the base
            // dispose runs either way.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            this.panelContent = new Zallevia.EditorSDK.Forms.Panel();
            this.labelDriveUnit2 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDriveUnit1 = new Zallevia.EditorSDK.Forms.Label();
            this.verticalLabelAxis = new VerticalLabel();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.labelDriveUnit2);
            this.panelContent.Controls.Add(this.labelDriveUnit1);
            this.panelContent.Controls.Add(this.verticalLabelAxis);
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(31, 368);
            this.panelContent.TabIndex = 3;
            // 
            // labelDriveUnit2
            // 
            this.labelDriveUnit2.AutoSize = true;
            this.labelDriveUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDriveUnit2.Location = new System.Drawing.Point(3, 80);
            this.labelDriveUnit2.Name = "labelDriveUnit2";
            this.labelDriveUnit2.Size = new System.Drawing.Size(25, 25);
            this.labelDriveUnit2.TabIndex = 5;
            this.labelDriveUnit2.Text = "2";
            this.labelDriveUnit2.TextVarLink = null;
            this.labelDriveUnit2.Translate = false;
            // 
            // labelDriveUnit1
            // 
            this.labelDriveUnit1.AutoSize = true;
            this.labelDriveUnit1.BackColor = System.Drawing.Color.Yellow;
            this.labelDriveUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDriveUnit1.Location = new System.Drawing.Point(3, 53);
            this.labelDriveUnit1.Name = "labelDriveUnit1";
            this.labelDriveUnit1.Size = new System.Drawing.Size(25, 25);
            this.labelDriveUnit1.TabIndex = 4;
            this.labelDriveUnit1.Text = "1";
            this.labelDriveUnit1.TextVarLink = null;
            this.labelDriveUnit1.Translate = false;
            // 
            // verticalLabelAxis
            // 
            this.verticalLabelAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.verticalLabelAxis.Location = new System.Drawing.Point(4, 3);
            this.verticalLabelAxis.Name = "verticalLabelAxis";
            this.verticalLabelAxis.Size = new System.Drawing.Size(24, 47);
            this.verticalLabelAxis.TabIndex = 3;
            this.verticalLabelAxis.Text = "Axis";
            this.verticalLabelAxis.TextDrawMode = DrawMode.BottomUp;
            // 
            // AxisSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelContent);
            this.HelpInfo.HelpFile = "AxisSelectControl";
            this.Name = "AxisSelectControl";
            this.Size = new System.Drawing.Size(35, 371);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Label labelDriveUnit1;
        private Zallevia.EditorSDK.Forms.Label labelDriveUnit2;
        private Zallevia.EditorSDK.Forms.Panel panelContent;
        private VerticalLabel verticalLabelAxis;
    }
}
