namespace Zallevia.Scan.Forms.Firmware
{
  partial class SingleDeviceFirmwareDownloader
  {
    private System.ComponentModel.IContainer components = null;
    private Zallevia.Scan.Forms.Firmware.DockPanelBase dockPanelBase;

    private void InitializeComponent()
    {
      this.dockPanelBase = new Zallevia.Scan.Forms.Firmware.DockPanelBase();
      this.SuspendLayout();

	    deviceInfoPanel.Location = new System.Drawing.Point(200, 200);
	    firmwareFileInfoPanel.Location = new System.Drawing.Point(25, 25);
	    logPanel.Location = new System.Drawing.Point(50, 50);
      
      // 
      // dockPanelBase
      // 
      this.dockPanelBase.ActiveAutoHideContent = null;
      this.dockPanelBase.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dockPanelBase.DockBackColor = System.Drawing.SystemColors.Control;
      this.dockPanelBase.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
      this.dockPanelBase.Location = new System.Drawing.Point(5, 5);
      this.dockPanelBase.Name = "dockPanelBase";      
      this.dockPanelBase.ServiceProvider = null;
      this.dockPanelBase.Size = new System.Drawing.Size(934, 676);
      this.dockPanelBase.Skin = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin()
		{
			AutoHideStripSkin = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin()
			{
				DockStripGradient = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient()
				{
					EndColor = System.Drawing.SystemColors.ControlLight,
					StartColor = System.Drawing.SystemColors.ControlLight
				},
				TabGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
				{
					EndColor = System.Drawing.SystemColors.Control,
					StartColor = System.Drawing.SystemColors.Control,
					TextColor = System.Drawing.SystemColors.ControlDarkDark
				},
				TextFont = new System.Drawing.Font("Segoe UI", 9f)
			},
			DockPaneStripSkin = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin()
			{
				DocumentGradient = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient()
				{
					ActiveTabGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
					{
						EndColor = System.Drawing.SystemColors.ControlLightLight,
						StartColor = System.Drawing.SystemColors.ControlLightLight,
						TextColor = System.Drawing.SystemColors.ControlText
					},
					DockStripGradient = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient()
					{
						EndColor = System.Drawing.SystemColors.Control,
						StartColor = System.Drawing.SystemColors.Control
					},
					InactiveTabGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
					{
						EndColor = System.Drawing.SystemColors.ControlLight,
						StartColor = System.Drawing.SystemColors.ControlLight,
						TextColor = System.Drawing.SystemColors.ControlText
					}
				},
				TextFont = new System.Drawing.Font("Segoe UI", 9f),
				ToolWindowGradient = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient()
				{
					ActiveCaptionGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
					{
						EndColor = System.Drawing.SystemColors.ActiveCaption,
						LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical,
						StartColor = System.Drawing.SystemColors.GradientActiveCaption,
						TextColor = System.Drawing.SystemColors.ActiveCaptionText
					},
					ActiveTabGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
					{
						EndColor = System.Drawing.SystemColors.Control,
						StartColor = System.Drawing.SystemColors.Control,
						TextColor = System.Drawing.SystemColors.ControlText
					},
					DockStripGradient = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient()
					{
						EndColor = System.Drawing.SystemColors.ControlLight,
						StartColor = System.Drawing.SystemColors.ControlLight
					},
					InactiveCaptionGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
					{
						EndColor = System.Drawing.SystemColors.InactiveCaption,
						LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical,
						StartColor = System.Drawing.SystemColors.GradientInactiveCaption,
						TextColor = System.Drawing.SystemColors.InactiveCaptionText
					},
					InactiveTabGradient = new WeifenLuo.WinFormsUI.Docking.TabGradient()
					{
						EndColor = System.Drawing.Color.Transparent,
						StartColor = System.Drawing.Color.Transparent,
						TextColor = System.Drawing.SystemColors.ControlDarkDark
					}
				}
			}
		};
      this.dockPanelBase.TabIndex = 0;
      // 
      // SingleDeviceFirmwareDownloader
      // 
      this.AllowDrop = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(944, 686);
      this.Controls.Add(this.dockPanelBase);
      this.MinimumSize = new System.Drawing.Size(960, 720);
      this.Name = "SingleDeviceFirmwareDownloader";
      this.Text = "Firmware downloader";
      this.ResumeLayout(false);
    }
 
  }
}
