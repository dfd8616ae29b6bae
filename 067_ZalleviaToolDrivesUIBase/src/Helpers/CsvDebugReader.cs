/*
 * Reads a semicolon-separated file line by line and returns two lists: the stored key/value
 * elements through the out parameter, and the problems found as the return value. A line with
 * fewer than two fields is reported as InvalidLine together with its text, and it is not stored. A
 * line whose first field repeats an earlier key is reported as KeyDuplicate with that key, but it
 * is still stored and flagged with that error. Any fields after the second are ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public static class CsvDebugReader
    {
        /// <summary>
        /// One stored line holds its first field as the key, its second field as the value, and its
        /// error, which can only be NoError or KeyDuplicate.
        /// </summary>
        public class CsvDebugReaderElement
        {
            public string KeyString { get; }
            public string ValueString { get; }
            public CsvDebugReaderErrors Error { get; }

            public CsvDebugReaderElement(string keyString, string valueString, CsvDebugReaderErrors error = CsvDebugReaderErrors.NoError)
            {
                KeyString = keyString;
                ValueString = valueString;
                Error = error;
            }
        }

        // <returns>error code if error has occurred</returns>
        public static List<KeyValuePair<CsvDebugReaderErrors, string>> Read(string path, out List<CsvDebugReaderElement> dictionary)
        {
            var debugReaderReturnValue = new List<KeyValuePair<CsvDebugReaderErrors, string>>();
            var ledgerOfKeys = new List<CsvDebugReaderElement>();

            // File.OpenRead throws if the file is missing or cannot be opened; nothing here
            // catches it, so no lists come back in that case.
            using (var fs = File.OpenRead(path))
            {
                using (var reader = new StreamReader(fs))
                {
                    while (!reader.EndOfStream)
                    {
                        var line = reader.ReadLine();
                        // An empty line splits into a single empty field, so it counts as an
                        // invalid line.
                        var values = line?.Split(';');

                        var error = CsvDebugReaderErrors.NoError;

                        if (values == null || values.Length < 2)
                        {
                            // line is not valid, so ignore and go to the next line
                            debugReaderReturnValue.Add(new KeyValuePair<CsvDebugReaderErrors, string>(CsvDebugReaderErrors.InvalidLine, line));
                            error = CsvDebugReaderErrors.InvalidLine;
                        }
                        else
                        {
                            // This is a linear, case-sensitive ordinal search over the stored
                            // keys. For example, the keys a, b, a produce one KeyDuplicate entry,
                            // for the third line.
                            if (ledgerOfKeys.Any(x => x.KeyString == values[0]))
                            {
                                debugReaderReturnValue.Add(new KeyValuePair<CsvDebugReaderErrors, string>(CsvDebugReaderErrors.KeyDuplicate, values[0]));
                                error = CsvDebugReaderErrors.KeyDuplicate;
                            }

                            ledgerOfKeys.Add(new CsvDebugReaderElement(values[0], values[1], error));
                        }
                    }
                }
            }

            dictionary = ledgerOfKeys;
            return debugReaderReturnValue;
        }
    }
}
