using System;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Localization;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Table
{
    /// <summary>
    /// Represents a Device's values that are displayed in the Overview table before a device is selected
    /// </summary>
    public class TableEntryViewModel : ObservableBase
    {
        private string _cableQualityText;
        private string _firmwareVersion;


        /// <summary>
        /// Creates a new instance of <see cref="TableEntryViewModel"/>
        /// </summary>
        public TableEntryViewModel(ushort apAddress, string moduleName, string firmwareVersion, CableQuality cableQuality, string productKey, double cableLengthInMillimeter, uint partNumber)
        {
            ProductKey = productKey;
            PartNumber = partNumber;
            // Computed once at construction; the property is read-only and never notifies.
            CableLength = GenerateLengthString(cableLengthInMillimeter);
            ApAddress = apAddress;
            ModuleName = moduleName;
            FirmwareVersion = firmwareVersion;
            SetCableQualityData(cableQuality);
        }

        public uint PartNumber { get; }

        /// <summary>
        /// Raises no change notification itself; bindings that need to refresh must use
        /// CableQualityText, which notifies.
        /// </summary>
        public CableQuality CableQuality { get; private set; }

        /// <summary>
        /// The product key of the module
        /// </summary>
        public string ProductKey { get; }

        /// <summary>
        /// The ApAddress of the module
        /// </summary>
        public ushort ApAddress { get; }

        /// <summary>
        /// The name of the module
        /// </summary>
        public string ModuleName { get; }

        public string CableLength { get; }

        /// <summary>
        /// Returns the Text of the current <see cref="CableQuality"/> which is shown to the user
        /// </summary>
        public string CableQualityText
        {
            get { return _cableQualityText; }
            private set
            {
                if (value == _cableQualityText)
                {
                    return;
                }
                _cableQualityText = value;

                OnPropertyChanged(nameof(CableQualityText));
            }
        }

        /// <summary>
        /// The firmware version
        /// </summary>
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set
            {
                if (_firmwareVersion == value)
                {
                    return;
                }
                _firmwareVersion = value;

                OnPropertyChanged(nameof(FirmwareVersion));
            }
        }

        private string GenerateLengthString(double cableLengthInMillimeter)
        {
            // Written as a negated comparison so NaN falls into this branch along with zero and
            // negative lengths, leaving the cell blank.
            if (!(cableLengthInMillimeter > 0))
            {
                return "";
            }

            // Converts millimetres to metres with one decimal, e.g. 12345 mm gives 12.3, shown as
            // "12.3 m". The interpolation uses the current culture, so the decimal separator may
            // be a comma.
            double m = Math.Round(cableLengthInMillimeter / 1000.0, 1);
            return $"{m} m";
        }

        /// <summary>
        /// Updates the <see cref="CableQuality"/> of the module of this entry, as well as the displayed text
        /// which represents the state
        /// </summary>
        /// <param name="cableQuality"><see cref="CableQuality"/> to be displayed/set</param>
        public void SetCableQualityData(CableQuality cableQuality)
        {
            // Skips the update when the quality is unchanged, so repeated measurements with the
            // same state don't rebuild the text.
            if (CableQuality == cableQuality)
            {
                return;
            }

            CableQuality = cableQuality;
            UpdateCableQualityDisplay();
        }

        private void UpdateCableQualityDisplay()
        {
            CableQualityText = GetCableQualityText();
        }

        private string GetCableQualityText()
        {
            switch (CableQuality)
            {
                case CableQuality.Analysing:
                    return LocalizedTexts.CPX_AP_CableQuality_State_Analyzing;
                case CableQuality.Good:
                    return LocalizedTexts.CPX_AP_CableQuality_State_Good;
                case CableQuality.Weak:
                    return LocalizedTexts.CPX_AP_CableQuality_State_Weak;
                // The initial state shows an empty cell rather than a status text.
                case CableQuality.NotAnalysed:
                    return String.Empty;
                // Any other value, including ones added to the enum later, is shown as not
                // available.
                default:
                    return LocalizedTexts.CPX_AP_CableQuality_State_NotAvailable;
            }
        }
    }
}
