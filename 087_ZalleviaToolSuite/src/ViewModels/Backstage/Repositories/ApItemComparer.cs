/*
 * Sorts objects by the Version string of DeviceRepositoryItemViewModel. Descending order is
 * produced by swapping the two operands, not by negating the result. A version with exactly one
 * dot is compared first by the text after the dot, ignoring case. Only when that text ties is it
 * compared by the number before the dot. Every other case goes to VersionStringComparer.Default,
 * including non-numeric prefixes, other dot counts and objects that are not
 * DeviceRepositoryItemViewModel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Device;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    /// <summary>
    /// Comparer for Automation Profiles
    /// </summary>
    public class ApItemComparer : IComparer
    {
        public static readonly ApItemComparer Default = new ApItemComparer();

        public static readonly ApItemComparer Descending = new ApItemComparer(SortOption.Descending);

        private readonly SortOption _sortOption;

        public ApItemComparer(SortOption sortOption = SortOption.Ascending)
        {
            _sortOption = sortOption;
        }

        /// <inheritdoc />
        public int Compare(object x, object y)
        {
            // None makes every pair compare equal, so a sort keeps no particular order.
            if (_sortOption == SortOption.None)
            {
                return 0;
            }

            // For Descending, y's version goes into the first slot and x's into the second, so the
            // ascending logic below yields the reversed order.
            string xAsDeviceRepositoryItemViewModelVersion = _sortOption == SortOption.Ascending ? (x as DeviceRepositoryItemViewModel)?.Version : (y as DeviceRepositoryItemViewModel)?.Version;
            string yAsDeviceRepositoryItemViewModelVersion = _sortOption == SortOption.Ascending ? (y as DeviceRepositoryItemViewModel)?.Version : (x as DeviceRepositoryItemViewModel)?.Version;

            if (xAsDeviceRepositoryItemViewModelVersion != null && yAsDeviceRepositoryItemViewModelVersion != null)
            {
                var arr1 = xAsDeviceRepositoryItemViewModelVersion.Split('.');
                var arr2 = yAsDeviceRepositoryItemViewModelVersion.Split('.');

                if (arr1.Length == 2 && arr2.Length == 2)
                {
                    string arr1Text = arr1[1];
                    string arr2Text = arr2[1];

                    // The suffix decides before the number. For example, "10.a" sorts before "3.b"
                    // because "a" < "b". For "3.a" against "10.a", the suffixes tie, and 3 < 10
                    // gives -1.
                    var ret = StringComparer.InvariantCultureIgnoreCase.Compare(arr1Text, arr2Text);
                    if (ret != 0)
                        return ret;

                    int arr1Num;
                    int arr2Num;
                    // If either prefix is not an integer, the pair falls through to the general
                    // version comparer.
                    if (int.TryParse(arr1[0], out arr1Num) && int.TryParse(arr2[0], out arr2Num))
                    {
                        return arr1Num.CompareTo(arr2Num);
                    }

                }
            }
            
            return VersionStringComparer.Default.Compare(xAsDeviceRepositoryItemViewModelVersion,
                                                         yAsDeviceRepositoryItemViewModelVersion);
        }
    }
}
