/*
 * Hosts a firmware file selection control inside a group box beside a logo image, as a docking
 * panel that users cannot dock, close, minimize or maximize. The constructor builds the controls,
 * then subscribes to the selection control's drag events and re-raises each one, with the original
 * sender and arguments, to this panel's own subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Zallevia.Scan.Forms.Firmware.Panels
{
    public class DeviceFirmwareDownloadPanel : BasePanel
    {
        protected PictureBox picZalleviaLogo;
        protected FirmwareFileSelection firmwareFileSelection;
        protected Zallevia.EditorSDK.Forms.GroupBox FirmwareFileGroup;

        public event EventHandler<DragEventArgs> OnFileDragEnter;
        public event EventHandler<DragEventArgs> OnFileDragDrop;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Protected, so only derived panels can be created.
        /// </summary>
        protected DeviceFirmwareDownloadPanel()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because firmwareFileSelection is only created
            // there.
            firmwareFileSelection.OnFileDragDrop += new EventHandler<DragEventArgs>(firmwareFileSelection_OnFileDragDrop);
            firmwareFileSelection.OnFileDragEnter += new EventHandler<DragEventArgs>(firmwareFileSelection_OnFileDragEnter);
        }

        private void firmwareFileSelection_OnFileDragDrop(object sender, DragEventArgs e)
        {
            // With no subscribers the drag event is simply dropped.
            if (OnFileDragDrop != null)
            {
                OnFileDragDrop(sender, e);
            }
        }

        private void firmwareFileSelection_OnFileDragEnter(object sender, DragEventArgs e)
        {
            if (OnFileDragEnter != null)
            {
                OnFileDragEnter(sender, e);
            }
        }

        #region Methods

        public void BeforeClosing()
        {
            firmwareFileSelection.BeforeClosing();
        }
        #endregion

        #region WinForms Designer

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
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceFirmwareDownloadPanel));
            this.picZalleviaLogo = new System.Windows.Forms.PictureBox();
            this.FirmwareFileGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.firmwareFileSelection = new Zallevia.Scan.Forms.Firmware.FirmwareFileSelection();
            ((System.ComponentModel.ISupportInitialize)(this.picZalleviaLogo)).BeginInit();
            this.FirmwareFileGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // picZalleviaLogo
            // 
            this.picZalleviaLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picZalleviaLogo.Image = ((System.Drawing.Image)(resources.GetObject("picZalleviaLogo.Image")));
            this.picZalleviaLogo.Location = new System.Drawing.Point(616, 12);
            this.picZalleviaLogo.Name = "picZalleviaLogo";
            this.picZalleviaLogo.Size = new System.Drawing.Size(59, 10);
            this.picZalleviaLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picZalleviaLogo.TabIndex = 53;
            this.picZalleviaLogo.TabStop = false;
            // 
            // FirmwareFileGroup
            // 
            this.FirmwareFileGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmwareFileGroup.ComponentsEnabled = true;
            this.FirmwareFileGroup.Controls.Add(this.firmwareFileSelection);
            this.FirmwareFileGroup.Location = new System.Drawing.Point(12, 28);
            this.FirmwareFileGroup.Name = "FirmwareFileGroup";
            this.FirmwareFileGroup.Size = new System.Drawing.Size(663, 389);
            this.FirmwareFileGroup.TabIndex = 54;
            this.FirmwareFileGroup.TabStop = false;
            this.FirmwareFileGroup.Translate = false;
            this.FirmwareFileGroup.TranslationKey = "";
            // 
            // firmwareFileSelection
            // 
            this.firmwareFileSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareFileSelection.Location = new System.Drawing.Point(6, 19);
            this.firmwareFileSelection.Name = "firmwareFileSelection";
            this.firmwareFileSelection.Size = new System.Drawing.Size(651, 364);
            this.firmwareFileSelection.TabIndex = 0;
            // 
            // DeviceFirmwareDownloadPanel
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 429);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.ControlBox = false;
            this.Controls.Add(this.FirmwareFileGroup);
            this.Controls.Add(this.picZalleviaLogo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceFirmwareDownloadPanel";
            ((System.ComponentModel.ISupportInitialize)(this.picZalleviaLogo)).EndInit();
            this.FirmwareFileGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
