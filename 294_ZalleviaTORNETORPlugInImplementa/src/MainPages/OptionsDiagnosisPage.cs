/*
 * Provides a configuration page for one axis that shows two grids of diagnosis filters, one for
 * events and one for faults, each row with a status check box. The grids are bound by variable
 * name to the axis's option data in InitSP. The CommunicationAdapter getter builds one
 * synchronisation unit per filter entry, events first and then faults, and wraps them in a
 * tab-page adapter. IsValid consults the base class only when the axis option data is valid.
 * PNUItems lazily builds a fixed two-item collection.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.CommandLine;
using Zallevia.EditorSDK.Data.Elements;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceLibrary.Lib.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    /// <summary>
    /// Summary description for OptionsDiagnosisPage.
    /// </summary>
    public class OptionsDiagnosisPage : AxisMainPage, IPNUExportable
    {
        #region Fields

        #region Controls

        /// <summary>
        /// The event grid shows a label column and a check box column, while the fault grid shows
        /// number, message and check box columns; InitializeComponent creates all of them.
        /// </summary>
        private LabelColumnStyle labelColumnStyleEvent;
        private DrivesTable grdDiagnosisEventFilter;
        private DrivesTable grdDiagnosisFaultFilter;
        private LabelColumnStyle labelColumnStyleFaultMessage;
        private LabelColumnStyle labelColumnStyleNumber;
        private Zallevia.EditorSDK.Forms.GroupBox gbxDiagnosisEventFilter;
        private CheckBoxColumnStyle checkBoxColumnStyleEventStatus;
        private CheckBoxColumnStyle checkBoxColumnStyleFaultStatus;
        private Zallevia.EditorSDK.Forms.Label lblEventFilterDescription;
        private Zallevia.EditorSDK.Forms.Label lblFaultFilterDescription;
        private Zallevia.EditorSDK.Forms.GroupBox gbxDiagnosisFaultFilter;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the following lines dereference the grids it
        /// creates.
        /// </summary>
        public OptionsDiagnosisPage()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // The grids get the same menu through the mainContextMenu field inside
            // InitializeComponent.
            this.ContextMenu = this.MainContextMenu;

            // Set help file information ...
            this.HelpInfo.HelpFile = "OptionsDiagnosisPage";
            // InitializeComponent sets HelpFile to null and Bookmark to empty, so these values
            // take effect only because they are assigned after it.
            this.HelpInfo.Bookmark = "OptionsDiagnosisPage";
            // Each grid gets its own bookmark, so help for a grid can differ from help for the
            // page.
            this.grdDiagnosisEventFilter.HelpInfo.Bookmark = "OptionsDiagnosisPageEventFilterGrid";
            this.grdDiagnosisFaultFilter.HelpInfo.Bookmark = "OptionsDiagnosisPageFaultFilterGrid";


        }
        #endregion

        #region Properties

        #region Drive Protocol

        /// <summary>
        /// <see cref="AxisMainPage.CommunicationAdapter"/>
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            // Counts are read again on every get, so each new adapter matches the current list
            // lengths; for example, 3 event filters and 2 fault filters give five units in the
            // order events 0 to 2, then faults 0 to 1.
            get
            {
                // The untyped list collects both unit kinds and is converted to a typed array at
                // the end.
                ArrayList syncUnits = new ArrayList();

                int count;
                int i;

                // Diagnosis Event Filters ...
                count = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.DiagnosisEventFilterList.GetCount();
                for (i = 0; i < count; i++)
                {
                    // The loop index passed to each unit selects its entry in the axis's event
                    // filter list.
                    syncUnits.Add(new SyncUnitDiagnosisEventFilter(this.ServiceProvider, this.AxisIndex, i));
                }

                // Diagnosis Fault Filters ...
                count = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.DiagnosisFaultFilterList.GetCount();
                for (int j = 0; j < count; j++)
                {
                    syncUnits.Add(new SyncUnitDiagnosisFaultFilter(this.ServiceProvider, this.AxisIndex, j));
                }

                // If both lists are empty, the adapter gets an empty unit array; the upload and
                // download methods are passed as one-element arrays.
                return new TabPageCommunicationAdapter(
                    Translations.OptionsName.ID,
                    Translations.OptionsDiagnosisFilterTabPage.ID,
                    new string[] { UploadMethod },
                    new string[] { DownloadMethod },
                    (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit))
                    );
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// The result stays false without calling the base check when the option data is not valid.
        /// </summary>
        public override bool IsValid()
        {
            bool result = false;

            if (Params.CMAX.Axis[this.AxisIndex].OptionsData.GetVar().Valid)
            {
                result = base.IsValid();
            }

            return result;
        }

        protected override void ResetPage()
        {
            // The reset is sent as a command through the service provider, built for this page's
            // axis index.
            this.ServiceProvider.SendCommand(CommandsManager.GetResetPageOptionsDiagnosisCommand(this.AxisIndex), CommandEventArgs.Empty);
        }

        protected override void InitSP()
        {
            // The base initialisation runs before the page assigns its own translation keys and
            // data sources.
            base.InitSP();

            this.InfoLabelTranslationKey = Translations.OptionsInfoTitle.ID;
            this.labelColumnStyleEvent.Caption = Translations.OptionsDiagnosisConfigurationEventCaption.ID;
            // Both status columns share one caption key, while the fault number and message
            // columns keep their designer captions.
            this.checkBoxColumnStyleEventStatus.Caption = Translations.OptionsDiagnosisConfigurationStatusCaption.ID;
            this.checkBoxColumnStyleFaultStatus.Caption = Translations.OptionsDiagnosisConfigurationStatusCaption.ID;
            this.lblEventFilterDescription.TranslationKey = Translations.DiagnosisEventFilterDescription.ID;
            this.lblFaultFilterDescription.TranslationKey = Translations.DiagnosisFaultFilterDescription.ID;
            this.gbxDiagnosisEventFilter.TranslationKey = Translations.DiagnosisEventFilterGroupBox.ID;
            this.gbxDiagnosisFaultFilter.TranslationKey = Translations.DiagnosisFaultFilterGroupBox.ID;

            // Each grid receives the full variable name of its list rather than the list object;
            // column MappingName values such as Name, Status and FaultNumber then select fields of
            // each entry.
            this.grdDiagnosisEventFilter.DataSource = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.DiagnosisEventFilterList.GetVar().FullName;
            this.grdDiagnosisFaultFilter.DataSource = Params.CMAX.Axis[this.AxisIndex].OptionsData.Diagnosis.DiagnosisFaultFilterList.GetVar().FullName;

            // This overrides the true value set for both grids in InitializeComponent.
            this.grdDiagnosisEventFilter.HighlightSelColHeader = false;
            this.grdDiagnosisFaultFilter.HighlightSelColHeader = false;
        }

        #region IPNUExportable implementation

        /// <summary>
        /// <see cref="TORNETOR.PlugInImplementation.CMAX.Classes.PNU.IPNUExportable.PageTranslationKey"/>
        /// </summary>
        public string PageTranslationKey
        {
            get
            {
                // The returned key is the same constant string used for the help file and
                // bookmark.
                return "OptionsDiagnosisPage";
            }
        }

        /// <summary>
        /// <see cref="TORNETOR.PlugInImplementation.CMAX.Classes.PNU.IPNUExportable.ExportNodeIndex"/>
        /// </summary>
        public int ExportNodeIndex
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// <see cref="TORNETOR.PlugInImplementation.CMAX.MainPages.AxisMainPage.PNUItems"/>
        /// </summary>
        public override PNUItemCollection PNUItems
        {
            get
            {
                // The collection is created only on the first access, and every later access
                // returns that same instance.
                if (this.pnuItems == null)
                {
                    this.pnuItems = new PNUItemCollection();

                    // Both items share the first value 0x00e4 and differ only in the second, 0x01
                    // and 0x02.
                    this.pnuItems.Add(new PNUItem(0x00e4, 0x01));
                    this.pnuItems.Add(new PNUItem(0x00e4, 0x02));
                }

                return this.pnuItems;
            }
        }

        #endregion


        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbxDiagnosisEventFilter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lblEventFilterDescription = new Zallevia.EditorSDK.Forms.Label();
            this.grdDiagnosisEventFilter = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.labelColumnStyleEvent = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.checkBoxColumnStyleEventStatus = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.gbxDiagnosisFaultFilter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lblFaultFilterDescription = new Zallevia.EditorSDK.Forms.Label();
            this.grdDiagnosisFaultFilter = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.labelColumnStyleNumber = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleFaultMessage = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.checkBoxColumnStyleFaultStatus = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.gbxDiagnosisEventFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosisEventFilter)).BeginInit();
            this.gbxDiagnosisFaultFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosisFaultFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDiagnosisEventFilter
            // 
            this.gbxDiagnosisEventFilter.ComponentsEnabled = true;
            this.gbxDiagnosisEventFilter.Controls.Add(this.lblEventFilterDescription);
            this.gbxDiagnosisEventFilter.Controls.Add(this.grdDiagnosisEventFilter);
            this.gbxDiagnosisEventFilter.Location = new System.Drawing.Point(8, 8);
            this.gbxDiagnosisEventFilter.Name = "gbxDiagnosisEventFilter";
            this.gbxDiagnosisEventFilter.Size = new System.Drawing.Size(690, 160);
            this.gbxDiagnosisEventFilter.TabIndex = 1;
            this.gbxDiagnosisEventFilter.TabStop = false;
            this.gbxDiagnosisEventFilter.TranslationKey = "";
            // 
            // lblEventFilterDescription
            // 
            this.lblEventFilterDescription.Location = new System.Drawing.Point(8, 16);
            this.lblEventFilterDescription.Name = "lblEventFilterDescription";
            this.lblEventFilterDescription.Size = new System.Drawing.Size(674, 15);
            this.lblEventFilterDescription.TabIndex = 0;
            this.lblEventFilterDescription.Text = "Description";
            this.lblEventFilterDescription.TextVarLink = null;
            this.lblEventFilterDescription.TextWrap = true;
            // 
            // grdDiagnosisEventFilter
            // 
            this.grdDiagnosisEventFilter.BackColor = System.Drawing.SystemColors.Window;
            this.grdDiagnosisEventFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdDiagnosisEventFilter.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.ColScaleModeScale;
            this.grdDiagnosisEventFilter.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleEvent,
            this.checkBoxColumnStyleEventStatus});
            this.grdDiagnosisEventFilter.ContextMenu = this.mainContextMenu;
            this.grdDiagnosisEventFilter.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grdDiagnosisEventFilter.DistanceBorderBottom = 5;
            this.grdDiagnosisEventFilter.DistanceBorderRight = 5;
            this.grdDiagnosisEventFilter.EnableClearRow = true;
            this.grdDiagnosisEventFilter.EnableDefaults = false;
            this.grdDiagnosisEventFilter.GridToolTipActive = true;
            this.grdDiagnosisEventFilter.HighlightSelColHeader = true;
            this.grdDiagnosisEventFilter.HighlightSelRowHeader = true;
            this.grdDiagnosisEventFilter.Location = new System.Drawing.Point(8, 40);
            this.grdDiagnosisEventFilter.Name = "grdDiagnosisEventFilter";
            this.grdDiagnosisEventFilter.PositionTableNumbersOffset = 1;
            this.grdDiagnosisEventFilter.RowHeaderColumn.Width = 0;
            this.grdDiagnosisEventFilter.SelectedRowIndexVarName = null;
            this.grdDiagnosisEventFilter.ShowRowHeader = false;
            this.grdDiagnosisEventFilter.Size = new System.Drawing.Size(674, 112);
            this.grdDiagnosisEventFilter.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.DisableDelete;
            this.grdDiagnosisEventFilter.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grdDiagnosisEventFilter.TabIndex = 1;
            // 
            // labelColumnStyleEvent
            // 
            this.labelColumnStyleEvent.Caption = "Event";
            this.labelColumnStyleEvent.Editable = false;
            this.labelColumnStyleEvent.MappingName = "Name";
            this.labelColumnStyleEvent.Translate = true;
            this.labelColumnStyleEvent.Width = 570;
            // 
            // checkBoxColumnStyleEventStatus
            // 
            this.checkBoxColumnStyleEventStatus.Caption = "Status";
            this.checkBoxColumnStyleEventStatus.MappingName = "Status";
            this.checkBoxColumnStyleEventStatus.Width = 100;
            // 
            // gbxDiagnosisFaultFilter
            // 
            this.gbxDiagnosisFaultFilter.ComponentsEnabled = true;
            this.gbxDiagnosisFaultFilter.Controls.Add(this.lblFaultFilterDescription);
            this.gbxDiagnosisFaultFilter.Controls.Add(this.grdDiagnosisFaultFilter);
            this.gbxDiagnosisFaultFilter.Location = new System.Drawing.Point(8, 176);
            this.gbxDiagnosisFaultFilter.Name = "gbxDiagnosisFaultFilter";
            this.gbxDiagnosisFaultFilter.Size = new System.Drawing.Size(690, 240);
            this.gbxDiagnosisFaultFilter.TabIndex = 0;
            this.gbxDiagnosisFaultFilter.TabStop = false;
            this.gbxDiagnosisFaultFilter.TranslationKey = "";
            // 
            // lblFaultFilterDescription
            // 
            this.lblFaultFilterDescription.Location = new System.Drawing.Point(8, 16);
            this.lblFaultFilterDescription.Name = "lblFaultFilterDescription";
            this.lblFaultFilterDescription.Size = new System.Drawing.Size(674, 32);
            this.lblFaultFilterDescription.TabIndex = 0;
            this.lblFaultFilterDescription.Text = "Description";
            this.lblFaultFilterDescription.TextVarLink = null;
            this.lblFaultFilterDescription.TextWrap = true;
            // 
            // grdDiagnosisFaultFilter
            // 
            this.grdDiagnosisFaultFilter.BackColor = System.Drawing.SystemColors.Window;
            this.grdDiagnosisFaultFilter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdDiagnosisFaultFilter.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.ColScaleModeScale;
            this.grdDiagnosisFaultFilter.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleNumber,
            this.labelColumnStyleFaultMessage,
            this.checkBoxColumnStyleFaultStatus});
            this.grdDiagnosisFaultFilter.ContextMenu = this.mainContextMenu;
            this.grdDiagnosisFaultFilter.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grdDiagnosisFaultFilter.DistanceBorderBottom = 5;
            this.grdDiagnosisFaultFilter.DistanceBorderRight = 5;
            this.grdDiagnosisFaultFilter.EnableClearRow = true;
            this.grdDiagnosisFaultFilter.EnableDefaults = false;
            this.grdDiagnosisFaultFilter.GridToolTipActive = true;
            this.grdDiagnosisFaultFilter.HighlightSelColHeader = true;
            this.grdDiagnosisFaultFilter.HighlightSelRowHeader = true;
            this.grdDiagnosisFaultFilter.Location = new System.Drawing.Point(8, 48);
            this.grdDiagnosisFaultFilter.Name = "grdDiagnosisFaultFilter";
            this.grdDiagnosisFaultFilter.PositionTableNumbersOffset = 1;
            this.grdDiagnosisFaultFilter.RowHeaderColumn.Width = 0;
            this.grdDiagnosisFaultFilter.SelectedRowIndexVarName = null;
            this.grdDiagnosisFaultFilter.ShowRowHeader = false;
            this.grdDiagnosisFaultFilter.Size = new System.Drawing.Size(674, 184);
            this.grdDiagnosisFaultFilter.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.DisableDelete;
            this.grdDiagnosisFaultFilter.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grdDiagnosisFaultFilter.TabIndex = 1;
            // 
            // labelColumnStyleNumber
            // 
            this.labelColumnStyleNumber.Caption = "DiagnosisFaultNumber";
            this.labelColumnStyleNumber.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            this.labelColumnStyleNumber.Editable = false;
            this.labelColumnStyleNumber.MappingName = "FaultNumber";
            this.labelColumnStyleNumber.Width = 40;
            // 
            // labelColumnStyleFaultMessage
            // 
            this.labelColumnStyleFaultMessage.Caption = "DiagnosisFaultText";
            this.labelColumnStyleFaultMessage.Editable = false;
            this.labelColumnStyleFaultMessage.MappingName = "Name";
            this.labelColumnStyleFaultMessage.Translate = true;
            this.labelColumnStyleFaultMessage.Width = 530;
            // 
            // checkBoxColumnStyleFaultStatus
            // 
            this.checkBoxColumnStyleFaultStatus.Caption = "Status";
            this.checkBoxColumnStyleFaultStatus.MappingName = "Status";
            this.checkBoxColumnStyleFaultStatus.Width = 100;
            // 
            // OptionsDiagnosisPage
            // 
            this.Controls.Add(this.gbxDiagnosisFaultFilter);
            this.Controls.Add(this.gbxDiagnosisEventFilter);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.InfoLabelVisible = false;
            this.Name = "OptionsDiagnosisPage";
            this.Size = new System.Drawing.Size(1074, 511);
            this.Controls.SetChildIndex(this.gbxDiagnosisEventFilter, 0);
            this.Controls.SetChildIndex(this.gbxDiagnosisFaultFilter, 0);
            this.gbxDiagnosisEventFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosisEventFilter)).EndInit();
            this.gbxDiagnosisFaultFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosisFaultFilter)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        
    }
}
