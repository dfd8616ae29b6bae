using System;
using System.Text;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.IO;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// UserControl for display of diagnosis messages read from device
    /// </summary>
    public partial class DiagnosticMemoryUserControl : UndockableUserControl
    {
        /// <summary>
        /// Name of the corresponding chm help file.
        /// </summary>
        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        public DiagnosticMemoryUserControl()
        {
            InitializeComponent();

            // These command names connect the buttons to their device actions. Export has no
            // command and uses its Click handler instead.
            buttonRead.Command = "ReadDiagnosticMemory";
            buttonDelete.Command = "DeleteDiagnosticMemory";
        }

        /// <summary>
        /// Sets up the data binding.
        /// </summary>
        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            buttonRead.EnabledVarLink = Params.Drives.Device.Status.Online;
            // The grid binds by the variable's full name string, not by the variable object.
            sDataGridDiagnosticMemory.DataSource = Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory.GetVar().FullName;
            // The column models can only be set once the DataSource has created the rows.
            SetupGridModels();
        }

        /// <summary>
        /// Sets up the translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            groupBoxDiagnosticMemory.TranslationKey = Translations.OnlinePageDiagnosisDiagnosticMemory.ID;

            buttonRead.TranslationKey = Translations.OnlinePageDiagnosisRead.ID;
            buttonDelete.TranslationKey = Translations.OnlinePageDiagnosisDelete.ID;
            buttonExport.TranslationKey = Translations.OnlinePageDiagnosisExport.ID;

            labelColumnStyleFaultNumber.Caption = Translations.OnlinePageDiagnosisFaultNumber.ID;
            labelColumnStyleFaultType.Caption = Translations.OnlinePageDiagnosisType.ID;
            labelColumnStyleMessage.Caption = Translations.OnlinePageDiagnosisMessage.ID;
            labelColumnStyleTimestamp.Caption = Translations.OnlinePageDiagnosisTimestamp.ID;
            labelColumnStyleAdditionalInfo.Caption = Translations.OnlinePageDiagnosisAdditionalInfo.ID;
            labelColumnStyleCounter.Caption = Translations.OnlinePageDiagnosisCounter.ID;


        }

        /// <summary>
        /// Handles setting items on show event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory.GetVar().ValueChanged += new EventHandler(DiagnosticMemoryUserControl_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged += new EventHandler(WriteAccess_ValueChanged);
            // The ValueChanged handlers only fire on later changes, so the Delete button's state
            // is set once here when the page is shown.
            UpdateButtonDeleteEnabled();
        }

        /// <summary>
        /// Handle removing items on close event.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removing a new delegate works because delegates compare equal when they have the
            // same target and method. Each handler must be detached here, or the variables keep
            // this control alive.
            Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory.GetVar().ValueChanged -= new EventHandler(DiagnosticMemoryUserControl_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= new EventHandler(WriteAccess_ValueChanged);
            base.CleanupSP();
        }

        /// <summary>
        /// Sets up control help.
        /// </summary>
        protected override void SetupHelp()
        {
            buttonRead.HelpInfo.Bookmark = "Read";
            buttonExport.HelpInfo.Bookmark = "Export";
            buttonDelete.HelpInfo.Bookmark = "Delete";
        }

        /// <summary>
        /// Handles enable and disable of Delete button on online event.
        /// </summary>
        /// <param name="sender">The publishing object.</param>
        /// <param name="e">The argument of this event.</param>
        void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonDeleteEnabled();
        }

        /// <summary>
        /// Handles enable and disable of Delete button on writeAccess event.
        /// </summary>
        /// <param name="sender">The publishing object.</param>
        /// <param name="e">The argument of this event.</param>
        void WriteAccess_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonDeleteEnabled();
        }

        /// <summary>
        /// Handles setting grid model on diagnosticMemory event.
        /// </summary>
        /// <param name="sender">The publishing object.</param>
        /// <param name="e">The argument of this event.</param>
        void DiagnosticMemoryUserControl_ValueChanged(object sender, EventArgs e)
        {
            // A change of the diagnostic memory can rebuild the grid rows, which drops the custom
            // model, so it is applied again on every change.
            SetupGridModels();
        }

        /// <summary>
        /// Sets up the visual model for fault number.
        /// </summary>
        private void SetupGridModels()
        {
            VisualModelErrorNumber errorNumberModel = new VisualModelErrorNumber();
            // set all rows of error number in new visual model
            for (int i = 1; i < sDataGridDiagnosticMemory.RowsCount; i++)
            {
                // Row 0 is left out so only data rows get the hex model. Column 1 is the cell this
                // loop treats as the fault number.
                this.sDataGridDiagnosticMemory[i, 1].VisualModel = errorNumberModel;
            }
        }

        /// <summary>
        /// Handles the export button click event.
        /// </summary>
        /// <param name="sender">Sender that triggers the event.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Only the first entry is checked. If its fault number is 0 or its raw timestamp is 0,
            // the whole memory counts as empty and the info box is shown instead of the dialog.
            if (Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory[0].FaultNumber.Value > 0 && Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory[0].TimestampRaw.Value != 0)
            {
                using (SaveFileDialog saveAsFileDialog = new SaveFileDialog())
                {
                    // Fill out the filter of the file dialog.
                    saveAsFileDialog.Filter = ServiceProvider.TransTable.Translate(Translations.OnlinePageDiagnosisExportFilter.ID);
                    // Fill out the title of the file dialog.
                    saveAsFileDialog.Title = ServiceProvider.TransTable.Translate(Translations.OnlinePageDiagnosisExportTitle.ID);
                    // Cancelling the dialog writes nothing.
                    DialogResult result = saveAsFileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        SaveToFile(saveAsFileDialog.FileName);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, Translations.OnlinePageDiagnosisExportEmptyMessage.TranslatedMsg, Translations.OnlinePageDiagnosisExportTitle.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves to specified file.
        /// </summary>
        /// <param name="filename">The name of the file.</param>
        private void SaveToFile(string filename) 
        {
            // The whole CSV text is built before the file is opened, so the file is only created
            // once the content exists.
            string fileContent = ConvertDiagnosisEntriesToCSV();
            // File.Create overwrites an existing file of the same name. Encoding.UTF8 writes a
            // byte order mark at the start.
            using (StreamWriter sWriter = new StreamWriter(File.Create(filename), System.Text.Encoding.UTF8))
            {
                sWriter.Write(fileContent);
                sWriter.Close();
            }
        }

        /// <summary>
        /// Convert diagnosis entries to a CSV format.
        /// </summary>
        /// <returns>Content of the file.</returns>
        private string ConvertDiagnosisEntriesToCSV() 
        {
            StringBuilder builder = new StringBuilder();
            string seperator = ";";

            // The header order is No., Type, Message, Timestamp, Additional info, Counter. This
            // differs from the grid's column order, and each data row below must keep this same
            // order.
            builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", Translations.OnlinePageDiagnosisFaultNumber.TranslatedMsg, seperator, Translations.OnlinePageDiagnosisType.TranslatedMsg, seperator, Translations.OnlinePageDiagnosisMessage.TranslatedMsg, seperator, Translations.OnlinePageDiagnosisTimestamp.TranslatedMsg, seperator, Translations.OnlinePageDiagnosisAdditionalInfo.TranslatedMsg, seperator, Translations.OnlinePageDiagnosisCounter.TranslatedMsg));

            CMMOBaseVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT diagnosticMemory = Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory;
            
            // All entries are walked, not just the first, and disabled ones are skipped inside the
            // loop.
            for (int i = 0; i < diagnosticMemory.GetCount(); i++)
            {
                CMMOBaseVarsT.IDiagnosticMemoryItemT diagnosticMemoryItem = diagnosticMemory[i];
                // This is the same DisplayEnable flag the grid columns map, so the file holds the
                // entries the grid shows as enabled.
                if (diagnosticMemoryItem.DisplayEnable.Value)
                {
                    // X2 sets a minimum of two hex digits, so 5 gives "0x05", 26 gives "0x1A" and
                    // 300 gives "0x12C". This matches what VisualModelErrorNumber draws in the
                    // grid. The type text comes from a new ErrorTypesT enum lookup, and the
                    // message is a translation key passed through the translation table.
                    builder.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", "0x" + diagnosticMemoryItem.FaultNumber.Value.ToString("X2", CultureInfo.InvariantCulture), seperator, new CMMOBaseVarsT.ErrorTypesT("T", new VariantFactory()).EnumEntries.GetTranslatedText((int)diagnosticMemoryItem.FaultType.Value, Translations), seperator, ServiceProvider.TransTable.Translate(diagnosticMemoryItem.FaultMessage.Value), seperator, diagnosticMemoryItem.Timestamp.Value, seperator, diagnosticMemoryItem.AdditionalInformation.Value, seperator, diagnosticMemoryItem.Counter.Value));
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Updates the enablement of the button delete.
        /// </summary>
        private void UpdateButtonDeleteEnabled() 
        {
            bool plugInHasWriteAccess = Params.Drives.Plugin.Status.WriteAccess.Value;
            // Delete needs an active connection and write access on the plug-in. Read only needs
            // Online, so the two buttons can differ in state.
            bool deviceIsActive = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
            buttonDelete.Enabled = plugInHasWriteAccess && deviceIsActive;
        }
    }

    /// <summary>
    /// Visual model of the error number.
    /// </summary>
    public class VisualModelErrorNumber : VModelText
    {
        /// <summary>
        /// Distinguish between cells that draw in hex and normal cells.
        /// </summary>
        protected override void DrawCell_ImageAndText(SourceGrid2.Cells.ICellVirtual cell, SourceGrid2.Position cellPosition, PaintEventArgs e, System.Drawing.Rectangle clientRectangle)
        {
            // get display text
            string cellText = cell.GetDisplayText(cellPosition);
            string displayText = "";
            
            // An empty cell draws empty text, so Int32.Parse never sees an empty string.
            if (!String.IsNullOrEmpty(cellText))
            {
                // convert display text to int and hex
                Int32 decInputInt = Int32.Parse(cell.GetDisplayText(cellPosition), CultureInfo.InvariantCulture);
                displayText = "0x" + decInputInt.ToString("X2", CultureInfo.InvariantCulture);
            }

            // draw text
            SourceGrid2.GridPaint.DrawImageAndText(e.Graphics, // graphics
            clientRectangle, // client area
            Image, // image
            ImageAlignment, // align image
            ImageStretch, // image stretch
            displayText, // text
            StringFormat, // string format
            AlignTextToImage, // align text to image
            Border, // border
            ForeColor, // fore color
            GetCellFont(cell)); // font
        }
    }
}
