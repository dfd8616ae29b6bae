using System;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers
{
    /// <summary>
    /// This class represents a text header of the <see cref="ListGroupingBaseControl{TEntity}" /> class.
    /// </summary>
    [Serializable]
    public sealed class TextListGroupingControlHeader : ListGroupingControlHeaderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextListGroupingControlHeader" /> class.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="outerHeaders">Outer headers.</param>
        public TextListGroupingControlHeader(string text, params IListGroupingControlHeader[] outerHeaders)
            : base(text, outerHeaders)
        {
        }

        /// <inheritdoc />
        protected override int SpecificGetHashCode()
        {
            // Hashes only Text, matching SpecificEquals, so equal texts always give equal hashes.
            return Text != null ? Text.GetHashCode() : 0;
        }

        /// <inheritdoc />
        protected override bool SpecificEquals(IListGroupingControlHeader other)
        {
            var addressDifferentlyTypedOther = other;
            // A null other is never equal; otherwise only the texts are compared,
            // case-sensitively.
            return addressDifferentlyTypedOther != null && Text == addressDifferentlyTypedOther.Text;
        }

        /// <inheritdoc />
        protected override int SpecificCompareTo(IListGroupingControlHeader other)
        {
            var thisText = Text;
            var otherText = other != null ? other.Text : null;

            // Two null texts are equal; otherwise a null own text sorts first and a null other
            // text sorts last.
            if (thisText == null && otherText == null) return 0;
            if (thisText == null) return -1;
            if (otherText == null) return 1;

            // Ordinal order compares UTF-16 code units regardless of culture, so "B" sorts before
            // "a".
            return string.Compare(thisText, otherText, StringComparison.Ordinal);
        }
    }
}
