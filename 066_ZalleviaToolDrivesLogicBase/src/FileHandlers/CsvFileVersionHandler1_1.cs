// The 1.1 device, internal, online-snapshot and on-device handlers name neither version nor separator and write their
// content through AddContentTo(StringWriter). The comment header (version, plug-in type and version) stays with
// CsvFileVersionHandlerBase; a 1.1 file adds the decimal separator of the culture it was written in, which the handlers
// use to show the texts of numbers.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers
{
    /// <summary>Base of the version 1.1 CSV files: ';' separated, written header first, then the handler's own lines.</summary>
    public abstract class CsvFileVersionHandler1_1 : CsvFileVersionHandlerBase
    {
        public const string FileVersion = "1.1";

        public const string DecimalSeparatorMarker = "DecimalSeparator";

        /// <summary>The decimal separator of the file (the current culture's until a file names another).</summary>
        public string DecimalSeparator { get; private set; } = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public override string Version => FileVersion;

        public override char Separator => ';';

        public override void AddContentTo(StringWriter sw, object dataObject)
        {
            base.AddContentTo(sw, dataObject);
            sw.WriteLine($"{CommentSign}{DecimalSeparatorMarker}{HeaderInfoSplit}{CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator}");
            AddContentTo(sw);
        }

        /// <summary>Writes the handler's lines after the comment header.</summary>
        public abstract void AddContentTo(StringWriter sw);

        protected override string FileContentPreprocessing(string fileContent) => fileContent;

        protected override void ParseAndProcessAdditionalCommentLine(string key, string value)
        {
            if (string.Equals(key?.Trim(), DecimalSeparatorMarker, System.StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(value))
            {
                DecimalSeparator = value.Trim();
            }
        }

        protected override void DataLineBeforeParsing(string[] lines)
        {
        }

        protected override void ParseLinesAndSetValue(IMessenger messenger, IEnumerable<string> lines)
        {
        }
    }
}
