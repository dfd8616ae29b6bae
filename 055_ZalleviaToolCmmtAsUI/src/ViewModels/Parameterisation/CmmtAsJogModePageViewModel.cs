/*
 * Declares which device parameter each slow and fast jog setting of the jog mode page stands for.
 * Each overriding property keeps a ToolParameterWrapper in its own backing field and carries a
 * RepresentsParameter attribute with the address string. Every set raises PropertyChanged with the
 * property's name. The slow settings use addresses P1.1510 to P1.1513 and the fast settings
 * P1.1514 to P1.1516, all ending in .0.0.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsJogModePageViewModel : JogModePageViewModel
    {
        #region JogMode ParameterWrapper

        private ToolParameterWrapper _slowPeriod;

        /// <summary>
        /// The address string in this attribute is the only link between the property and its
        /// device parameter, so a typo here ties the property to a different parameter.
        /// </summary>
        [RepresentsParameter("P1.1510.0.0")]
        public override ToolParameterWrapper SlowPeriod
        {
            get => _slowPeriod;
            set
            {
                _slowPeriod = value;
                // The setter does not compare the old and new wrapper, so assigning the same
                // wrapper again still raises the notification.
                OnPropertyChanged(nameof(SlowPeriod));
            }
        }

        private ToolParameterWrapper _slowVelocity;

        [RepresentsParameter("P1.1511.0.0")]
        public override ToolParameterWrapper SlowVelocity
        {
            get => _slowVelocity;
            set
            {
                _slowVelocity = value;
                OnPropertyChanged(nameof(SlowVelocity));
            }
        }

        private ToolParameterWrapper _slowAcceleration;
        [RepresentsParameter("P1.1512.0.0")]
        public override ToolParameterWrapper SlowAcceleration
        {
            get => _slowAcceleration;
            set
            {
                _slowAcceleration = value;
                OnPropertyChanged(nameof(SlowAcceleration));
            }
        }

        private ToolParameterWrapper _slowJerk;
        [RepresentsParameter("P1.1513.0.0")]
        public override ToolParameterWrapper SlowJerk
        {
            get => _slowJerk;
            set
            {
                _slowJerk = value;
                OnPropertyChanged(nameof(SlowJerk));
            }
        }

        /// <summary>
        /// This class overrides no fast period, so the fast addresses start at 1514, straight after
        /// slow jerk at 1513.
        /// </summary>
        private ToolParameterWrapper _fastVelocity;
        [RepresentsParameter("P1.1514.0.0")]
        public override ToolParameterWrapper FastVelocity
        {
            get => _fastVelocity;
            set
            {
                _fastVelocity = value;
                OnPropertyChanged(nameof(FastVelocity));
            }
        }

        private ToolParameterWrapper _fastAcceleration;
        [RepresentsParameter("P1.1515.0.0")]
        public override ToolParameterWrapper FastAcceleration
        {
            get => _fastAcceleration;
            set
            {
                _fastAcceleration = value;
                OnPropertyChanged(nameof(FastAcceleration));
            }
        }

        private ToolParameterWrapper _fastJerk;
        [RepresentsParameter("P1.1516.0.0")]
        public override ToolParameterWrapper FastJerk
        {
            get => _fastJerk;
            set
            {
                // FastJerk ends the run at 1516; a new jog setting added here would need its own
                // address and an override in the same pattern.
                _fastJerk = value;
                OnPropertyChanged(nameof(FastJerk));
            }
        }
        #endregion
    }
}
