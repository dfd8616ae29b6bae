namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
  partial class OperateOnlinePage
  {
    #region Component Designer generated code
    
		/// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.dynamicDataUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DynamicDataUserControl();
      this.additionalStatesControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.AdditionalStatesControl();
      base.SuspendLayout();
      //
      // deviceStateUserControl
      //
      this.deviceStateUserControl.HelpInfo.Bookmark = "";
      this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
      //
      // dynamicDataUserControl
      //
      this.dynamicDataUserControl.Command = null;
      this.dynamicDataUserControl.HelpFile = "StateListUserControl";
      this.dynamicDataUserControl.HelpInfo.Bookmark = "";
      this.dynamicDataUserControl.HelpInfo.HelpFile = "DynamicData";
      this.dynamicDataUserControl.LinkedVar = null;
      this.dynamicDataUserControl.Location = new System.Drawing.Point(385, 0);
      this.dynamicDataUserControl.Name = "dynamicDataUserControl";
      this.dynamicDataUserControl.Size = new System.Drawing.Size(293, 216);
      this.dynamicDataUserControl.TabIndex = 1;
      //
      // additionalStatesControl1
      //
      this.additionalStatesControl1.Command = null;
      this.additionalStatesControl1.HelpInfo.Bookmark = "";
      this.additionalStatesControl1.HelpInfo.HelpFile = "AdditionalStates";
      this.additionalStatesControl1.LinkedVar = null;
      this.additionalStatesControl1.Location = new System.Drawing.Point(684, 0);
      this.additionalStatesControl1.Name = "additionalStatesControl1";
      this.additionalStatesControl1.Size = new System.Drawing.Size(160, 216);
      this.additionalStatesControl1.TabIndex = 2;
      //
      // OperateOnlinePage
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.dynamicDataUserControl);
      this.Controls.Add(this.additionalStatesControl1);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = "OnlinePageDeviceStatus";
      this.Name = "OperateOnlinePage";
      this.Size = new System.Drawing.Size(853, 216);
      base.Controls.SetChildIndex(this.additionalStatesControl1, 0);
      base.Controls.SetChildIndex(this.dynamicDataUserControl, 0);
      base.Controls.SetChildIndex(this.deviceStateUserControl, 0);
      base.ResumeLayout(false);
    }
    #endregion
    #region Field definitions

		/// <summary>
        /// Required designer variable.
        /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DynamicDataUserControl dynamicDataUserControl;
    private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.AdditionalStatesControl additionalStatesControl1;
    #endregion
  }
}
