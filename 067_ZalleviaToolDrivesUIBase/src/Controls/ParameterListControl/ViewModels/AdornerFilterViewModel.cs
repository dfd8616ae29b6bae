using Zallevia.Tool.Drives.UIBase.Helpers;
using System;

using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels
{
    /// <summary>
    /// technical filter for parameter/monitoring list
    /// </summary>
    public class AdornerFilterViewModel : BaseFilterViewModel
    {

        #region private members

        #region properties

        /// <summary>
        /// All status flags start true, which means every status passes and the filter is inactive
        /// until one is cleared or text is entered.
        /// </summary>
        private bool _isFilterError = true;
        private bool _isFilterCritical = true;
        private bool _isFilterDirty = true;
        private bool _isFilterNormal = true;
        private string _descriptionFilterText = string.Empty;

        /// <summary>
        /// These are snapshots taken by SaveData and written back by RecoverData, so a cancel can
        /// return to the last saved state.
        /// </summary>
        private bool _recoverIsFilterError = true;
        private bool _recoverIsFilterCritical = true;
        private bool _recoverIsFilterDirty = true;
        private bool _recoverIsFilterNormal = true;
        private string _recoverDescriptionFilterText = string.Empty;

        #endregion properties

        #endregion private members

        #region public members

        #region properties

        /// <summary>
        /// Flag if this filter has to validate if validity is not ok (or if it is to be ignored)
        /// </summary>
        public bool IsFilterError
        {
            get
            {
                return _isFilterError;
            }

            set
            {
                _isFilterError = value;
                OnPropertyChanged(nameof(IsFilterError));
            }
        }

        /// <summary>
        /// Flag if this filter has to validate if critical flag is not ok (or if it is to be ignored)
        /// </summary>
        public bool IsFilterCritical
        {
            get
            {
                return _isFilterCritical;
            }
            set
            {
                _isFilterCritical = value;
                OnPropertyChanged(nameof(IsFilterCritical));
            }
        }

        /// <summary>
        /// Flag if this filter has to validate if dirty flag is not ok (or if it is to be ignored)
        /// </summary>
        public bool IsFilterDirty
        {
            get
            {
                return _isFilterDirty;
            }
            set
            {
                _isFilterDirty = value;
                OnPropertyChanged(nameof(IsFilterDirty));
            }
        }

        /// <summary>
        /// Flag if this filter has to validate if none of the other flags are ok (or if it is to be ignored)
        /// </summary>
        public bool IsFilterNormal
        {
            get
            {
                return _isFilterNormal;
            }
            set
            {
                _isFilterNormal = value;
                OnPropertyChanged(nameof(IsFilterNormal));
            }
        }

        /// <summary>
        /// Description filter
        /// </summary>
        public string DescriptionFilterText
        {
            get
            {
                return _descriptionFilterText;
            }
            set
            {
                _descriptionFilterText = value;
                OnPropertyChanged(nameof(DescriptionFilterText));
                // IsDescriptionFilterActive is derived from the text, so bindings to it are
                // notified here as well.
                OnPropertyChanged(nameof(IsDescriptionFilterActive));
            }
        }

        /// <summary>
        /// Flag that indicates, that the Description is ActiveFilter
        /// </summary>
        public bool IsDescriptionFilterActive
        {
            get
            {
                return !string.IsNullOrEmpty(_descriptionFilterText);
            }
        }

        #endregion properties

        #region methods

        #region public abstract overrides

        /// <summary>
        /// reinitializes the filter to initial state
        /// </summary>
        public override void ResetFilter()
        {
            IsFilterError = true;
            IsFilterCritical = true;
            IsFilterDirty = true;
            IsFilterNormal = true;
            DescriptionFilterText = string.Empty;

            // The base reset runs after the local fields are cleared, so any notification it
            // raises already sees the initial values.
            base.ResetFilter();
        }

        /// <summary>
        /// iterates filter over interface of wrapper.
        /// passing interface to not be locked into simulated object to be respond by filter
        /// will be adaptable to plant or custom interfaces
        /// </summary>
        /// <param name="wrapper"></param>
        /// <returns></returns>
        public override bool FilterApply(IParameterViewerTemplateUser wrapper)
        {
            // The filter counts as active when any status flag is cleared or description text is
            // present; an inactive filter accepts every row without reading the wrapper.
            IsFilterActive = !IsFilterError || !IsFilterCritical || !IsFilterDirty || !IsFilterNormal || DescriptionFilterText.Length > 0;

            if (!IsFilterActive)
            {
                return true;
            }

            string description = wrapper.Description;

            // A row that fails the description match is rejected before its status is checked, so
            // the status flags cannot bring it back.
            if (DescriptionFilterText.Length > 0 &&
                !CheckDescriptionForMatch(description))
            {
                return false;
            }

            // An invalid row is judged only by IsFilterError, even when it also has warnings. A
            // row with warnings is judged by IsFilterCritical, and only the remaining rows fall
            // through to IsFilterNormal.
            if (!wrapper.IsValid)
            {
                return IsFilterError;
            }
            
            if (wrapper.HasWarnings)
            {
                return IsFilterCritical;
            }

            return IsFilterNormal;                        
        }         

        /// <summary>
        /// Saves complete data set of the filter
        /// </summary>
        public override void SaveData()
        {
            _recoverIsFilterError = IsFilterError;
            _recoverIsFilterCritical = IsFilterCritical;
            _recoverIsFilterDirty = IsFilterDirty;
            _recoverIsFilterNormal = IsFilterNormal;
            _recoverDescriptionFilterText = DescriptionFilterText;

            base.SaveData();
        }

        /// <summary>
        /// Restores complete data set of the filter
        /// </summary>
        public override void RecoverData()
        {
            IsFilterError = _recoverIsFilterError;
            IsFilterCritical = _recoverIsFilterCritical;
            IsFilterDirty = _recoverIsFilterDirty;
            IsFilterNormal = _recoverIsFilterNormal;
            DescriptionFilterText = _recoverDescriptionFilterText;

            base.RecoverData();
        }

        #endregion public override overrides

        #region private methods

        /// <summary>
        /// helper function to check if there's a reasonable match between the description and the description filter.
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        private bool CheckDescriptionForMatch(string description)
        {
            // A null description never matches while description text is set.
            if (description != null)
            {
                // The first distance compares the whole strings. When the description is shorter
                // than the filter text, the loop does not run and this value decides the result.
                int distance = LevenshteinDistance.Compute(description.ToLower(), DescriptionFilterText.ToLower());
                
                // A window as long as the filter text slides over the description, and the best
                // window is kept, so a close substring anywhere in the text is accepted.
                for (int i = 0; i <= (description.Length - DescriptionFilterText.Length); i++)
                {
                    int newDistance = LevenshteinDistance.Compute(description.Substring(i, DescriptionFilterText.Length).ToLower(), DescriptionFilterText.ToLower());

                    if (newDistance < distance)
                    {
                        distance = newDistance;
                    }
                }

                // The number of allowed edits is text length / 3 - 1, but never below 0. For
                // example, lengths 1 to 5 need an exact window, 6 to 8 allow 1 edit and 9 to 11
                // allow 2.
                if (distance > Math.Max(0, DescriptionFilterText.Length / 3 - 1))
                {
                    return false;
                }

                return true;
            }

            return false;            
        }

        #endregion private methods

        #endregion methods

        #endregion public members

    }
}
