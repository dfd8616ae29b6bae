using Zallevia.Tool.Drives.UIBase.Helpers;
using System;

using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels
{
    /// <summary>
    ///     technical filter for parameter list element
    /// </summary>
    public class NameFilterViewModel : BaseFilterViewModel
    {
        #region private members

        #region properties

        private string _filterText = string.Empty;
        private string _saveFilterText = string.Empty;

        #endregion properties

        #endregion private members

        #region public members

        #region properties

        /// <summary>
        ///     filter text
        /// </summary>
        public string FilterText
        {
            get
            {
                return _filterText;
            }

            set
            {
                _filterText = value;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        #endregion properties

        #region methods

        #region public overrides

        /// <summary>
        ///     reinitializes the filter to initial state
        /// </summary>
        public override void ResetFilter()
        {
            FilterText = string.Empty;

            base.ResetFilter();
        }

        /// <summary>
        /// iterates filter over interface of wrapper.
        /// 
        /// ...passing interface to not be locked into simulated object to be respond by filter
        /// ...will be adaptable to plant or custom interfaces
        /// </summary>
        /// <param name="wrapper"></param>
        /// <returns></returns>
        public override bool FilterApply(IParameterViewerTemplateUser wrapper)
        {
            // IsFilterActive is only reported here. It does not short-circuit the match below.
            IsFilterActive = FilterText.Length > 0;

            // A null wrapper or a null name is rejected.
            string name = wrapper?.Name;

            if (name == null)
            {
                return false;
            }

            // The comparison ignores case. The whole-name distance is the fallback when the name
            // is shorter than the filter text and the loop below does not run.
            int distance = LevenshteinDistance.Compute(name.ToLower(), FilterText.ToLower());

            // Each substring of the name with the same length as the filter text is compared, and
            // the smallest distance wins. With empty filter text every window has length 0 and
            // distance 0, so every non-null name passes.
            for (int i = 0; i <= (name.Length - FilterText.Length); i++)
            {
                int newDistance = LevenshteinDistance.Compute(name.Substring(i, FilterText.Length).ToLower(), FilterText.ToLower());

                if (newDistance < distance)
                {
                    distance = newDistance;
                }
            }

            // The tolerance is max(0, length / 3 - 1). For example, "speed" (5) must appear
            // exactly, while "current" (7) allows one edit, so "currant" still matches.
            if (distance > Math.Max(0, FilterText.Length / 3 - 1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves complete data set of the filter
        /// </summary>
        public override void SaveData()
        {
            _saveFilterText = FilterText;

            base.SaveData();
        }

        /// <summary>
        /// Restores complete data set of the filter
        /// </summary>
        public override void RecoverData()
        {
            // The saved text is restored through the property so that bound views are notified.
            FilterText = _saveFilterText;

            base.RecoverData();
        }

        #endregion public overrides

        #endregion methods

        #endregion public members
    }
}
