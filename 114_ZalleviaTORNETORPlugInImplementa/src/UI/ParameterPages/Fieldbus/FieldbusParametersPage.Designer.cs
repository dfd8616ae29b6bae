using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using UserControl=Zallevia.EditorSDK.Forms.UserControl;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    partial class FieldbusParametersPage
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.roValuePanelControlInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.SuspendLayout();
            // 
            // roValuePanelControlInterface
            // 
            this.roValuePanelControlInterface.Command = null;
            this.roValuePanelControlInterface.EnumBinding = true;
            this.roValuePanelControlInterface.LabelText = "Steuerschnittstelle:";
            this.roValuePanelControlInterface.LabelWidth = 144F;
            this.roValuePanelControlInterface.LinkedVar = null;
            this.roValuePanelControlInterface.Location = new System.Drawing.Point(10, 63);
            this.roValuePanelControlInterface.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
            this.roValuePanelControlInterface.Name = "roValuePanelControlInterface";
            this.roValuePanelControlInterface.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.roValuePanelControlInterface.Size = new System.Drawing.Size(300, 24);
            this.roValuePanelControlInterface.TabIndex = 0;
            this.roValuePanelControlInterface.UnitText = "";
            this.roValuePanelControlInterface.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelControlInterface.ValueDisplayFormat = variantFormat1;
            this.roValuePanelControlInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelControlInterface.ValueText = "";
            this.roValuePanelControlInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelControlInterface.ValueTranslate = true;
            // 
            // FieldbusParametersPage
            // 
            this.Controls.Add(this.roValuePanelControlInterface);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FieldbusParametersPage";
            this.Size = new System.Drawing.Size(1500, 557);
            this.Controls.SetChildIndex(this.roValuePanelControlInterface, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Members
        private System.ComponentModel.IContainer components = null;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelControlInterface;
        #endregion
    }
}
