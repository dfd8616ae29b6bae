using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    partial class ControllerSummaryPanel
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.roValuePanelControllerType = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.panelPictureController = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.panelPictureController.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxController
            // 
            this.pictureBoxController.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxController.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxController.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(158, 108);
            this.pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxController.TabIndex = 0;
            this.pictureBoxController.TabStop = false;
            // 
            // groupLineController
            // 
            this.groupLineController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineController.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineController.Command = null;
            this.groupLineController.LinkedVar = null;
            this.groupLineController.Location = new System.Drawing.Point(10, 0);
            this.groupLineController.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupLineController.Name = "groupLineController";
            this.groupLineController.Size = new System.Drawing.Size(590, 23);
            this.groupLineController.TabIndex = 2;
            this.groupLineController.Title = "Controller";
            // 
            // roValuePanelControllerType
            // 
            this.roValuePanelControllerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roValuePanelControllerType.Command = null;
            this.roValuePanelControllerType.EnumBinding = true;
            this.roValuePanelControllerType.IgnoreTranslationError = true;
            this.roValuePanelControllerType.LabelText = "Controller-Typ:";
            this.roValuePanelControllerType.LabelWidth = 144F;
            this.roValuePanelControllerType.LinkedVar = null;
            this.roValuePanelControllerType.Location = new System.Drawing.Point(10, 29);
            this.roValuePanelControllerType.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.roValuePanelControllerType.Name = "roValuePanelControllerType";
            this.roValuePanelControllerType.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roValuePanelControllerType.Size = new System.Drawing.Size(408, 24);
            this.roValuePanelControllerType.TabIndex = 7;
            this.roValuePanelControllerType.UnitText = "";
            this.roValuePanelControllerType.UnitWidth = 40F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelControllerType.ValueDisplayFormat = variantFormat1;
            this.roValuePanelControllerType.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelControllerType.ValueText = "CMMO-ST-C5-1-EA-PNP";
            this.roValuePanelControllerType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelControllerType.ValueTranslate = true;
            // 
            // panelPictureController
            // 
            this.panelPictureController.BackColor = System.Drawing.Color.White;
            this.panelPictureController.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPictureController.Controls.Add(this.pictureBoxController);
            this.panelPictureController.Location = new System.Drawing.Point(430, 29);
            this.panelPictureController.Name = "panelPictureController";
            this.panelPictureController.Padding = new System.Windows.Forms.Padding(5);
            this.panelPictureController.Size = new System.Drawing.Size(170, 120);
            this.panelPictureController.TabIndex = 8;
            // 
            // ControllerSummaryPanel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelPictureController);
            this.Controls.Add(this.roValuePanelControllerType);
            this.Controls.Add(this.groupLineController);
            this.Name = "ControllerSummaryPanel";
            this.Size = new System.Drawing.Size(610, 159);
            this.SupportsPartNumber = false;
            this.Controls.SetChildIndex(this.groupLineController, 0);
            this.Controls.SetChildIndex(this.roValuePanelControllerType, 0);
            this.Controls.SetChildIndex(this.panelPictureController, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.panelPictureController.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Control's variables

        private System.Windows.Forms.PictureBox pictureBoxController;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineController;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelControllerType;
        private System.Windows.Forms.Panel panelPictureController;

        #endregion
    }
}
