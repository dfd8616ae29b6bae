// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Search): finding a pattern in a text (plain text, wildcards or a
// regular expression; case and whole words as asked).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Search
{
    public enum SearchMode
    {
        Normal,
        RegEx,
        Wildcard,
    }

    /// <summary>A match of a search.</summary>
    public interface ISearchResult : ISegment
    {
    }

    public interface ISearchStrategy
    {
        IEnumerable<ISearchResult> FindAll(ITextSource document, int offset, int length);
    }

    public static class SearchStrategyFactory
    {
        public static ISearchStrategy Create(string searchPattern, bool ignoreCase, bool matchWholeWords, SearchMode mode)
        {
            if (searchPattern == null)
            {
                throw new ArgumentNullException(nameof(searchPattern));
            }

            var pattern = mode == SearchMode.RegEx ? searchPattern
                : mode == SearchMode.Wildcard ? Regex.Escape(searchPattern).Replace(@"\*", ".*").Replace(@"\?", ".")
                : Regex.Escape(searchPattern);
            if (matchWholeWords)
            {
                pattern = @"\b" + pattern + @"\b";
            }

            var options = RegexOptions.Multiline | (ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            return new RegexSearchStrategy(new Regex(pattern, options));
        }

        private sealed class RegexSearchStrategy : ISearchStrategy
        {
            private readonly Regex _regex;

            public RegexSearchStrategy(Regex regex)
            {
                _regex = regex;
            }

            public IEnumerable<ISearchResult> FindAll(ITextSource document, int offset, int length)
            {
                var end = offset + length;
                for (var match = _regex.Match(document.Text, offset); match.Success && match.Index + match.Length <= end; match = match.NextMatch())
                {
                    if (match.Length == 0)
                    {
                        continue;
                    }

                    yield return new SearchResult { StartOffset = match.Index, Length = match.Length };
                }
            }
        }

        private sealed class SearchResult : TextSegment, ISearchResult
        {
            int ISegment.Offset => StartOffset;
        }
    }
}
