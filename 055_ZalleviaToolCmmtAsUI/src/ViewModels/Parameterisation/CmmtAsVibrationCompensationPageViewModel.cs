/*
 * Declares which device parameter backs each vibration compensation setting on the page. The
 * settings are three notch filters with frequency, bandwidth and a use-result flag, and two
 * shaping stages with an eigenfrequency and an enable flag. Each override keeps a
 * ToolParameterWrapper in its own field, carries a RepresentsParameter address, and raises
 * PropertyChanged with its own name when set. In every address the last field is one less than the
 * number in the property name.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsVibrationCompensationPageViewModel : VibrationCompensationPageViewModel
    {
        #region VibrationCompensation ParameterWrapper

        #region Filter

        /// <summary>
        /// The notch filter addresses come in three families: P1.40 for frequency, P1.49 for
        /// bandwidth and P1.51 for the use-result flag. Within each family the last field picks the
        /// filter, 0 for filter 1.
        /// </summary>
        private ToolParameterWrapper _notchFilterFrequency1;
        [RepresentsParameter("P1.40.0.0")]
        public override ToolParameterWrapper NotchFilterFrequency1
        {
            get => _notchFilterFrequency1;
            set
            {
                _notchFilterFrequency1 = value;
                OnPropertyChanged(nameof(NotchFilterFrequency1));
            }
        }

        /// <summary>
        /// The bandwidth family is P1.49. For filter 1 its last field is 0, matching the frequency
        /// at P1.40.0.0.
        /// </summary>
        private ToolParameterWrapper _notchFilterBandwidth1;

        [RepresentsParameter("P1.49.0.0")]
        public override ToolParameterWrapper NotchFilterBandwidth1
        {
            get => _notchFilterBandwidth1;
            set
            {
                _notchFilterBandwidth1 = value;
                OnPropertyChanged(nameof(NotchFilterBandwidth1));
            }
        }

        private ToolParameterWrapper _useNotchFilterResult1;

        [RepresentsParameter("P1.51.0.0")]
        public override ToolParameterWrapper UseNotchFilterResult1
        {
            get => _useNotchFilterResult1;
            set
            {
                _useNotchFilterResult1 = value;
                OnPropertyChanged(nameof(UseNotchFilterResult1));
            }
        }

        private ToolParameterWrapper _notchFilterFrequency2;
        [RepresentsParameter("P1.40.0.1")]
        public override ToolParameterWrapper NotchFilterFrequency2
        {
            get => _notchFilterFrequency2;
            set
            {
                _notchFilterFrequency2 = value;
                OnPropertyChanged(nameof(NotchFilterFrequency2));
            }
        }

        private ToolParameterWrapper _notchFilterBandwidth2;
        [RepresentsParameter("P1.49.0.1")]
        public override ToolParameterWrapper NotchFilterBandwidth2
        {
            get => _notchFilterBandwidth2;
            set
            {
                _notchFilterBandwidth2 = value;
                OnPropertyChanged(nameof(NotchFilterBandwidth2));
            }
        }

        private ToolParameterWrapper _useNotchFilterResult2;
        [RepresentsParameter("P1.51.0.1")]
        public override ToolParameterWrapper UseNotchFilterResult2
        {
            get => _useNotchFilterResult2;
            set
            {
                _useNotchFilterResult2 = value;
                OnPropertyChanged(nameof(UseNotchFilterResult2));
            }
        }

        private ToolParameterWrapper _notchFilterFrequency3;
        [RepresentsParameter("P1.40.0.2")]
        public override ToolParameterWrapper NotchFilterFrequency3
        {
            get => _notchFilterFrequency3;
            set
            {
                _notchFilterFrequency3 = value;
                OnPropertyChanged(nameof(NotchFilterFrequency3));
            }
        }

        private ToolParameterWrapper _notchFilterBandwidth3;
        [RepresentsParameter("P1.49.0.2")]
        public override ToolParameterWrapper NotchFilterBandwidth3
        {
            get => _notchFilterBandwidth3;
            set
            {
                _notchFilterBandwidth3 = value;
                OnPropertyChanged(nameof(NotchFilterBandwidth3));
            }
        }

        private ToolParameterWrapper _useNotchFilterResult3;
        [RepresentsParameter("P1.51.0.2")]
        public override ToolParameterWrapper UseNotchFilterResult3
        {
            get => _useNotchFilterResult3;
            set
            {
                // The use-result setter stores and notifies like the others; no check ties it to
                // its filter's frequency or bandwidth.
                _useNotchFilterResult3 = value;
                OnPropertyChanged(nameof(UseNotchFilterResult3));
            }
        }
        #endregion

        #region Shaping

        /// <summary>
        /// The shaping addresses use two families: P1.144317 for eigenfrequency and P1.144318 for
        /// the enable flag. The last field picks the stage, 0 for stage 1.
        /// </summary>
        private ToolParameterWrapper _eigenFrequency1;
        [RepresentsParameter("P1.144317.0.0")]
        public override ToolParameterWrapper EigenFrequency1
        {
            get => _eigenFrequency1;
            set
            {
                _eigenFrequency1 = value;
                OnPropertyChanged(nameof(EigenFrequency1));
            }
        }

        /// <summary>
        /// The enable flag for stage 1 is P1.144318.0.0, paired by last field with EigenFrequency1
        /// at P1.144317.0.0.
        /// </summary>
        private ToolParameterWrapper _enableShaping1;
        [RepresentsParameter("P1.144318.0.0")]
        public override ToolParameterWrapper EnableShaping1
        {
            get => _enableShaping1;
            set
            {
                _enableShaping1 = value;
                OnPropertyChanged(nameof(EnableShaping1));
            }
        }

        /// <summary>
        /// Stage 2 moves the last field to 1 in both families: P1.144317.0.1 here and P1.144318.0.1
        /// for its enable flag.
        /// </summary>
        private ToolParameterWrapper _eigenFrequency2;
        [RepresentsParameter("P1.144317.0.1")]
        public override ToolParameterWrapper EigenFrequency2
        {
            get => _eigenFrequency2;
            set
            {
                _eigenFrequency2 = value;
                OnPropertyChanged(nameof(EigenFrequency2));
            }
        }

        /// <summary>
        /// EnableShaping2 at P1.144318.0.1 is the last shaping address; only two stages are
        /// declared here.
        /// </summary>
        private ToolParameterWrapper _enableShaping2;
        [RepresentsParameter("P1.144318.0.1")]
        public override ToolParameterWrapper EnableShaping2
        {
            get => _enableShaping2;
            set
            {
                _enableShaping2 = value;
                // The notification uses the name EnableShaping2, which must match the property
                // name for bound views to refresh.
                OnPropertyChanged(nameof(EnableShaping2));
            }
        }
        #endregion

        #endregion
    }
}
