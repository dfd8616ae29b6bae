namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    partial class AxisSwitchPositionScaleControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AxisSwitchPositionScaleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "AxisSwitchPositionScaleControl";
            this.Size = new System.Drawing.Size(300, 60);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
