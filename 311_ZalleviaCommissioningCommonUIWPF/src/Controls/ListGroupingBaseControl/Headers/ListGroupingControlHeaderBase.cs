/*
 * Abstract base for grouping headers that gives each header a display text and an optional chain
 * of outer headers, and defines ordering, equality and hashing over that chain. Ordering compares
 * the outer headers pair by pair, then their counts, and only then the subclass's own comparison.
 * Equality compares outer headers and Text when both sides have outer headers, and defers entirely
 * to the subclass when neither has them. Subclasses supply the three Specific members, which
 * decide between headers that share the same outer chain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers
{
    /// <summary>
    /// Stellt die Header von <see cref="ListGroupingControlHeaderRowViewModel"/> grundlegenden Eigenschaften & Vergleichsmethoden bereit.
    /// </summary>
    [Serializable]
    public abstract class ListGroupingControlHeaderBase : IListGroupingControlHeader
    {
        #region Abstracts

        protected abstract int SpecificCompareTo(IListGroupingControlHeader other);

        protected abstract bool SpecificEquals(IListGroupingControlHeader other);

        protected abstract int SpecificGetHashCode();

        #endregion

        #region Ctor

        /// <summary>
        /// With params, a call that passes no outer headers gets an empty array, not null;
        /// OuterHeaders is null only when null is passed explicitly, and the two cases compare and
        /// test for equality differently.
        /// </summary>
        protected ListGroupingControlHeaderBase(string text, params IListGroupingControlHeader[] outerHeaders)
        {
            OuterHeaders = outerHeaders;
            Text = text;
        }

        #endregion

        #region Props

        public IReadOnlyCollection<IListGroupingControlHeader> OuterHeaders { get; }

        public string Text { get; }

        #endregion

        #region Methodes

        /// <summary>
        /// @inheritdoc
        /// </summary>
        public int CompareTo(object obj)
        {
            // Any object that is not a header, null included, sorts before this one.
            return obj is IListGroupingControlHeader other ? CompareTo(other) : 1;
        }

        /// <summary>
        /// Vergleicht den mittels <paramref name="other"/> übergebene Wert mit sich selbst.
        /// </summary>
        /// <param name="other">Zu vergleichender Wert.</param>
        /// <returns>0 wenn gleich groß, -1 wenn kleiner, 1 wenn größer.</returns>
        public int CompareTo(IListGroupingControlHeader other)
        {
            // When other is null its outer headers count as null, so a header without outer
            // headers calls SpecificCompareTo with null, and overrides must accept that.
            var otherOuterHeaders = other?.OuterHeaders;

            // A header whose OuterHeaders is null sorts before one that has a collection, even an
            // empty one.
            return OuterHeaders == null && otherOuterHeaders == null ? SpecificCompareTo(other)
                : OuterHeaders == null ? -1
                : otherOuterHeaders == null ? 1
                : CompareToOuterHeaders(otherOuterHeaders);

            int CompareToOuterHeaders(IReadOnlyCollection<IListGroupingControlHeader> otherOuterHeaders)
            {
                // The first differing pair decides; for outer headers [A, B] against [A, C] the
                // result is B.CompareTo(C).
                for (int i = 0; i < this.OuterHeaders.Count && i < otherOuterHeaders.Count; i++)
                {
                    var compareToResult = OuterHeaders.ElementAt(i).CompareTo(otherOuterHeaders.ElementAt(i));
                    if (compareToResult != 0) return compareToResult;
                }

                // When the shared prefix is equal, the shorter chain sorts first: [A] against [A,
                // B] gives -1; equal lengths fall through to the subclass comparison.
                return OuterHeaders.Count < otherOuterHeaders.Count ? -1
                    : OuterHeaders.Count > otherOuterHeaders.Count ? 1
                    : SpecificCompareTo(other);
            }
        }

        /// <summary>
        /// @inheritdoc
        /// </summary>
        public override bool Equals(object obj)
        {
            // Text is compared only in the branch with outer headers; when both sides have none,
            // SpecificEquals alone decides.
            return obj is IListGroupingControlHeader other
                   && (OuterHeaders == null && other.OuterHeaders == null
                       ? SpecificEquals(other)
                       : OuterHeaders != null
                         && other.OuterHeaders != null
                         && OuterHeaders.Count == other.OuterHeaders.Count
                         && EqualsOuterHeaders(other.OuterHeaders)
                         && Text == other.Text);

            bool EqualsOuterHeaders(IReadOnlyCollection<IListGroupingControlHeader> otherOuterHeaders)
            {
                for (int i = 0; i < OuterHeaders.Count && i < otherOuterHeaders.Count; i++)
                {
                    // The static object.Equals tolerates null entries and otherwise calls each
                    // outer header's own Equals, which recurses down the chain.
                    if (!Equals(OuterHeaders.ElementAt(i), otherOuterHeaders.ElementAt(i)))
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// @inheritdoc
        /// </summary>
        public override int GetHashCode()
        {
            // The list holds the outer headers followed by Text and the subclass's hash, so every
            // part that Equals compares feeds the combined value.
            List<object> temp = new List<object>(OuterHeaders ?? Array.Empty<IListGroupingControlHeader>()) { Text, SpecificGetHashCode() };
            return HashCode.Combine(temp.ToArray());
        }

        /// <summary>
        /// @inheritdoc
        /// </summary>
        [ExcludeFromCodeCoverage]
        public override string ToString()
        {
            return Text;
        }

        #endregion
    }
}
