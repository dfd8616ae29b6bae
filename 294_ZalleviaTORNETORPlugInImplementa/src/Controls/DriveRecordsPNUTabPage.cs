/*
 * Shows drive records in a grid of eleven PNU value columns followed by a comment column. The
 * constructor creates and registers the column styles, applies the base class's resize setting and
 * sets the help bookmark. InitSP later replaces the literal column captions with translation IDs.
 * InitializeGrid lets the base class build the grid and then turns off editing for the inner
 * cells. The style fields are shared between InitializeColumns and InitSP, so InitSP depends on
 * InitializeColumns having already run.
 */
using System.Drawing;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// A DriveRecordsTabPage that only decides which columns appear, how they are labelled and
    /// which cells can be edited; the base class owns the grid itself.
    /// </summary>
    public class DriveRecordsPNUTabPage : DriveRecordsTabPage
    {

        #region Column Styles
        /// <summary>
        /// There is one style per grid column. Each is assigned only in InitializeColumns, so each
        /// stays null until that method has run.
        /// </summary>
        private TextBoxColumnStyle textBoxColumnStylePNU401;
        private TextBoxColumnStyle textBoxColumnStylePNU402;
        private TextBoxColumnStyle textBoxColumnStylePNU404;
        private TextBoxColumnStyle textBoxColumnStylePNU405;
        private TextBoxColumnStyle textBoxColumnStylePNU406;
        private TextBoxColumnStyle textBoxColumnStylePNU407;
        private TextBoxColumnStyle textBoxColumnStylePNU408;
        private TextBoxColumnStyle textBoxColumnStylePNU410;
        private TextBoxColumnStyle textBoxColumnStylePNU411;
        private TextBoxColumnStyle textBoxColumnStylePNU412;

        /// <summary>
        /// PNU403 is declared apart from the other PNU styles, but it is added to the grid between
        /// PNU402 and PNU404. The comment style comes from a base helper rather than being
        /// configured here.
        /// </summary>
        private TextBoxColumnStyle textBoxColumnStylePNU403;
        private TextBoxColumnStyle textBoxColumnStyleComment;

        #endregion

        /// <summary>
        /// Holds the components created by InitializeComponent so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public DriveRecordsPNUTabPage()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Columns are registered before InitColumnAllowResizeWidth runs, so whatever that call
            // applies reaches the styles added here.
            InitializeColumns();
            InitColumnAllowResizeWidth();

            // Register Help 
            // Set correct Bookmark
            GridHelpInfo.Bookmark = "DriveRecordsPagePNUsGrid";


        } 
        #endregion

        #region Dispose
        /// <summary>
        /// The container is disposed only when disposing is true, meaning through Dispose rather
        /// than a finalizer. The base call runs in both cases.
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
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        } 
        #endregion

        #region Init methods

        /// <summary>
        /// Each style gets a caption, right-aligned data, a word-wrapping header and a mapping
        /// name. The styles are then added in a fixed sequence, with the comment column last.
        /// </summary>
        void InitializeColumns()
        {
            
            #region Column Style PNU 401
            textBoxColumnStylePNU401 = new TextBoxColumnStyle();
            textBoxColumnStylePNU401.Caption = "PNU401";
            // PNU401 and PNU402 set only a display format, so their edit format stays at the
            // style's default.
            textBoxColumnStylePNU401.DataStyle.DisplayFormat.FormatString = "CX";
            textBoxColumnStylePNU401.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU401.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU401.MappingName = "PNU401"; 
            #endregion
            
            #region Column Style PNU 402
            textBoxColumnStylePNU402 = new TextBoxColumnStyle();
            textBoxColumnStylePNU402.Caption = "PNU402";
            textBoxColumnStylePNU402.DataStyle.DisplayFormat.FormatString = "CX";
            textBoxColumnStylePNU402.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU402.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU402.MappingName = "PNU402"; 
            #endregion

            #region Column Style PNU 403
            textBoxColumnStylePNU403 = new TextBoxColumnStyle();
            textBoxColumnStylePNU403.Caption = "PNU403"; 
            // PNU403 is the only style here that enables width resizing and a fixed width of 100.
            // It also uses the same format string for display and for editing.
            textBoxColumnStylePNU403.DataStyle.AllowResizeWidth = true;
            textBoxColumnStylePNU403.DataStyle.DisplayFormat.FormatString = "CX8";
            textBoxColumnStylePNU403.DataStyle.EditFormat.FormatString = "CX8";
            textBoxColumnStylePNU403.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU403.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU403.MappingName = "PNU403";
            textBoxColumnStylePNU403.Width = 100; 
            #endregion
            
            #region Column Style PNU 404
            textBoxColumnStylePNU404 = new TextBoxColumnStyle();
            textBoxColumnStylePNU404.Caption = "PNU404";
            textBoxColumnStylePNU404.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU404.HeaderStyle.WordWrap = true;
            // The mapping name differs from the caption here. PNU404, PNU405 and PNU411 bind to
            // dotted DeviceValue names, while the other PNU columns bind to their own PNU name.
            textBoxColumnStylePNU404.MappingName = "SetPoint.DeviceValue"; 
            #endregion
            
            #region Column Style PNU 405
            textBoxColumnStylePNU405 = new TextBoxColumnStyle();
            textBoxColumnStylePNU405.Caption = "PNU405";
            textBoxColumnStylePNU405.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU405.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU405.MappingName = "Preselection.DeviceValue";
            #endregion
            
            #region Column Style PNU 406
            textBoxColumnStylePNU406 = new TextBoxColumnStyle();
            textBoxColumnStylePNU406.Caption = "PNU406";
            textBoxColumnStylePNU406.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU406.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU406.MappingName = "PNU406";
            #endregion
            
            #region Column Style PNU 407
            textBoxColumnStylePNU407 = new TextBoxColumnStyle();
            textBoxColumnStylePNU407.Caption = "PNU407";
            textBoxColumnStylePNU407.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU407.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU407.MappingName = "PNU407";
            #endregion
            
            #region Column Style PNU 408
            textBoxColumnStylePNU408 = new TextBoxColumnStyle();
            textBoxColumnStylePNU408.Caption = "PNU408";
            textBoxColumnStylePNU408.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU408.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU408.MappingName = "PNU408";
            #endregion
            
            #region Column Style PNU 410
            textBoxColumnStylePNU410 = new TextBoxColumnStyle();
            textBoxColumnStylePNU410.Caption = "PNU410";
            textBoxColumnStylePNU410.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU410.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU410.MappingName = "PNU410";
            #endregion
            
            #region Column Style PNU 411
            textBoxColumnStylePNU411 = new TextBoxColumnStyle();
            textBoxColumnStylePNU411.Caption = "PNU411";
            textBoxColumnStylePNU411.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU411.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU411.MappingName = "Tolerance.DeviceValue";
            #endregion
            
            #region Column Style PNU 412
            textBoxColumnStylePNU412 = new TextBoxColumnStyle();
            textBoxColumnStylePNU412.Caption = "PNU412";
            textBoxColumnStylePNU412.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStylePNU412.HeaderStyle.WordWrap = true;
            textBoxColumnStylePNU412.MappingName = "PNU412";
            #endregion

            // The columns are added in the sequence of these calls, which places PNU403 third even
            // though it is declared after PNU412.
            this.AddColumnStyle(textBoxColumnStylePNU401);
            this.AddColumnStyle(textBoxColumnStylePNU402);
            this.AddColumnStyle(textBoxColumnStylePNU403);
            this.AddColumnStyle(textBoxColumnStylePNU404);
            this.AddColumnStyle(textBoxColumnStylePNU405);
            this.AddColumnStyle(textBoxColumnStylePNU406);
            this.AddColumnStyle(textBoxColumnStylePNU407);
            this.AddColumnStyle(textBoxColumnStylePNU408);
            this.AddColumnStyle(textBoxColumnStylePNU410);
            this.AddColumnStyle(textBoxColumnStylePNU411);
            this.AddColumnStyle(textBoxColumnStylePNU412);

            #region Column Style Comment
            // The comment style is created and added only after every PNU style. That keeps it as
            // the final column this class registers.
            textBoxColumnStyleComment = CreateCommentColumnStyle();
            #endregion

            this.AddColumnStyle(textBoxColumnStyleComment);

        }

        /// <summary>
        /// The base captions are set first, then this class's column captions are overwritten. It
        /// throws if InitializeColumns has not yet assigned the style fields.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            
            // Each literal caption set in InitializeColumns is replaced with the ID of its
            // matching translation entry.
            textBoxColumnStylePNU401.Caption = Translations.DriveRecordsPNU401Caption.ID;
            textBoxColumnStylePNU402.Caption = Translations.DriveRecordsPNU402Caption.ID;
            textBoxColumnStylePNU403.Caption = Translations.DriveRecordsPNU403Caption.ID;
            textBoxColumnStylePNU404.Caption = Translations.DriveRecordsPNU404Caption.ID;
            textBoxColumnStylePNU405.Caption = Translations.DriveRecordsPNU405Caption.ID;
            textBoxColumnStylePNU406.Caption = Translations.DriveRecordsPNU406Caption.ID;
            textBoxColumnStylePNU407.Caption = Translations.DriveRecordsPNU407Caption.ID;
            textBoxColumnStylePNU408.Caption = Translations.DriveRecordsPNU408Caption.ID;
            textBoxColumnStylePNU410.Caption = Translations.DriveRecordsPNU410Caption.ID;
            textBoxColumnStylePNU411.Caption = Translations.DriveRecordsPNU411Caption.ID;
            textBoxColumnStylePNU412.Caption = Translations.DriveRecordsPNU412Caption.ID;
            textBoxColumnStyleComment.Caption = Translations.DriveRecordsCommentCaption.ID;
        }

        /// <summary>
        /// The base class builds the grid first, so the row and column counts below reflect the
        /// populated grid.
        /// </summary>
        protected override void InitializeGrid()
        {
            base.InitializeGrid();
            // Column 0, the last column and row 0 are skipped. For example, with ColumnsCount 13
            // and RowsCount 5, columns 1 to 11 and rows 1 to 4 become read-only. With fewer than
            // three columns or only one row, nothing is changed.
            for (int i = 1; i < ColumnsCount - 1; i++)
            {
                for (int j = 1; j < RowsCount; j++)
                {
                    // GetDataModel takes the row first and the column second. Setting both
                    // EditableMode and EnableEdit keeps the cell closed to editing by either
                    // route.
                    SourceGrid2.DataModels.IDataModel dataModel = GetDataModel(j, i);
                    dataModel.EditableMode = SourceGrid2.EditableMode.None;
                    dataModel.EnableEdit = false;
                }
            }

        }
        #endregion


    }
}
