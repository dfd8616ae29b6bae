/*
 * Compares trace channel row profiles by value: channel id, color, comment, checked state, address
 * text, data model and selected bit indexes, where a null and an empty bit selection count as the
 * same. GetHashCode leaves the bit indexes out when there are none, so two profiles that differ
 * only by a null against an empty selection still hash alike.
 */
namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Interfaces.TraceConfigurationProfiles.Profiles;

    /// <summary>
    /// TraceChannelRow comparer.
    /// </summary>
    public class TraceChannelRowProfileComparer : IEqualityComparer<ITraceChannelRowProfile>
    {
        #region Methods

        /// <inheritdoc />
        public bool Equals(ITraceChannelRowProfile x, ITraceChannelRowProfile y)
        {
            // The same reference, including both null, is equal before any member is read.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null)
            {
                return false;
            }

            if (y == null)
            {
                return false;
            }

            // Bit indexes compare in order, so [1, 2] and [2, 1] differ, while null against an
            // empty list matches through the first branch.
            if (x.ChannelId == y.ChannelId &&
                Equals(x.ColorObject, y.ColorObject) &&
                x.Comment == y.Comment &&
                x.IsChecked == y.IsChecked &&
                Equals(x.AddressString, y.AddressString) &&
                Equals(x.DataModel, y.DataModel) &&
                ((x.SelectedBitIndexes == null ||
                  !x.SelectedBitIndexes.Any()) &&
                 (y.SelectedBitIndexes == null ||
                  !y.SelectedBitIndexes.Any()) ||
                 (x.SelectedBitIndexes != null &&
                  y.SelectedBitIndexes != null &&
                  x.SelectedBitIndexes.SequenceEqual(y.SelectedBitIndexes))))
            {
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public int GetHashCode(ITraceChannelRowProfile obj)
        {
            if (obj.SelectedBitIndexes != null && obj.SelectedBitIndexes.Any())
            {
                // The indexes are boxed to objects for Combine and folded into one value that is
                // joined with the other fields.
                var selectedBitIndexesHash = HashCode.Combine(obj.SelectedBitIndexes.Cast<object>().ToArray());
                return HashCode.Combine(new object[]
                {
                    obj.ChannelId,
                    obj.ColorObject,
                    obj.Comment,
                    obj.IsChecked,
                    obj.AddressString,
                    obj.DataModel,
                    selectedBitIndexesHash
                });
            }

            // A null or empty selection hashes without a bit term, matching Equals.
            return HashCode.Combine(new object[]
            {
                obj.ChannelId,
                obj.ColorObject,
                obj.Comment,
                obj.IsChecked,
                obj.AddressString,
                obj.DataModel
            });
        }

        #endregion
    }
}
