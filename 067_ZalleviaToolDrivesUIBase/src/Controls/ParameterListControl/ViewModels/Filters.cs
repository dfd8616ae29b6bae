// The base of the list filters and the id, value and unit filters, beside the name and adorner filters of this folder
// (the parameter list pages' filter list, the filter controls of this folder and the signal step of the wizards use
// them).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels
{
    /// <summary>
    /// A filter of a parameter list: it tells for each row whether it is shown. The edited state can be saved on "apply"
    /// and recovered on "cancel".
    /// </summary>
    public abstract class BaseFilterViewModel : INotifyPropertyChanged
    {
        private string _title;
        private bool _isFilterActive;
        private bool _saveIsFilterActive;
        private bool _isOnlineValue;
        private ITranslationContainer _translationContainer;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Whether the filter hides anything.
        /// </summary>
        public bool IsFilterActive
        {
            get => _isFilterActive;
            set
            {
                if (_isFilterActive == value)
                {
                    return;
                }

                _isFilterActive = value;
                OnPropertyChanged(nameof(IsFilterActive));
            }
        }

        /// <summary>
        /// Whether the list shows the device's values (online) rather than the project's.
        /// </summary>
        public bool IsOnlineValue
        {
            get => _isOnlineValue;
            set
            {
                _isOnlineValue = value;
                OnPropertyChanged(nameof(IsOnlineValue));
            }
        }

        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set
            {
                _translationContainer = value;
                OnPropertyChanged(nameof(TranslationContainer));
            }
        }

        /// <summary>
        /// True when the row passes the filter.
        /// </summary>
        public abstract bool FilterApply(IParameterViewerTemplateUser wrapper);

        public virtual void ResetFilter()
        {
            IsFilterActive = false;
        }

        public virtual void SaveData()
        {
            _saveIsFilterActive = IsFilterActive;
        }

        public virtual void RecoverData()
        {
            IsFilterActive = _saveIsFilterActive;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Filters by the parts of the parameter address (axis.id.indexer.list indexer); an empty part matches any value,
    /// a part is matched from its start.
    /// </summary>
    public class IdFilterViewModel : BaseFilterViewModel
    {
        private string[] _idTexts = { string.Empty, string.Empty, string.Empty, string.Empty };
        private string[] _savedIdTexts = { string.Empty, string.Empty, string.Empty, string.Empty };

        public string FirstIdText { get => _idTexts[0]; set => SetIdText(0, value); }

        public string SecondIdText { get => _idTexts[1]; set => SetIdText(1, value); }

        public string ThirdIdText { get => _idTexts[2]; set => SetIdText(2, value); }

        public string FourthIdText { get => _idTexts[3]; set => SetIdText(3, value); }

        private void SetIdText(int index, string value, [CallerMemberName] string propertyName = null)
        {
            _idTexts[index] = value?.Trim() ?? string.Empty;
            OnPropertyChanged(propertyName);
        }

        public override bool FilterApply(IParameterViewerTemplateUser wrapper)
        {
            IsFilterActive = _idTexts.Any(x => x.Length > 0);
            if (!IsFilterActive)
            {
                return true;
            }

            var parts = wrapper?.AddressString?.Split('.');
            if (parts == null)
            {
                return false;
            }

            for (int i = 0; i < _idTexts.Length; i++)
            {
                if (_idTexts[i].Length == 0)
                {
                    continue;
                }

                if (i >= parts.Length || !parts[i].StartsWith(_idTexts[i], StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }

        public override void ResetFilter()
        {
            FirstIdText = SecondIdText = ThirdIdText = FourthIdText = string.Empty;
            base.ResetFilter();
        }

        public override void SaveData()
        {
            _savedIdTexts = (string[])_idTexts.Clone();
            base.SaveData();
        }

        public override void RecoverData()
        {
            FirstIdText = _savedIdTexts[0];
            SecondIdText = _savedIdTexts[1];
            ThirdIdText = _savedIdTexts[2];
            FourthIdText = _savedIdTexts[3];
            base.RecoverData();
        }
    }

    /// <summary>
    /// Filters by the shown value: text values by their text, numbers by a range.
    /// </summary>
    public class ValueFilterViewModel : BaseFilterViewModel
    {
        private string _filterText = string.Empty;
        private string _minimumText = string.Empty;
        private string _maximumText = string.Empty;
        private string[] _saved = { string.Empty, string.Empty, string.Empty };

        public string FilterText
        {
            get => _filterText;
            set
            {
                _filterText = value ?? string.Empty;
                OnPropertyChanged(nameof(FilterText));
            }
        }

        public string MinimumText
        {
            get => _minimumText;
            set
            {
                _minimumText = value ?? string.Empty;
                OnPropertyChanged(nameof(MinimumText));
            }
        }

        public string MaximumText
        {
            get => _maximumText;
            set
            {
                _maximumText = value ?? string.Empty;
                OnPropertyChanged(nameof(MaximumText));
            }
        }

        public override bool FilterApply(IParameterViewerTemplateUser wrapper)
        {
            IsFilterActive = FilterText.Length > 0 || MinimumText.Length > 0 || MaximumText.Length > 0;
            if (!IsFilterActive)
            {
                return true;
            }

            var valueText = wrapper?.BindableValueText;
            if (valueText == null)
            {
                return false;
            }

            if (FilterText.Length > 0 && valueText.IndexOf(FilterText, StringComparison.OrdinalIgnoreCase) < 0)
            {
                return false;
            }

            if (MinimumText.Length == 0 && MaximumText.Length == 0)
            {
                return true;
            }

            if (!double.TryParse(valueText, NumberStyles.Float, CultureInfo.CurrentCulture, out var value))
            {
                return false;
            }

            if (double.TryParse(MinimumText, NumberStyles.Float, CultureInfo.CurrentCulture, out var minimum) && value < minimum)
            {
                return false;
            }

            return !(double.TryParse(MaximumText, NumberStyles.Float, CultureInfo.CurrentCulture, out var maximum) && value > maximum);
        }

        public override void ResetFilter()
        {
            FilterText = MinimumText = MaximumText = string.Empty;
            base.ResetFilter();
        }

        public override void SaveData()
        {
            _saved = new[] { FilterText, MinimumText, MaximumText };
            base.SaveData();
        }

        public override void RecoverData()
        {
            FilterText = _saved[0];
            MinimumText = _saved[1];
            MaximumText = _saved[2];
            base.RecoverData();
        }
    }

    /// <summary>
    /// Filters by unit: the units of the shown rows are offered and each can be switched off.
    /// </summary>
    public class UnitFilterViewModel : BaseFilterViewModel
    {
        private IEnumerable<object> _unitsList;
        private HashSet<string> _hiddenUnits = new HashSet<string>();
        private HashSet<string> _savedHiddenUnits = new HashSet<string>();

        /// <summary>
        /// The units offered (those of the rows the filter was determined from).
        /// </summary>
        public IEnumerable<object> UnitsList
        {
            get => _unitsList;
            set
            {
                _unitsList = value;
                OnPropertyChanged(nameof(UnitsList));
            }
        }

        /// <summary>
        /// The units that are switched off.
        /// </summary>
        public IEnumerable<string> HiddenUnits => _hiddenUnits;

        /// <summary>
        /// Offers the distinct units of the given rows (rows without a unit under an empty text).
        /// </summary>
        public void DetermineFilterUnits(IEnumerable items)
        {
            UnitsList = items?.OfType<IParameterViewerTemplateUser>()
                .Select(x => x.Unit ?? string.Empty)
                .Distinct()
                .OrderBy(x => x, StringComparer.CurrentCulture)
                .Cast<object>()
                .ToList();
        }

        /// <summary>
        /// Switches one unit on or off.
        /// </summary>
        public void SetUnitVisible(string unit, bool visible)
        {
            if (visible)
            {
                _hiddenUnits.Remove(unit ?? string.Empty);
            }
            else
            {
                _hiddenUnits.Add(unit ?? string.Empty);
            }

            OnPropertyChanged(nameof(HiddenUnits));
        }

        public override bool FilterApply(IParameterViewerTemplateUser wrapper)
        {
            IsFilterActive = _hiddenUnits.Count > 0;
            return !IsFilterActive || !_hiddenUnits.Contains(wrapper?.Unit ?? string.Empty);
        }

        public override void ResetFilter()
        {
            _hiddenUnits.Clear();
            OnPropertyChanged(nameof(HiddenUnits));
            base.ResetFilter();
        }

        public override void SaveData()
        {
            _savedHiddenUnits = new HashSet<string>(_hiddenUnits);
            base.SaveData();
        }

        public override void RecoverData()
        {
            _hiddenUnits = new HashSet<string>(_savedHiddenUnits);
            OnPropertyChanged(nameof(HiddenUnits));
            base.RecoverData();
        }
    }
}
