// The designer part of DeviceDataGrid (InitializeComponent): favourite, connection and diagnosis image columns (image
// indices 15-16, 0-8, 9-14 of SmallImageList) and the text columns of a ScanInformationVar (the address sorted by its
// number through DataCellComparer).
namespace Zallevia.Scan.Forms
{
    internal partial class DeviceDataGrid
    {
        private void InitializeComponent()
        {
            this.imageColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.ImageColumnStyle();
            this.imageColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.ImageColumnStyle();
            this.imageColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.ImageColumnStyle();
            this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle3 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle4 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyle5 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageColumnStyle3 (favourite)
            // 
            this.imageColumnStyle3.Caption = "";
            this.imageColumnStyle3.Editable = false;
            this.imageColumnStyle3.MappingName = ScanInformationVar.FavoriteConst;
            this.imageColumnStyle3.Width = 22;
            // 
            // imageColumnStyle2 (connectable state)
            // 
            this.imageColumnStyle2.Caption = "";
            this.imageColumnStyle2.Editable = false;
            this.imageColumnStyle2.MappingName = ScanInformationVar.DeviceStateConst;
            this.imageColumnStyle2.Width = 22;
            // 
            // imageColumnStyle1 (diagnose state)
            // 
            this.imageColumnStyle1.Caption = "";
            this.imageColumnStyle1.Editable = false;
            this.imageColumnStyle1.MappingName = ScanInformationVar.DiagnoseStateConst;
            this.imageColumnStyle1.Width = 22;
            // 
            // textBoxColumnStyle1
            // 
            this.textBoxColumnStyle1.Caption = "Device name";
            this.textBoxColumnStyle1.Editable = false;
            this.textBoxColumnStyle1.MappingName = ScanInformationVar.DeviceNameConst;
            this.textBoxColumnStyle1.Width = 160;
            // 
            // textBoxColumnStyle2
            // 
            this.textBoxColumnStyle2.Caption = "Device type";
            this.textBoxColumnStyle2.Editable = false;
            this.textBoxColumnStyle2.MappingName = ScanInformationVar.DeviceTypeDisplayNameConst;
            this.textBoxColumnStyle2.Width = 140;
            // 
            // textBoxColumnStyle3
            // 
            this.textBoxColumnStyle3.Caption = "IP address";
            this.textBoxColumnStyle3.Editable = false;
            this.textBoxColumnStyle3.MappingName = ScanInformationVar.AddressConst;
            this.textBoxColumnStyle3.DataStyle.DisplayFormat = Zallevia.EditorSDK.Data.VariantFormat.IpFormat;
            this.textBoxColumnStyle3.Width = 110;
            // 
            // textBoxColumnStyle4
            // 
            this.textBoxColumnStyle4.Caption = "MAC address";
            this.textBoxColumnStyle4.Editable = false;
            this.textBoxColumnStyle4.MappingName = ScanInformationVar.MACConst;
            this.textBoxColumnStyle4.Width = 120;
            // 
            // textBoxColumnStyle5
            // 
            this.textBoxColumnStyle5.Caption = "Firmware version";
            this.textBoxColumnStyle5.Editable = false;
            this.textBoxColumnStyle5.MappingName = ScanInformationVar.AppVersionConst;
            this.textBoxColumnStyle5.Width = 110;
            // 
            // DeviceDataGrid
            // 
            this.AllowDrop = true;
            this.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.imageColumnStyle3,
            this.imageColumnStyle2,
            this.imageColumnStyle1,
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2,
            this.textBoxColumnStyle3,
            this.textBoxColumnStyle4,
            this.textBoxColumnStyle5});
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DeviceDataGrid_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.DeviceDataGrid_DragOver);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
