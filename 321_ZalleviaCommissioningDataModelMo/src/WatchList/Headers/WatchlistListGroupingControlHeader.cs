/*
 * Watch-list grouping header identified by its text together with a data-model index. Equality and
 * the hash code use both values. Ordering sorts by data-model index first and by ordinal text
 * second. Null text sorts before non-null text, and a header of any other type sorts after this
 * one.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using System;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.Headers
{
    [Serializable]
    public sealed class WatchlistListGroupingControlHeader : ListGroupingControlHeaderBase
    {
        public int DataModelIndex { get; }

        public WatchlistListGroupingControlHeader(string text, int dataModelIndex) : base(text, [])
        {
            DataModelIndex = dataModelIndex;
        }

        protected override int SpecificGetHashCode() => HashCode.Combine(Text, DataModelIndex);

        protected override bool SpecificEquals(IListGroupingControlHeader other) =>
            other is WatchlistListGroupingControlHeader header &&
            DataModelIndex == header.DataModelIndex &&
            Text == header.Text;

        protected override int SpecificCompareTo(IListGroupingControlHeader other)
        {
            string thisText = Text;
            string otherText = other?.Text;

            // Null text sorts first; when both texts are null, neither branch applies and the
            // comparison falls through to the index.
            if (thisText == null && otherText != null)
            {
                return -1;
            }
            if (otherText == null && thisText != null)
            {
                return 1;
            }

            if (other is not WatchlistListGroupingControlHeader otherHeader)
            {
                return -1;
            }

            // The index dominates the text; for example, index 1 "Z" sorts before index 2 "A".
            if (DataModelIndex < otherHeader.DataModelIndex)
            {
                return -1;
            }
            if (DataModelIndex > otherHeader.DataModelIndex)
            {
                return 1;
            }

            // Ordinal comparison is case-sensitive and culture-independent, so "B" sorts before
            // "a".
            int comparisonResult = string.Compare(thisText, otherText, StringComparison.Ordinal);
            if (comparisonResult != 0)
            {
                return comparisonResult;
            }

            return 0;
        }
    }
}
