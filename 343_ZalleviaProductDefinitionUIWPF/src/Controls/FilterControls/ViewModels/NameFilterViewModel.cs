/*
 * Fuzzy name filter. An item passes when its name, or some stretch of the name as long as the
 * filter text, is within a small distance of the filter text. Both sides are upper-cased
 * invariantly and compared through LevenshteinDistance.Compute. The allowed distance grows with
 * the filter length. SaveData and RecoverData keep and restore the filter text around the base
 * class's save and recover.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Localization;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels
{
    /// <summary>
    /// ViewModel for Name Filter.
    /// </summary>
    public class NameFilterViewModel : BaseFilterViewModel
    {
        private string _filterText = string.Empty;
        private string _saveFilterText = string.Empty;

        public NameFilterViewModel()
        {
            Title = LocalizedTexts.ListNameColumnText;
        }

        public string FilterText
        {
            get => _filterText;
            set
            {
                _filterText = value;
                OnPropertyChanged();
            }
        }

        public override void ResetFilter()
        {
            FilterText = string.Empty;
            base.ResetFilter();
        }

        public override bool FilterApply(object item)
        {
            var wrapper = item as INameFilteredItem;
            // Every call updates IsFilterActive. An item with no name is rejected just below, even
            // when the filter text is empty.
            IsFilterActive = FilterText.Length > 0;
            var itemText = wrapper?.Name;
            if (itemText == null)
            {
                return false;
            }

            // The search starts from the distance to the whole name. When the filter text is
            // longer than the name, the loop does not run and this whole-name distance is the only
            // candidate.
            int distanceCalculation = LevenshteinDistance.Compute(itemText.ToUpperInvariant(), FilterText.ToUpperInvariant());

            // A window of FilterText.Length slides over the name, and the smallest distance is
            // kept; for a 10-character name and a 4-character filter, the start indices run from 0
            // to 6.
            for (int index = 0; index <= itemText.Length - FilterText.Length; index++)
            {
                int tempDistanceCalculation = LevenshteinDistance.Compute(itemText.Substring(index, FilterText.Length).ToUpperInvariant(), FilterText.ToUpperInvariant());
                if (tempDistanceCalculation < distanceCalculation)
                {
                    distanceCalculation = tempDistanceCalculation;
                }
            }

            // The allowed distance is FilterText.Length / 3 - 1 with integer division, never below
            // 0. Filters of up to 5 characters therefore need distance 0, filters of 6 to 8
            // characters allow 1, and 9 characters allow 2.
            if (distanceCalculation > Math.Max(0, (FilterText.Length / 3) - 1))
            {
                return false;
            }

            return true;
        }

        public override void SaveData()
        {
            _saveFilterText = FilterText;
            base.SaveData();
        }

        public override void RecoverData()
        {
            FilterText = _saveFilterText;
            base.RecoverData();
        }
    }
}
