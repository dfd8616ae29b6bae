/*
 * Builds ServiceFile lists either from a text file with one source and destination per line or
 * from a list of remote paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zallevia.Scan.Services
{
    public class ServiceFileParser
    {
        /// <summary>
        /// Format arguments: file path, line number and reason.
        /// </summary>
        private const string Error = "Error in file '{0}' line:{1} - {2}";

        /// <summary>
        /// Parses the file line by line; the first bad line throws ServiceFileParserException with
        /// its 1-based number, and an empty line also throws because it has no destination.
        /// </summary>
        public static List<ServiceFile> GetServiceFiles(string path)
        {
            var result = new List<ServiceFile>();
            uint lineNumber = 1;
            using (var streamReader = new StreamReader(path))
            {
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    result.Add(ParseLine(path, line, lineNumber));
                    lineNumber++;
                }
            }

            return result;
        }

        public static List<ServiceFile> GetServiceFiles(List<string> fileList)
        {
            var result = new List<ServiceFile>();
            for (int i = 0; i < fileList.Count; i++)
            {
                if (fileList[i] != string.Empty)
                {
                    // Only Uri is set; a leading "/" is added unless the entry starts with "//",
                    // e.g. data/a.txt becomes /data/a.txt. Empty strings are skipped.
                    result.Add(fileList[i].StartsWith("//") ? new ServiceFile{Uri = fileList[i]} : new ServiceFile{Uri = "/" + fileList[i]});
                }
            }

            return result;
        }

        /// <summary>
        /// Splits on spaces outside double quotes; the quotes toggle inComma and are dropped, e.g.
        /// "C:\My Files\a.txt" /a.txt gives the parts C:\My Files\a.txt and /a.txt.
        /// </summary>
        private static ServiceFile ParseLine(string path, string line, uint lineNumber)
        {
            var inComma = false;
            var parts = new List<string>();
            var sb = new StringBuilder();
            foreach (var ch in line)
            {
                switch (ch)
                {
                    case '"':
                        inComma = !inComma;
                        break;
                    case ' ':
                        if (inComma)
                        {
                            sb.Append(ch);
                        }
                        else
                        {
                            // Two spaces in a row produce an empty part, so such a line counts
                            // more than two entries and is rejected.
                            parts.Add(sb.ToString().Trim());
                            sb = new StringBuilder();
                        }
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }

            if (inComma)
            {
                throw new ServiceFileParserException(lineNumber, string.Format(Error, path, lineNumber, "closing comma not found!"));
            }

            parts.Add(sb.ToString().Trim());
            // Exactly two parts are required: the source becomes Path and the destination Uri.
            if (parts.Count == 1)
            {
                throw new ServiceFileParserException(lineNumber, string.Format(Error, path, lineNumber, "no destination found within this line!"));
            }

            if (parts.Count > 2)
            {
                throw new ServiceFileParserException(lineNumber, string.Format(Error, path, lineNumber, "more than just source and destination entries found within this line!"));
            }

            return new ServiceFile { Path = parts[0], Uri = parts[1] };
        }
    }
}
