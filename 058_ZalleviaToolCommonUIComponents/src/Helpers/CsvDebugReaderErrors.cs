/*
 * Result codes for a CSV reader: no error, duplicate key, invalid line.
 */
namespace Zallevia.Tool.CommonUIComponents.Helpers
{
    public enum CsvDebugReaderErrors
    {
        NoError,
        KeyDuplicate,
        InvalidLine
    }
}
