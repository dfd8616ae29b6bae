/*
 * Builds an editable grid of 200 user messages and rebuilds it whenever the main language, the
 * translation language, translation mode, the message list's initialisation or the editor language
 * changes. InitSP subscribes one handler to all five events and binds once. CleanupSP unsubscribes
 * them before the base cleanup. BindGrid clears and recreates every cell. Each message gets one
 * row, or, in translation mode, a pair of rows: one for the main language and one for the
 * translation language, under a shared number cell spanning both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SourceGrid2;
using SourceGrid2.VisualModels;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.Cells.Real;
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    internal class TranslationTable : Zallevia.EditorSDK.Forms.Grid.SDataGrid
    {
        /// <summary>
        /// Resolved again from the service provider on every access, so it is only usable while
        /// ServiceProvider is set, between InitSP and CleanupSP.
        /// </summary>
        private ICMXRC2VarsT Params
        {
            get
            {
                return Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.VariableAccess.GetVariables(this.ServiceProvider);
            }
        }

        private CMXRC2TranslationTable Translations
        {
            get
            {
                return Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.TranslationAccess.GetTranslations(this.ServiceProvider);
            }
        }

        protected override void InitSP()
        {
            base.InitSP();

            // All five sources share one handler, so any of them triggers a full rebuild of the
            // grid.
            this.Params.Cmxr.UserMessages.MainLanguage.ValueChanged += new EventHandler(SelectedLanguages_ValueChanged);
            this.Params.Cmxr.UserMessages.TranslationLanguage.ValueChanged += new EventHandler(SelectedLanguages_ValueChanged);
            this.Params.Cmxr.UserMessages.TranslationModeEnabled.ValueChanged += new EventHandler(SelectedLanguages_ValueChanged);
            this.Params.Cmxr.UserMessages.Messages.GetVar().InitFinished += new EventHandler(SelectedLanguages_ValueChanged);
            this.ServiceProvider.TransTable.LanguageChanged += new EventHandler(SelectedLanguages_ValueChanged);

            BindGrid();
        }

        protected override void CleanupSP()
        {
            // Removal uses new delegate instances, which works because delegates with the same
            // target and method compare equal. This runs before base.CleanupSP so that
            // ServiceProvider is still available to reach the event sources.
            this.Params.Cmxr.UserMessages.MainLanguage.ValueChanged -= new EventHandler(SelectedLanguages_ValueChanged);
            this.Params.Cmxr.UserMessages.TranslationLanguage.ValueChanged -= new EventHandler(SelectedLanguages_ValueChanged);
            this.Params.Cmxr.UserMessages.TranslationModeEnabled.ValueChanged -= new EventHandler(SelectedLanguages_ValueChanged);
            this.Params.Cmxr.UserMessages.Messages.GetVar().InitFinished -= new EventHandler(SelectedLanguages_ValueChanged);
            this.ServiceProvider.TransTable.LanguageChanged -= new EventHandler(SelectedLanguages_ValueChanged);

            base.CleanupSP();
        }

        private void SelectedLanguages_ValueChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        /// <summary>
        /// Bind translation table.
        /// </summary>
        private void BindGrid()
        {
            // visual models for events
            IVisualModel cell1VM1 = new Zallevia.EditorSDK.Forms.Grid.VModelHeader(true);
            // cell1VM1 is the left-aligned model for the column headers. cell1VM2 keeps the
            // default alignment and is used for the row number cells.
            IVisualModel cell1VM2 = new Zallevia.EditorSDK.Forms.Grid.VModelHeader(true);
            cell1VM1.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            IVisualModel cell2VM1 = new Zallevia.EditorSDK.Forms.Grid.VModelText();
            IVisualModel cell2VM2 = new Zallevia.EditorSDK.Forms.Grid.VModelText();
            // Translation-language cells get a border built from the default bottom border's
            // colour, with two sides left empty and one side one pixel wider than the bottom
            // width.
            cell2VM2.Border = new RectangleBorder(Border.NoBorder, new Border(cell2VM2.Border.Bottom.Color, cell2VM2.Border.Bottom.Width + 1), Border.NoBorder, new Border(cell2VM2.Border.Bottom.Color, cell2VM2.Border.Bottom.Width));

            this.BeginInit();

            // Shrinking to a single cell first drops the rows and columns of the previous binding,
            // so no cells from a layout with a different column count survive the resize below.
            this.Redim(1, 1);//1 column for Index and 1 column for each language selected
            // show both languages?
            int columns = this.Params.Cmxr.UserMessages.TranslationModeEnabled.Value ? 2 : 1;
            // This is the index of the message column: 1 in single-language mode, right after the
            // number column, and 2 in translation mode, where column 1 holds the language name.
            int secondTranslationColumn = columns;

            // In translation mode this gives 200*2+1 = 401 rows and 3 columns; otherwise 201 rows
            // and 2 columns. Row 0 is the header row.
            this.Redim(200 * columns + 1, 1 + columns);
            this.Columns[0].Width = 40;
            this[0, 0].Value = this.Translations.ColumnHeaderNumber.TranslatedMsg;//Number

            if (columns > 1)
            {
                this.Columns[1].Width = 80;
                this[0, 1] = new Cell(this.Translations.UserMessagesColumnLanguage.TranslatedMsg) { VisualModel = cell1VM1 };//Language
                this[0, 1].Behaviors.Add(Zallevia.EditorSDK.Forms.Grid.BModelColumnHeader.NoSortNoResizeHeader);
            }

            this[0, secondTranslationColumn] = new Cell(this.Translations.UserMessagesColumnMessage.TranslatedMsg) { VisualModel = cell1VM1 };//Message
            this[0, secondTranslationColumn].Behaviors.Add(Zallevia.EditorSDK.Forms.Grid.BModelColumnHeader.NoSortNoResizeHeader);

            //UserMessages
            string mainLang = this.Params.Cmxr.UserMessages.MainLanguage.TextValue;
            string transLang = this.Params.Cmxr.UserMessages.TranslationLanguage.TextValue;
            // The message set is looked up by the part of the language text after its last
            // underscore; for "abc_xy" the key is "xy". Without an underscore, LastIndexOf returns
            // -1, so the whole text is used.
            CMXRC2VarsT.ITypeLanguageUserMessagesT mainLanguage = (CMXRC2VarsT.ITypeLanguageUserMessagesT)
                ((Zallevia.EditorSDK.Data.Variable)this.Params.Cmxr.UserMessages.Messages.GetVar())[mainLang.Substring(mainLang.LastIndexOf('_') + 1)];
            // This stays null outside translation mode and is only indexed inside the columns == 2
            // branch below.
            CMXRC2VarsT.ITypeLanguageUserMessagesT transLanguage = null;
            if (columns == 2)
            {
                transLanguage = (CMXRC2VarsT.ITypeLanguageUserMessagesT)
                ((Zallevia.EditorSDK.Data.Variable)this.Params.Cmxr.UserMessages.Messages.GetVar())[transLang.Substring(transLang.LastIndexOf('_') + 1)];
            }

            // rowIndex advances by the rows per message. In translation mode, message i = 0 uses
            // rows 1–2 and i = 1 uses rows 3–4; in single mode they use rows 1 and 2.
            for (int i = 0, rowIndex = 1; i < 200; i++, rowIndex += columns)
            {
                // row header
                this[rowIndex, 0] = new Cell(i + 1) { VisualModel = cell1VM2, RowSpan = columns };
                this[rowIndex, 0].Behaviors.Add(Zallevia.EditorSDK.Forms.Grid.BModelRowHeader.Default);

                if (columns > 1)
                {
                    // main language
                    this[rowIndex, 1] = new Zallevia.EditorSDK.Forms.Grid.DataCell(this.Params.Cmxr.UserMessages.MainLanguage) { VisualModel = cell2VM1 };
                    // The language cells only display the selected language variable and cannot be
                    // selected.
                    this[rowIndex, 1].Behaviors.Add(Unselectable.Default);
                }

                // main language message
                this[rowIndex, secondTranslationColumn] = new Zallevia.EditorSDK.Forms.Grid.DataCell(mainLanguage[i]) { VisualModel = cell2VM1, DataModel = new Zallevia.EditorSDK.Forms.Grid.DModelTextBox(typeof(string)) };
                this[rowIndex, secondTranslationColumn].Behaviors.Add(Zallevia.EditorSDK.Forms.Grid.BModelDataCommon.Default);

                if (columns == 2)
                {
                    // translation language
                    this[rowIndex + 1, 1] = new Zallevia.EditorSDK.Forms.Grid.DataCell(this.Params.Cmxr.UserMessages.TranslationLanguage) { VisualModel = cell2VM2 };
                    this[rowIndex + 1, 1].Behaviors.Add(Unselectable.Default);

                    // translation message
                    this[rowIndex + 1, secondTranslationColumn] = new Zallevia.EditorSDK.Forms.Grid.DataCell(transLanguage[i]) { VisualModel = cell2VM2, DataModel = new Zallevia.EditorSDK.Forms.Grid.DModelTextBox(typeof(string)) };
                    this[rowIndex + 1, secondTranslationColumn].Behaviors.Add(Zallevia.EditorSDK.Forms.Grid.BModelDataCommon.Default);
                }
            }
            // Every cell change since BeginInit is applied here as one update.
            this.EndInit();
        }
    }
}
