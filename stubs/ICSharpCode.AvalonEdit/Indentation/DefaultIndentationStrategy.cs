// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Indentation): how a new line is indented.
namespace ICSharpCode.AvalonEdit.Indentation
{
    public interface IIndentationStrategy
    {
        /// <summary>The indentation of a new line after the given one.</summary>
        string GetIndentation(string previousLine);
    }

    /// <summary>A new line keeps the indentation of the line before.</summary>
    public class DefaultIndentationStrategy : IIndentationStrategy
    {
        public string GetIndentation(string previousLine)
        {
            var i = 0;
            while (previousLine != null && i < previousLine.Length && (previousLine[i] == ' ' || previousLine[i] == '\t'))
            {
                i++;
            }

            return previousLine?.Substring(0, i) ?? string.Empty;
        }
    }
}
