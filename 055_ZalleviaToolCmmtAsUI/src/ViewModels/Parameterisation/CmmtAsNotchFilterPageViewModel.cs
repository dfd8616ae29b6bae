/*
 * Specialises the shared notch-filter page by overriding nine wrapper properties, three for each
 * of three filters: a frequency, a bandwidth and a UseNotchFilterResult entry. Every property is
 * tagged with a RepresentsParameter attribute using EssentialType.View and the same notch-filter
 * manual text. The three filters reuse the identifier stems P1.40, P1.49 and P1.51 and are told
 * apart only by the last identifier segment. Each setter stores the wrapper and then raises
 * OnPropertyChanged with the property's name; the wrappers are supplied from outside, so each
 * getter returns null until its setter has run.
 */
using Zallevia.Tool.Drives.UIBase;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsNotchFilterPageViewModel : NotchFilterPageViewModel
    {
        /// <summary>
        /// Backing fields grouped by filter number in the same order as the properties; nothing in
        /// this class writes them except the setters.
        /// </summary>
        private ToolParameterWrapper _notchFilterFrequency1;

        private ToolParameterWrapper _notchFilterBandwidth1;

        private ToolParameterWrapper _useNotchFilterResult1;

        private ToolParameterWrapper _notchFilterFrequency2;

        private ToolParameterWrapper _notchFilterBandwidth2;

        private ToolParameterWrapper _useNotchFilterResult2;

        private ToolParameterWrapper _notchFilterFrequency3;

        private ToolParameterWrapper _notchFilterBandwidth3;

        private ToolParameterWrapper _useNotchFilterResult3;

        /// <summary>
        /// The first filter's identifiers end in .0.0. The filter number in each property name is
        /// one more than that last segment, for example NotchFilterFrequency2 maps to P1.40.0.1.
        /// </summary>
        [RepresentsParameter("P1.40.0.0", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper NotchFilterFrequency1
        {
            get { return _notchFilterFrequency1; }
            set
            {
                // The value is stored before the event is raised so that listeners reading the
                // property see the new wrapper; the event fires even when the same instance is set
                // again.
                _notchFilterFrequency1 = value;
                OnPropertyChanged(nameof(NotchFilterFrequency1));
            }
        }

        [RepresentsParameter("P1.49.0.0", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper NotchFilterBandwidth1
        {
            get { return _notchFilterBandwidth1; }
            set
            {
                _notchFilterBandwidth1 = value;
                OnPropertyChanged(nameof(NotchFilterBandwidth1));
            }
        }

        [RepresentsParameter("P1.51.0.0", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper UseNotchFilterResult1
        {
            get { return _useNotchFilterResult1; }
            set
            {
                _useNotchFilterResult1 = value;
                OnPropertyChanged(nameof(UseNotchFilterResult1));
            }
        }


        /// <summary>
        /// The second filter uses the same stems as the first, with last segment 1.
        /// </summary>
        [RepresentsParameter("P1.40.0.1", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper NotchFilterFrequency2
        {
            get { return _notchFilterFrequency2; }
            set
            {
                _notchFilterFrequency2 = value;
                OnPropertyChanged(nameof(NotchFilterFrequency2));
            }
        }

        [RepresentsParameter("P1.49.0.1", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper NotchFilterBandwidth2
        {
            get { return _notchFilterBandwidth2; }
            set
            {
                _notchFilterBandwidth2 = value;
                OnPropertyChanged(nameof(NotchFilterBandwidth2));
            }
        }

        [RepresentsParameter("P1.51.0.1", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper UseNotchFilterResult2
        {
            get { return _useNotchFilterResult2; }
            set
            {
                _useNotchFilterResult2 = value;
                OnPropertyChanged(nameof(UseNotchFilterResult2));
            }
        }

        /// <summary>
        /// The third filter uses the same stems, with last segment 2.
        /// </summary>
        [RepresentsParameter("P1.40.0.2", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper NotchFilterFrequency3
        {
            get { return _notchFilterFrequency3; }
            set
            {
                _notchFilterFrequency3 = value;
                OnPropertyChanged(nameof(NotchFilterFrequency3));
            }
        }

        [RepresentsParameter("P1.49.0.2", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper NotchFilterBandwidth3
        {
            get { return _notchFilterBandwidth3; }
            set
            {
                _notchFilterBandwidth3 = value;
                OnPropertyChanged(nameof(NotchFilterBandwidth3));
            }
        }

        /// <summary>
        /// Like the other properties, this one only stores and notifies; this class does not link
        /// it to the frequency or bandwidth of the same filter.
        /// </summary>
        [RepresentsParameter("P1.51.0.2", EssentialType.View, UserManualText1.CMMTAS_USERMANUAL_NOTCHFILTER_INPUT)]
        public override ToolParameterWrapper UseNotchFilterResult3
        {
            get { return _useNotchFilterResult3; }
            set
            {
                _useNotchFilterResult3 = value;
                OnPropertyChanged(nameof(UseNotchFilterResult3));
            }
        }
    }
}
