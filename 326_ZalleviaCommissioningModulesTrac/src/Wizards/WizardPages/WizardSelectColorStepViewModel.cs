/*
 * Drives a wizard step for choosing a color, either through three byte-valued R, G and B editors
 * or through a six-digit hex string. Valid RGB text or a valid hex string becomes SelectedColor.
 * Setting SelectedColor then writes the color back into all three editors and the hex string, so
 * after every change both forms show the same color. The _isApplyingColor flag marks that
 * write-back, and while it is set the handlers ignore the notifications it causes, which keeps the
 * two input paths from feeding each other in a loop.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Media;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using EditValue = Zallevia.Commissioning.Modules.Trace.Parameters.EditValue<byte>;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards.WizardPages
{
    public class WizardSelectColorStepViewModel : BaseWizardViewModel
    {
        /// <summary>
        /// Matches exactly six hex digits in either case, with no leading '#' and no alpha.
        /// 'ff8000' matches, but '#FF8000' and 'F80' do not.
        /// </summary>
        private readonly Regex _hexColorRegex = new Regex("^([a-fA-F0-9]{6})$", RegexOptions.Compiled);
        private ColorEnterMode _colorEnterMode;
        private List<Color>? _defaultColors;
        private Color _selectedColor;
        private string? _hexColor;
        private EditValueViewModel? _r;
        private EditValueViewModel? _g;
        private EditValueViewModel? _b;
        private string? _errorMessage;
        /// <summary>
        /// True only while ApplyColor is running.
        /// </summary>
        private bool _isApplyingColor;

        public WizardSelectColorStepViewModel()
        {
            Title = LocalizedTexts.TraceChannelChangeColorWizardSelectColorStepTitle;
            ColorEnterMode = ColorEnterMode.Rgb;

            R = new EditValueViewModel(new EditValue(LocalizedTexts.ColorRgbTitle, LocalizedTexts.ColorRgbDescription, true));
            G = new EditValueViewModel(new EditValue(LocalizedTexts.ColorRgbTitle, LocalizedTexts.ColorRgbDescription, true));
            B = new EditValueViewModel(new EditValue(LocalizedTexts.ColorRgbTitle, LocalizedTexts.ColorRgbDescription, true));

            // Runs the RGB handler once as if every property had changed, so IsValid, ErrorMessage
            // and SelectedColor start out from the editors' initial text.
            ColorChannelPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
        }

        public List<Color>? DefaultColors
        {
            get => _defaultColors;
            set
            {
                _defaultColors = value;
                OnPropertyChanged(nameof(DefaultColors));
            }
        }

        /// <summary>
        /// A new brush is created on each read, and its change notification comes from the
        /// SelectedColor setter.
        /// </summary>
        public SolidColorBrush? SelectedColorBrush
        {
            get => new SolidColorBrush(SelectedColor);
        }

        public Color SelectedColor
        {
            get => _selectedColor;
            set
            {
                _selectedColor = value;
                OnPropertyChanged(nameof(SelectedColor));
                OnPropertyChanged(nameof(SelectedColorBrush));
                // IsValid is announced together with SelectedColor so that bindings re-read it,
                // although this setter does not change it.
                OnPropertyChanged(nameof(IsValid));

                ApplyColor();
            }
        }

        public ColorEnterMode ColorEnterMode
        {
            get => _colorEnterMode;
            set
            {
                _colorEnterMode = value;

                OnPropertyChanged(nameof(ColorEnterMode));
                OnPropertyChanged(nameof(IsHexVisible));
            }
        }

        public bool IsHexVisible
        {
            get => ColorEnterMode == ColorEnterMode.Hex;
        }

        public string? HexColorString
        {
            get => _hexColor;
            // Setting the hex string validates it and then converts it. Inside ApplyColor the
            // validation still runs but the conversion is skipped.
            set
            {
                _hexColor = value;

                OnPropertyChanged(nameof(HexColorString));

                ValidateHexColorString();
                HexColorStringToColor();
            }
        }

        /// <summary>
        /// The R, G and B setters move the ColorChannelPropertyChanged subscription from the old
        /// editor to the new one; assigning null only detaches.
        /// </summary>
        public EditValueViewModel? R
        {
            get => _r;
            set
            {
                if (_r != null)
                {
                    _r.PropertyChanged -= ColorChannelPropertyChanged;
                }

                _r = value;

                if (_r != null)
                {
                    _r.PropertyChanged += ColorChannelPropertyChanged;
                }

                OnPropertyChanged(nameof(R));
            }
        }

        public EditValueViewModel? G
        {
            get => _g;
            set
            {
                if (_g != null)
                {
                    _g.PropertyChanged -= ColorChannelPropertyChanged;
                }

                _g = value;

                if (_g != null)
                {
                    _g.PropertyChanged += ColorChannelPropertyChanged;
                }

                OnPropertyChanged(nameof(G));
            }
        }

        public EditValueViewModel? B
        {
            get => _b;
            set
            {
                if (_b != null)
                {
                    _b.PropertyChanged -= ColorChannelPropertyChanged;
                }

                _b = value;

                if (_b != null)
                {
                    _b.PropertyChanged += ColorChannelPropertyChanged;
                }

                OnPropertyChanged(nameof(B));
            }
        }

        public string? ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        private void ColorChannelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_isApplyingColor)
            {
                return;
            }

            // Only text changes are considered, along with an empty name meaning that everything
            // changed; other notifications from an editor are ignored.
            if (e.PropertyName.Length == 0 || e.PropertyName == nameof(EditValueViewModel.BindableValueText))
            {
                IsValid = IsRgbColorValid();

                ErrorMessage = string.Empty;

                if (!IsValid)
                {
                    ErrorMessage = LocalizedTexts.ColorRgbErrorMessage;
                    return;
                }

                // The text is parsed only after all three editors report no errors, and it is read
                // as decimal, so '255' gives 255.
                var r = System.Convert.ToByte(R?.BindableValueText);
                var g = System.Convert.ToByte(G?.BindableValueText);
                var b = System.Convert.ToByte(B?.BindableValueText);
                var color = Color.FromRgb(r, g, b);

                SelectedColor = color;
            }
        }

        private bool IsRgbColorValid()
        {
            // A null editor makes this false, because comparing a null bool? with false yields
            // false.
            return R?.HasErrors == false
                   && G?.HasErrors == false
                   && B?.HasErrors == false;
        }

        private void ValidateHexColorString()
        {
            ErrorMessage = string.Empty;

            // ValidateHexColorString sets IsValid and the message. HexColorStringToColor repeats
            // the match before parsing, so an invalid string never reaches Substring.
            if (_hexColorRegex.IsMatch(_hexColor!))
            {
                IsValid = true;
            }
            else
            {
                IsValid = false;
                ErrorMessage = LocalizedTexts.ColorHexErrorMessage;
            }
        }

        private void HexColorStringToColor()
        {
            if (_isApplyingColor)
            {
                return;
            }

            ErrorMessage = string.Empty;

            if (!(_hexColorRegex?.Match(HexColorString!).Success ?? false))
            {
                ErrorMessage = LocalizedTexts.ColorHexErrorMessage;
                return;
            }

            // Each pair of digits is read in base 16. Example: 'FF8000' gives red 255, green 128
            // and blue 0.
            var red = System.Convert.ToByte(HexColorString!.Substring(0, 2), 16);
            var green = System.Convert.ToByte(HexColorString.Substring(2, 2), 16);
            var blue = System.Convert.ToByte(HexColorString.Substring(4, 2), 16);

            SelectedColor = Color.FromRgb(red, green, blue);
            IsValid = true;
        }

        private void ApplyColor()
        {
            // If setting R raises a text change, then without this flag the handler would build a
            // color from the new R and the old G and B and reassign SelectedColor partway through
            // the update.
            _isApplyingColor = true;

            R?.SetAs(SelectedColor.R);
            G?.SetAs(SelectedColor.G);
            B?.SetAs(SelectedColor.B);

            // Color.ToString gives '#AARRGGBB', and dropping the first three characters removes
            // '#' and the alpha. Example: RGB 255, 128, 0 gives '#FFFF8000', which is stored as
            // 'FF8000'.
            string fullHex = SelectedColor.ToString();
            HexColorString = fullHex.Substring(3, fullHex.Length - 3);

            _isApplyingColor = false;
        }

        /// <summary>
        /// Reset switches back to RGB entry and drops the default palette; the selected color and
        /// the editor values stay as they are.
        /// </summary>
        protected override void Reset()
        {
            DefaultColors = null;

            ColorEnterMode = ColorEnterMode.Rgb;
        }

        protected override bool ShallExecuteNextItemAction()
        {
            return true;
        }

        /// <summary>
        /// Setting the editors to null detaches this view model's handlers from them.
        /// </summary>
        protected override void DisposeManaged()
        {
            R = null;
            G = null;
            B = null;
            DefaultColors = null;
        }
    }
}
