/*
 * Filters items by up to four address segments, each with its own text typed by the user. Setting
 * a segment's text also sets a private flag saying whether that segment takes part. FilterApply
 * reads those flags, and for each set flag the item's address must have that segment, and the
 * segment must match once both sides pass through
 * IdTupleFilterHelper.CleanIntegerNumericStringValue. ConfigureFilterSetup derives SegmentCount
 * and AddressPrefix from the items to be filtered. SaveData and RecoverData keep and restore a
 * snapshot of the four texts around the base class's own save and recover.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Helpers;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Localization;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels
{
    /// <summary>
    /// ViewModel for controlling the filter UI displayed by a UI element.
    /// </summary>
    public class IdFilterViewModel : BaseFilterViewModel
    {
        private string _addressPrefix;
        private string _firstIdText;
        private string _fourthIdText;

        /// <summary>
        /// Each flag records whether its text is non-empty. Only the matching text setter writes
        /// it, so a flag and its text always change together.
        /// </summary>
        private bool _filterByFirstId;
        private bool _filterBySecondId;
        private bool _filterByThirdId;
        private bool _filterByFourthId;
        private string _secondIdText;
        private uint? _segmentCount;
        private string _thirdIdText;
        /// <summary>
        /// SaveData fills these snapshot fields. They start as empty strings, so a RecoverData
        /// before any SaveData clears all four segment texts and their flags.
        /// </summary>
        private string _savedFirstIdText = string.Empty;
        private string _savedSecondIdText = string.Empty;
        private string _savedThirdIdText = string.Empty;
        private string _savedForthIdText = string.Empty;

        public IdFilterViewModel()
        {
            Title = LocalizedTexts.ListIDColumnText;
        }

        /// <summary>
        /// The setter has no equality check, so assigning the same text still raises change
        /// notifications. Null and empty both switch this segment off. The flag is updated before
        /// the text field, so its notification fires first.
        /// </summary>
        public string FirstIdText
        {
            get => _firstIdText;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FilterByFirstId = false;
                }
                else
                {
                    FilterByFirstId = true;
                }

                _firstIdText = value;
                OnPropertyChanged();
            }
        }

        public string SecondIdText
        {
            get => _secondIdText;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FilterBySecondId = false;
                }
                else
                {
                    FilterBySecondId = true;
                }

                _secondIdText = value;
                OnPropertyChanged();
            }
        }

        public string ThirdIdText
        {
            get => _thirdIdText;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FilterByThirdId = false;
                }
                else
                {
                    FilterByThirdId = true;
                }

                _thirdIdText = value;
                OnPropertyChanged();
            }
        }

        public string FourthIdText
        {
            get => _fourthIdText;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FilterByFourthId = false;
                }
                else
                {
                    FilterByFourthId = true;
                }

                _fourthIdText = value;
                OnPropertyChanged();
            }
        }

        private bool FilterByFirstId
        {
            get => _filterByFirstId;
            set
            {
                _filterByFirstId = value;
                OnPropertyChanged();
            }
        }

        private bool FilterBySecondId
        {
            get => _filterBySecondId;
            set
            {
                _filterBySecondId = value;
                OnPropertyChanged();
            }
        }

        private bool FilterByThirdId
        {
            get => _filterByThirdId;
            set
            {
                _filterByThirdId = value;
                OnPropertyChanged();
            }
        }

        private bool FilterByFourthId
        {
            get => _filterByFourthId;
            set
            {
                _filterByFourthId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// ConfigureFilterSetup writes the highest segment count here. Assigning an equal value
        /// returns early and raises no notification.
        /// </summary>
        public uint? SegmentCount
        {
            get => _segmentCount;
            set
            {
                if (value == _segmentCount)
                {
                    return;
                }

                _segmentCount = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The setter is private, so only ConfigureFilterSetup sets this, from the prefixes of the
        /// configured items.
        /// </summary>
        public string AddressPrefix
        {
            get => _addressPrefix;
            private set
            {
                if (value == _addressPrefix)
                {
                    return;
                }

                _addressPrefix = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The reset goes through the text setters, so the four flags are cleared too before the
        /// base reset runs.
        /// </summary>
        public override void ResetFilter()
        {
            FirstIdText = string.Empty;
            SecondIdText = string.Empty;
            ThirdIdText = string.Empty;
            FourthIdText = string.Empty;
            base.ResetFilter();
        }

        public override bool FilterApply(object item)
        {
            var wrapper = item as IAddressFilteredItem;

            // Every call refreshes IsFilterActive as a side effect. It is computed from the texts,
            // while the checks below read the flags; the text setters keep the two in step.
            IsFilterActive = FirstIdText?.Length > 0 || SecondIdText?.Length > 0 || ThirdIdText?.Length > 0 || FourthIdText?.Length > 0;

            // When no segment filter is set, every item passes, including items that are not
            // IAddressFilteredItem.
            if (!FilterByFirstId && !FilterBySecondId && !FilterByThirdId && !FilterByFourthId)
            {
                return true;
            }

            // A null wrapper or address makes the lifted comparison false, so such an item fails
            // any active segment check. For example, with FirstIdText "5" and ThirdIdText "2", an
            // item with a two-segment address is checked on segment 0 and then rejected by the
            // third check, because its SegmentCount is not greater than 2.
            if (FilterByFirstId &&
                (!(wrapper?.Address?.SegmentCount > 0) ||
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(wrapper.Address[0], null) !=
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(FirstIdText, null)))
            {
                return false;
            }

            if (FilterBySecondId &&
                (!(wrapper?.Address?.SegmentCount > 1) ||
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(wrapper.Address[1], null) !=
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(SecondIdText, null)))
            {
                return false;
            }

            if (FilterByThirdId &&
                (!(wrapper?.Address?.SegmentCount > 2) ||
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(wrapper.Address[2], null) !=
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(ThirdIdText, null)))
            {
                return false;
            }

            // The same pattern repeats for each index, and each check requires SegmentCount to
            // exceed the segment's index.
            if (FilterByFourthId &&
                (!(wrapper?.Address?.SegmentCount > 3) ||
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(wrapper.Address[3], null) !=
                 IdTupleFilterHelper.CleanIntegerNumericStringValue(FourthIdText, null)))
            {
                return false;
            }

            // Reaching this point means every active segment matched.
            return true;
        }

        /// <summary>
        /// The snapshot is taken before the base save, and RecoverData restores the texts in the
        /// same order.
        /// </summary>
        public override void SaveData()
        {
            _savedFirstIdText = FirstIdText;
            _savedSecondIdText = SecondIdText;
            _savedThirdIdText = ThirdIdText;
            _savedForthIdText = FourthIdText;
            base.SaveData();
        }

        /// <summary>
        /// Restoring goes through the setters, so the flags are recomputed from the recovered
        /// texts.
        /// </summary>
        public override void RecoverData()
        {
            FirstIdText = _savedFirstIdText;
            SecondIdText = _savedSecondIdText;
            ThirdIdText = _savedThirdIdText;
            FourthIdText = _savedForthIdText;
            base.RecoverData();
        }

        /// <summary>
        /// Configure how the filter is based on items to be filtered.
        /// </summary>
        /// <param name="filteredItems">Items to be filtered.</param>
        public override void ConfigureFilterSetup(IEnumerable<IFilteredItem> filteredItems)
        {
            // OfType drops null entries and items that are not IAddressFilteredItem. ToArray makes
            // sure the source is enumerated only once, although it is used for both SegmentCount
            // and AddressPrefix.
            var listFilteredItems = filteredItems?.OfType<IAddressFilteredItem>().ToArray();

            // A null source, or one with no address items, gives SegmentCount 0. Otherwise
            // SegmentCount is the maximum, with items that have no address counting as 0; for
            // example, counts 2 and 4 plus one missing address give 4.
            if (listFilteredItems?.Any() != true)
            {
                SegmentCount = 0;
            }
            else
            {
                SegmentCount = listFilteredItems.Max(x => x?.Address?.SegmentCount ?? 0);
            }

            // This also runs when listFilteredItems is null, and ApplyAddressPrefix turns a null
            // input into an empty string.
            AddressPrefix = ApplyAddressPrefix(listFilteredItems);
        }

        /// <summary>
        /// The method is virtual, so derived filters can build the prefix text differently from the
        /// same items.
        /// </summary>
        protected virtual string ApplyAddressPrefix(IEnumerable<IAddressFilteredItem> addressFilteredItems)
        {
            // ToLookup groups the items by prefix, so each distinct prefix appears once, and the
            // Where step drops the null key. For example, prefixes "A", null, "B", "A" give the
            // keys "A" and "B", which are joined as two entries separated by "|".
            var addressPrefixes = addressFilteredItems?.ToLookup(x => x?.Address?.VisualAddressPrefix)
                                       .Select(x => x.Key)
                                       .Where(x => x != null);

            // Joining an empty sequence also gives an empty string, so items that all lack a
            // prefix produce the same result as a null input.
            return addressPrefixes != null ? string.Join("|", addressPrefixes) : string.Empty;
        }
    }
}
