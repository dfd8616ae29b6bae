/*
 * Builds display-only, centered text cells for a SourceGrid-based grid and writes them at a given
 * row and column, taking their text from the editor's translation table or from named global
 * variables. The Create helpers turn a plain string, a translation key, or a variable's double,
 * unsigned or hex value into a cell. The Fill helpers put such a cell into the grid. Overloads
 * with an extra key show that key's translation when the value counts as missing, and each
 * overload tests its own condition for that. Every path ends in CreateCell, so all cells share its
 * alignment and its disabled editing.
 */
using System;
using System.Globalization;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public sealed class CustomCellFactory
    {
        /// <summary>
        /// The private constructor stops instances from being made, so the class is used only
        /// through its static members.
        /// </summary>
        private CustomCellFactory()
        {
        }

        /// <summary>
        /// Wraps the text in a string-typed cell, centers it and turns off editing, so the grid
        /// shows the value but the user cannot change it.
        /// </summary>
        public static Cell CreateCell(String message)
        {
            Cell cell = new Cell(message, typeof(String));
            // Each cell gets its own visual model, so CreateRowHeaderCell can change the alignment
            // of one cell without affecting any other cell.
            cell.VisualModel = new VModelText();
            cell.VisualModel.TextAlignment = ContentAlignment.MiddleCenter;
            cell.DataModel.EnableEdit = false;

            return cell;
        }

        /// <summary>
        /// Same as a translation cell but left-aligned, so labels in the header column line up on
        /// their left edge.
        /// </summary>
        public static Cell CreateRowHeaderCell(IEditorServiceProvider serviceProvider, String translationKey)
        {
            Cell cell = CreateTranslationCell(serviceProvider, translationKey);
            cell.VisualModel.TextAlignment = ContentAlignment.MiddleLeft;
            return cell;
        }

        public static Cell CreateTranslationCell(IEditorServiceProvider serviceProvider, String translationKey)
        {
            return CreateCell(serviceProvider.TransTable[translationKey].TranslatedMsg);
        }

        public static Cell CreateDoubleValueCell(IEditorServiceProvider serviceProvider, String valueString)
        {
            // Format "F" under the invariant culture gives fixed-point with two decimals and a '.'
            // separator whatever the UI culture is, e.g. 3.14159 becomes "3.14".
            return CreateCell(serviceProvider.GlobalVariables[valueString].Value.DoubleValue.ToString("F", CultureInfo.InvariantCulture));
        }

        public static Cell CreateUIntValueCell(IEditorServiceProvider serviceProvider, String valueString)
        {
            // Formats the variable's double value with the general invariant format, so 5.0 shows
            // as "5" and 2.5 as "2.5".
            return CreateCell(serviceProvider.GlobalVariables[valueString].Value.DoubleValue.ToString(CultureInfo.InvariantCulture));
        }

        public static Cell CreateHexValueCell(IEditorServiceProvider serviceProvider, String valueString)
        {
            // Format "X" gives uppercase hex with no prefix or padding, e.g. 255 becomes "FF".
            return CreateCell(serviceProvider.GlobalVariables[valueString].Value.UIntValue.ToString("X", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// An IntValue of zero shows the translation of the fallback key. Any other value goes
        /// through the text-based overload below.
        /// </summary>
        public static void FillEnumCell(IEditorServiceProvider serviceProvider, SDataGrid grid, Int32 rowNumber, Int32 colNumber, String valueString, String unkown)
        {
            if (serviceProvider.GlobalVariables[valueString].Value.IntValue != 0)
            {
                FillEnumCell(serviceProvider, grid, rowNumber, colNumber, valueString);
            }
            else
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, unkown);
            }
        }

        public static void FillEnumCell(IEditorServiceProvider serviceProvider, SDataGrid grid, Int32 rowNumber, Int32 colNumber, String valueString)
        {
            // Reads the variable's text form through SimpleVar and then uses that text as a
            // translation key.
            String value = ((SimpleVar)serviceProvider.GlobalVariables[valueString]).TextValue;
            // A non-null translation means the text is a known key, so the cell shows it
            // translated.
            if (serviceProvider.TransTable.Translate(value) != null)
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, value);
            }
            else
            {
                // For an untranslatable value, the raw text is placed into the translated
                // "unsupported" message format through its {0} placeholder.
                String cellContent = String.Format(CultureInfo.InvariantCulture,
                    TranslationsAccessor.GetTranslations(serviceProvider).DialogHardwareSynchronizationUnsupported.TranslatedMsg,
                    value);

                grid[rowNumber, colNumber] = CreateCell(cellContent);
                ((Cell)grid[rowNumber, colNumber]).ForeColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// The null test comes first and short-circuits, so no variable lookup happens with a null
        /// name. A value of exactly 0.0 also falls back to the fallback key.
        /// </summary>
        public static void FillDoubleValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber, String unkown)
        {
            if (valueString != null && serviceProvider.GlobalVariables[valueString].Value.DoubleValue != 0.0)
            {
                FillDoubleValueCell(serviceProvider, grid, valueString, rowNumber, colNumber);
            }
            else
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, unkown);
            }
        }

        public static void FillUIntValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber, String unkown)
        {
            // The check reads UIntValue, and the overload it calls formats DoubleValue.
            if (valueString != null && serviceProvider.GlobalVariables[valueString].Value.UIntValue != 0)
            {
                FillUIntValueCell(serviceProvider, grid, valueString, rowNumber, colNumber);
            }
            else
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, unkown);
            }
        }

        /// <summary>
        /// Only a null name leads to the fallback key. A false value still shows the translated
        /// "No".
        /// </summary>
        public static void FillBoolValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber, String unkown)
        {
            if (valueString != null)
            {
                FillBoolValueCell(serviceProvider, grid, valueString, rowNumber, colNumber);
            }
            else
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, unkown);
            }
        }

        /// <summary>
        /// Takes the translation ID of the Yes or No entry and passes it back through
        /// CreateTranslationCell, which looks it up in TransTable again to get the displayed text.
        /// </summary>
        public static void FillBoolValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber)
        {
            if (serviceProvider.GlobalVariables[valueString].Value.BoolValue)
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, TranslationsAccessor.GetTranslations(serviceProvider).DialogHardwareSynchronizationYes.ID);
            }
            else
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, TranslationsAccessor.GetTranslations(serviceProvider).DialogHardwareSynchronizationNo.ID);
            }
        }

        public static void FillHexValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber, String unkown)
        {
            // A zero value shows the fallback key, so this overload never displays a hex "0".
            if (valueString != null && serviceProvider.GlobalVariables[valueString].Value.UIntValue != 0)
            {
                FillHexValueCell(serviceProvider, grid, valueString, rowNumber, colNumber);
            }
            else
            {
                grid[rowNumber, colNumber] = CreateTranslationCell(serviceProvider, unkown);
            }
        }

        /// <summary>
        /// This overload and the other short Fill overloads write the cell unconditionally, with no
        /// null or zero check.
        /// </summary>
        public static void FillHexValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber)
        {
            grid[rowNumber, colNumber] = CreateHexValueCell(serviceProvider, valueString);
        }

        public static void FillDoubleValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber)
        {
            grid[rowNumber, colNumber] = CreateDoubleValueCell(serviceProvider, valueString);
        }

        public static void FillUIntValueCell(IEditorServiceProvider serviceProvider, SDataGrid grid, String valueString, Int32 rowNumber, Int32 colNumber)
        {
            grid[rowNumber, colNumber] = CreateUIntValueCell(serviceProvider, valueString);
        }
    }
}
