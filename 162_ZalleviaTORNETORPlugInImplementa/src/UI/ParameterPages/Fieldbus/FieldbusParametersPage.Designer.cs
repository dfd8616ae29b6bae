namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus
{
    partial class FieldbusParametersPage
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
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
            this.Size = new System.Drawing.Size(1500, 807);
            this.Controls.SetChildIndex(this.roValuePanelControlInterface, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelControlInterface;
    }
}
