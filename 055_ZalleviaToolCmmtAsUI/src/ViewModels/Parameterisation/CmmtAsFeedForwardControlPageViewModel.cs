/*
 * Supplies the CMMT AS bindings for the feed-forward control page: fifteen parameter wrappers, a
 * table of navigation links to related parameterisation pages, and a factory for the friction
 * wizard. The wrapper properties only store and return their instance and raise OnPropertyChanged
 * on assignment; the address in each attribute decides which drive parameter the wrapper stands
 * for. LinkDictionary builds the link table again on every read, using the NavigationService
 * present at that moment. CreateNewFrictionWizard gets its constructor argument from
 * LogicRequestDelegate, so that delegate should be set before the wizard is requested.
 */
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.UI.PopUpWizards.WizardPages;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Wizards;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     ViewModel for the FeedForwardControlPage.
    /// </summary>
    public class CmmtAsFeedForwardControlPageViewModel : FeedForwardControlPageViewModel
    {
        #region Properties

        /// <summary>
        /// The three set-point management outputs use consecutive addresses 290, 291 and 292 in the
        /// "P1" range; each attribute is the sole mapping from property to parameter.
        /// </summary>
        [RepresentsParameter("P1.290.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SetPointManagementOutputPosition
        {
            get => _setPointManagementOutputPosition;
            set
            {
                _setPointManagementOutputPosition = value;
                // The name is passed as a literal, so a rename must update it by hand to keep
                // bindings working.
                OnPropertyChanged("SetPointManagementOutputPosition");
            }
        }


        [RepresentsParameter("P1.291.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SetPointManagementOutputVelocity
        {
            get => _setPointManagementOutputVelocity;
            set
            {
                _setPointManagementOutputVelocity = value;
                OnPropertyChanged("SetPointManagementOutputVelocity");
            }
        }


        [RepresentsParameter("P1.292.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SetPointManagementOutputAcceleration
        {
            get => _setPointManagementOutputAcceleration;
            set
            {
                _setPointManagementOutputAcceleration = value;
                OnPropertyChanged("SetPointManagementOutputAcceleration");
            }
        }


        /// <summary>
        /// The acceleration filter constant, velocity filter constant and position delay are bound
        /// to 959, 958 and 957 respectively, so their property order runs opposite to their address
        /// order.
        /// </summary>
        [RepresentsParameter("P1.959.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper AccelerationFilterConstant
        {
            get => _accelerationFilterConstant;
            set
            {
                _accelerationFilterConstant = value;
                OnPropertyChanged("AccelerationFilterConstant");
            }
        }


        [RepresentsParameter("P1.958.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper VelocityFilterConstant
        {
            get => _velocityFilterConstant;
            set
            {
                _velocityFilterConstant = value;
                OnPropertyChanged("VelocityFilterConstant");
            }
        }


        [RepresentsParameter("P1.957.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper PositionDelay
        {
            get => _positionDelay;
            set
            {
                _positionDelay = value;
                OnPropertyChanged("PositionDelay");
            }
        }


        /// <summary>
        /// ConstantTorque, Inertia, SetPointFriction and SetPointInertia map to 969, 973, 974 and
        /// 975, so the addresses are not contiguous across this group.
        /// </summary>
        [RepresentsParameter("P1.969.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper ConstantTorque
        {
            get => _constantTorque;
            set
            {
                _constantTorque = value;
                OnPropertyChanged("ConstantTorque");
            }
        }


        [RepresentsParameter("P1.973.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper Inertia
        {
            get => _inertia;
            set
            {
                _inertia = value;
                OnPropertyChanged("Inertia");
            }
        }


        [RepresentsParameter("P1.974.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SetPointFriction
        {
            get => _setPointFriction;
            set
            {
                _setPointFriction = value;
                OnPropertyChanged("SetPointFriction");
            }
        }


        [RepresentsParameter("P1.975.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper SetPointInertia
        {
            get => _setPointInertia;
            set
            {
                _setPointInertia = value;
                OnPropertyChanged("SetPointInertia");
            }
        }


        /// <summary>
        /// The torque gain (968) and velocity gain (967) addresses are also in descending order
        /// compared with the property order.
        /// </summary>
        [RepresentsParameter("P1.968.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper FeedForwardTorqueGain
        {
            get => _feedForwardTorqueGain;
            set
            {
                _feedForwardTorqueGain = value;
                OnPropertyChanged("FeedForwardTorqueGain");
            }
        }


        [RepresentsParameter("P1.967.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper FeedForwardVelocityGain
        {
            get => _feedForwardVelocityGain;
            set
            {
                _feedForwardVelocityGain = value;
                OnPropertyChanged("FeedForwardVelocityGain");
            }
        }

        /// <summary>
        /// The three output properties at the end map to 94, 91 and 90, a separate low range from
        /// the set-point management outputs at 290 to 292.
        /// </summary>
        [RepresentsParameter("P1.94.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper OutputTorque
        {
            get => _outputTorque;
            set
            {
                _outputTorque = value;
                OnPropertyChanged("OutputTorque");
            }
        }

        [RepresentsParameter("P1.91.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper OutputVelocity
        {
            get => _outputVelocity;
            set
            {
                _outputVelocity = value;
                OnPropertyChanged("OutputVelocity");
            }
        }

        /// <summary>
        /// Returns null until the setter has been called; the getter itself never loads or creates
        /// a wrapper.
        /// </summary>
        [RepresentsParameter("P1.90.0.0", EssentialType.Unimportant)]
        public override ToolParameterWrapper OutputPosition
        {
            get => _outputPosition;
            set
            {
                _outputPosition = value;
                OnPropertyChanged("OutputPosition");
            }
        }

        /// <summary>
        /// Because this is an expression-bodied property, every read creates a new dictionary and
        /// six new LinkItem objects, and each one captures NavigationService as it is at that
        /// moment. The three controller links all target the "ClosedLoop" page and differ only in
        /// the value of the "ClosedLoopKey" pair, while Motor, Encoder and FeedForward name their
        /// pages directly and pass no key pair. The collection initializer calls Dictionary.Add, so
        /// a duplicate key would throw ArgumentException on the first read rather than at compile
        /// time.
        /// </summary>
        protected override Dictionary<string, LinkItem> LinkDictionary => new Dictionary<string, LinkItem>
        {
            {
                "PositionController", new LinkItem(
                    NavigationService,
                    "PARAMETERISATION",
                    "ClosedLoop",
                    "",
                    new KeyValuePair<string, string>("ClosedLoopKey", "PositionController")
                )
            },
            {
                "VelocityController", new LinkItem(
                    NavigationService,
                    "PARAMETERISATION",
                    "ClosedLoop",
                    "",
                    new KeyValuePair<string, string>("ClosedLoopKey", "VelocityController")
                )
            },
            {
                "CurrentController", new LinkItem(
                    NavigationService,
                    "PARAMETERISATION",
                    "ClosedLoop",
                    "",
                    new KeyValuePair<string, string>("ClosedLoopKey", "CurrentController")
                )
            },
            {
                "Motor", new LinkItem(
                    NavigationService,
                    "PARAMETERISATION",
                    "Motor",
                    ""
                )
            },
            {
                "Encoder", new LinkItem(
                    NavigationService,
                    "PARAMETERISATION",
                    "EncoderInterface",
                    ""
                )
            },
            {
                "FeedForward", new LinkItem(
                    NavigationService,
                    "PARAMETERISATION",
                    "FeedForwardControl",
                    ""
                )
            }
        };

        #endregion

        #region Fields

        /// <summary>
        /// Each field backs exactly one attributed property above and is written only through that
        /// property's setter.
        /// </summary>
        private ToolParameterWrapper _setPointManagementOutputPosition;
        private ToolParameterWrapper _setPointManagementOutputVelocity;
        private ToolParameterWrapper _setPointManagementOutputAcceleration;
        private ToolParameterWrapper _accelerationFilterConstant;
        private ToolParameterWrapper _velocityFilterConstant;
        private ToolParameterWrapper _positionDelay;
        private ToolParameterWrapper _constantTorque;
        private ToolParameterWrapper _inertia;
        private ToolParameterWrapper _setPointFriction;
        private ToolParameterWrapper _setPointInertia;
        private ToolParameterWrapper _feedForwardTorqueGain;
        private ToolParameterWrapper _feedForwardVelocityGain;
        private ToolParameterWrapper _outputTorque;
        private ToolParameterWrapper _outputVelocity;
        private ToolParameterWrapper _outputPosition;

        #endregion

        #region Methods

        /// <inheritdoc />
        public override FrictionWizard CreateNewFrictionWizard()
        {
            // A new wizard is created and LogicRequestDelegate is invoked again on every call. If
            // the delegate is null, the null-conditional operator passes null to the
            // FrictionWizard constructor instead of throwing here. The generic type argument fixes
            // the wizard to the CMMT AS friction parameter page view model, and the result is
            // returned through the non-generic FrictionWizard type.
            return new FrictionWizard<CmmtAsWizardFrictionParameterViewModel>(LogicRequestDelegate?.Invoke());
        }

        #endregion
    }
}
