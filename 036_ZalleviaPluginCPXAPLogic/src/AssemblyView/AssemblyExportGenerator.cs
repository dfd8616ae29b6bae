/*
 * Builds two text renderings of a sequence of assembly entries: a tab-separated block with a title
 * for copying, and a quoted comma-separated table for CSV export. Both static methods share no
 * state and use the same six columns in the same order, with the Module column filled from
 * ApAddress. Each writes a header row, then one row per entry. With no entries, only the header
 * (plus the title, for the copy text) is returned.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.Plugin.CPX_AP.Logic.AssemblyView
{
    public class AssemblyExportGenerator
    {
        /// <summary>
        /// The text starts with the page title, " - " and masterName, followed by one blank line
        /// and then a tab-separated header row; values are appended as they are, with no quoting.
        /// </summary>
        public static string GetCopyData(IEnumerable<IAssemblyEntry> entries, string masterName)
        {
            var sb = new StringBuilder();
            sb
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewPageTitle)
                .Append(" - ")
                .Append(masterName)
                .Append("\r\n\r\n");
            sb
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewOffset).Append("\t")
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewBitLength).Append("\t")
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewModule).Append("\t")
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewChannel).Append("\t")
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewDataType).Append("\t")
                .Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewName);
            foreach (var entry in entries)
            {
                // The line break goes before each row rather than after it, so the result never
                // ends with a trailing CRLF.
                sb.Append("\r\n");
                sb.Append(entry.Offset).Append("\t");
                sb.Append(entry.BitLength).Append("\t");
                sb.Append(entry.ApAddress).Append("\t");
                sb.Append(entry.ChannelId).Append("\t");
                sb.Append(entry.DataType).Append("\t");
                sb.Append(entry.Name);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Unlike the copy text, there is no title line; every header and value is wrapped in
        /// double quotes and separated by commas.
        /// </summary>
        public static string GetCsvData(IEnumerable<IAssemblyEntry> entries)
        {
            var sb = new StringBuilder();
            sb
                .Append("\"").Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewOffset).Append("\",")
                .Append("\"").Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewBitLength).Append("\",")
                .Append("\"").Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewModule).Append("\",")
                .Append("\"").Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewChannel).Append("\",")
                .Append("\"").Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewDataType).Append("\",")
                .Append("\"").Append(LocalizedTexts.CPX_AP_CtxParamAssemblyViewName).Append("\"");
            foreach (var entry in entries)
            {
                sb.Append("\r\n");
                sb.Append("\"").Append(entry.Offset).Append("\",");
                sb.Append("\"").Append(entry.BitLength).Append("\",");
                sb.Append("\"").Append(entry.ApAddress).Append("\",");
                sb.Append("\"").Append(entry.ChannelId).Append("\",");
                // Only DataType and Name have embedded quotes doubled, so a Name of a"b is written
                // as "a""b"; interpolation turns a null into an empty string before Replace runs.
                sb.Append("\"").Append($"{entry.DataType}".Replace("\"", "\"\"")).Append("\",");
                sb.Append("\"").Append($"{entry.Name}".Replace("\"", "\"\"")).Append("\"");
            }

            return sb.ToString();
        }
    }
}
