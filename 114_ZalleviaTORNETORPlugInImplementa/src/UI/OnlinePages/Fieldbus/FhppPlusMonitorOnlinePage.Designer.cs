namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages.Fieldbus
{
  partial class FhppPlusMonitorOnlinePage
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      this.checkBoxHex = new Zallevia.EditorSDK.Forms.CheckBox();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPageRequest = new System.Windows.Forms.TabPage();
      this.listControlRequest = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusMonitorListControl();
      this.tabPageResponse = new System.Windows.Forms.TabPage();
      this.listControlResponse = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusMonitorListControl();
      this.tabControl.SuspendLayout();
      this.tabPageRequest.SuspendLayout();
      this.tabPageResponse.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkBoxHex
      // 
      this.checkBoxHex.CheckedVarLink = (Zallevia.EditorSDK.Data.Variable)null;
      this.checkBoxHex.Enabled = false;
      this.checkBoxHex.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkBoxHex.Location = new System.Drawing.Point(824, 6);
      this.checkBoxHex.Name = "checkBoxHex";
      this.checkBoxHex.Size = new System.Drawing.Size(84, 16);
      this.checkBoxHex.TabIndex = 2;
      this.checkBoxHex.Text = "Hexadezimal";
      this.checkBoxHex.CheckedChanged += new System.EventHandler(this.CheckBoxHex_CheckedChanged);
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.tabPageRequest);
      this.tabControl.Controls.Add(this.tabPageResponse);
      this.tabControl.Location = new System.Drawing.Point(392, 4);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(520, 212);
      this.tabControl.TabIndex = 1;
      // 
      // tabPageRequest
      // 
      this.tabPageRequest.Controls.Add(this.listControlRequest);
      this.tabPageRequest.Location = new System.Drawing.Point(4, 22);
      this.tabPageRequest.Name = "tabPageRequest";
      this.tabPageRequest.Size = new System.Drawing.Size(512, 186);
      this.tabPageRequest.TabIndex = 0;
      this.tabPageRequest.Text = "Empfangstelegramm";
      // 
      // listControlRequest
      // 
      this.listControlRequest.Command = null;
      this.listControlRequest.DisplayValuesInHex = false;
      this.listControlRequest.LinkedVar = null;
      this.listControlRequest.Location = new System.Drawing.Point(0, 0);
      this.listControlRequest.MessageVar = null;
      this.listControlRequest.Name = "listControlRequest";
      this.listControlRequest.Size = new System.Drawing.Size(512, 186);
      this.listControlRequest.TabIndex = 0;
      // 
      // tabPageResponse
      // 
      this.tabPageResponse.Controls.Add(this.listControlResponse);
      this.tabPageResponse.Location = new System.Drawing.Point(4, 22);
      this.tabPageResponse.Name = "tabPageResponse";
      this.tabPageResponse.Size = new System.Drawing.Size(512, 186);
      this.tabPageResponse.TabIndex = 1;
      this.tabPageResponse.Text = "Antworttelegramm";
      // 
      // listControlResponse
      // 
      this.listControlResponse.Command = null;
      this.listControlResponse.DisplayValuesInHex = false;
      this.listControlResponse.LinkedVar = null;
      this.listControlResponse.Location = new System.Drawing.Point(0, 0);
      this.listControlResponse.MessageVar = null;
      this.listControlResponse.Name = "listControlResponse";
      this.listControlResponse.Size = new System.Drawing.Size(512, 186);
      this.listControlResponse.TabIndex = 1;
      // 
      // FhppPlusMonitorOnlinePage
      // 
      this.AutoScroll = true;
      this.Controls.Add(this.checkBoxHex);
      this.Controls.Add(this.tabControl);
      this.Name = "OutputPageFHPPPlusMonitor";
      this.Size = new System.Drawing.Size(1010, 224);
      this.tabControl.ResumeLayout(false);
      this.tabPageRequest.ResumeLayout(false);
      this.tabPageResponse.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private Zallevia.EditorSDK.Forms.CheckBox checkBoxHex;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPageRequest;
    private System.Windows.Forms.TabPage tabPageResponse;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusMonitorListControl listControlRequest;
    private Zallevia.TORNETOR.PlugInBase.Drives.Forms.FHPPPlusMonitorListControl listControlResponse;
  }
}
