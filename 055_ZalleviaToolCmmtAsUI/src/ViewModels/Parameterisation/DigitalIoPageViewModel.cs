/*
 * Backs a digital I/O parameterisation page with two kinds of wrappers: five ToolParameterWrapper
 * properties tagged with RepresentsParameter ids, and three ToolValueWrapper properties that the
 * class builds itself from internal tool values. ResumeAsync and InternalDataModelChanged both
 * detach the three value wrappers and then rebuild them, while SuspendAsync only detaches them.
 * Detaching means clearing each wrapper's Messenger. All other overrides are empty.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    using CommonLib;

    /// <summary>
    /// Unlike the analogue page, this class also implements INeedLogic. It relies on
    /// LogicRequestDelegate to obtain the values for its internal wrappers.
    /// </summary>
    public class DigitalIoPageViewModel : ParameterisationPageViewModel, INeedLogic
    {
        #region Constructors

        /// <summary>
        /// Defines the type of state to display inside the loaded ParameterisationPage
        /// Initial value: PageState.Unlocked
        /// </summary>
        public DigitalIoPageViewModel() : base() => PageStateDisplay = PageState.Unlocked;

        #endregion

        #region Parameter

        /// <summary>
        /// The five X1A ids run from 11301 to 11305 in declaration order, even though the names
        /// skip from A16 to A18.
        /// </summary>
        private ToolParameterWrapper _configX1A13;
        
        private ToolParameterWrapper _configX1A14;
        
        private ToolParameterWrapper _configX1A15;
        
        private ToolParameterWrapper _configX1A16;
        
        private ToolParameterWrapper _configX1A18;

        /// <summary>
        /// The X1C wrappers carry no RepresentsParameter attribute. InitInternalParameters is the
        /// only place here that fills them.
        /// </summary>
        private ToolValueWrapper _configX1C02;

        private ToolValueWrapper _configX1C07;

        private ToolValueWrapper _configX1C06;

        [RepresentsParameterAttribute("P0.11301.0.0", EssentialType.Default)]
        public ToolParameterWrapper ConfigX1A13
        {
            get => _configX1A13;
            set
            {
                _configX1A13 = value;
                OnPropertyChanged(nameof(ConfigX1A13));
            }
        }

        [RepresentsParameterAttribute("P0.11302.0.0", EssentialType.Default)]
        public ToolParameterWrapper ConfigX1A14
        {
            get => _configX1A14;
            set
            {
                _configX1A14 = value;
                OnPropertyChanged(nameof(ConfigX1A14));
            }
        }

        [RepresentsParameterAttribute("P0.11303.0.0", EssentialType.Default)]
        public ToolParameterWrapper ConfigX1A15
        {
            get => _configX1A15;
            set
            {
                _configX1A15 = value;
                OnPropertyChanged(nameof(ConfigX1A15));
            }
        }

        [RepresentsParameterAttribute("P0.11304.0.0", EssentialType.Default)]
        public ToolParameterWrapper ConfigX1A16
        {
            get => _configX1A16;
            set
            {
                _configX1A16 = value;
                OnPropertyChanged(nameof(ConfigX1A16));
            }
        }

        [RepresentsParameterAttribute("P0.11305.0.0", EssentialType.Default)]
        public ToolParameterWrapper ConfigX1A18
        {
            get => _configX1A18;
            set
            {
                _configX1A18 = value;
                OnPropertyChanged(nameof(ConfigX1A18));
            }
        }

        /// <summary>
        /// Setting a new wrapper replaces the old one without clearing the old one's Messenger. For
        /// that reason the callers run CleanupInternalParameters before InitInternalParameters.
        /// </summary>
        public ToolValueWrapper ConfigX1C02
        {
            get => _configX1C02;
            set
            {
                _configX1C02 = value;
                OnPropertyChanged(nameof(ConfigX1C02));
            }
        }

        public ToolValueWrapper ConfigX1C06
        {
            get => _configX1C06;
            set
            {
                _configX1C06 = value;
                OnPropertyChanged(nameof(ConfigX1C06));
            }
        }

        public ToolValueWrapper ConfigX1C07
        {
            get => _configX1C07;
            set
            {
                _configX1C07 = value;
                OnPropertyChanged(nameof(ConfigX1C07));
            }
        }

        #endregion
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        /// <summary>
        /// Cleanup runs first so the outgoing wrappers lose their Messenger before they are
        /// replaced. The rebuild then reads the three internal values again.
        /// </summary>
        protected override void InternalDataModelChanged()
        {
            CleanupInternalParameters();
            InitInternalParameters();
        }

        protected override void ActiveRoleChanged()
        {
        }

        /// <summary>
        /// Resume repeats the same detach-then-rebuild sequence. On a first resume all three
        /// properties are still null, and cleanup skips them.
        /// </summary>
        protected override void ResumeAsync()
        {
            CleanupInternalParameters();
            InitInternalParameters();
        }

        /// <summary>
        /// Each wrapper pairs one internal address with TranslationContainer and receives the
        /// page's Messenger after construction: C02 reads I36, C06 reads I32 and C07 reads I33.
        /// Assigning through the properties raises one notification per wrapper.
        /// </summary>
        private void InitInternalParameters()
        {
            // LogicRequestDelegate is invoked once for each of the three values rather than once
            // for the whole group.
            ConfigX1C02 = new ToolValueWrapper(LogicRequestDelegate().GetToolValue(InternalParameterAddresses.I36), TranslationContainer);
            ConfigX1C02.Messenger = Messenger;

            ConfigX1C06 = new ToolValueWrapper(LogicRequestDelegate().GetToolValue(InternalParameterAddresses.I32), TranslationContainer);
            ConfigX1C06.Messenger = Messenger;

            ConfigX1C07 = new ToolValueWrapper(LogicRequestDelegate().GetToolValue(InternalParameterAddresses.I33), TranslationContainer);
            ConfigX1C07.Messenger = Messenger;
        }

        /// <summary>
        /// Suspend only detaches. The wrappers stay assigned, so bindings keep showing the last
        /// values until the next resume replaces them.
        /// </summary>
        protected override void SuspendAsync()
        {
            CleanupInternalParameters();
        }

        /// <summary>
        /// The null checks cover cleanup running before any init has happened. The properties
        /// themselves are never reset to null here.
        /// </summary>
        private void CleanupInternalParameters()
        {
            if (ConfigX1C02 != null)
            {
                ConfigX1C02.Messenger = null;
            }

            if (ConfigX1C06 != null)
            {
                ConfigX1C06.Messenger = null;
            }

            if (ConfigX1C07 != null)
            {
                ConfigX1C07.Messenger = null;
            }
        }

        /// <summary>
        /// Availability reports and property changes are not handled on this page.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
