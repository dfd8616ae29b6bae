namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using Zallevia.Tool.CommonUIComponents.Helpers;
    using Zallevia.Tool.Drives.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.LogicBase.Data;
    using Zallevia.Tool.Drives.LogicBase.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Utilities;
    using Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams;
    using Zallevia.Tool.Drives.UIBase.Helpers;
    using Zallevia.Tool.Drives.UIBase.Wizards;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Notifications.Contract;

    /// <summary>
    /// Provides the ViewModel of the pageFeedForwardControl.
    /// </summary>
    public abstract class FeedForwardControlPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Backing field of the related property.
        /// </summary>
        private FrictionWizard _frictionWizard;

        /// <summary>
        /// Backing field of the related property.
        /// </summary>
        private Selection _currentlySelectedDiagram;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeedForwardControlPageViewModel" /> class.
        /// </summary>
        public FeedForwardControlPageViewModel()
            : base()
        {
            // A string parameter names the target page; any other parameter type, or a name
            // missing from the link dictionary, is ignored without error.
            this.NavigationCommand = new RelayCommand(
                (o) =>
                {
                    if (o is string toNavigatePage)
                    {
                        // A null link dictionary counts as no match, so the command does nothing
                        // rather than throwing.
                        if (this.LinkDictionary?.ContainsKey(toNavigatePage) ?? false)
                        {
                            // The link item and its GoToPage command may each be null; either case
                            // silently skips navigation.
                            this.LinkDictionary[toNavigatePage]?.GoToPage?.Execute(null);
                        }
                    }
                },
                null);

            // No can-execute predicate is given, so the button stays enabled; the configuration
            // check happens inside ShowFrictionWizard instead.
            this.OpenFrictionWizardCommand = new RelayCommand(
                this.ShowFrictionWizard,
                null);

            // This page opens in the parametrisation state, unlike the other pages here, which
            // start in the following-error state.
            this.PageStateDisplay = PageState.Parametrisation;
            // Set through the property so the header text change is raised; the FeedForward value
            // stores without navigating.
            this.CurrentlySelectedDiagram = Selection.FeedForward;
        }

        /// <summary>
        /// Gets or sets the NavigationCommand publishs an even to navigate to the requested
        /// Page in the UIBase.
        /// </summary>
        /// <value>An ICommand wich handles the Navigation to an other Page.</value>
        public RelayCommand NavigationCommand { get; set; }

        /// <summary>
        /// Gets the OpenFrictionWizardCommand. Opens the friction wizard.
        /// </summary>
        /// <value>An ICommand wich opens the friction wizard.</value>
        public RelayCommand OpenFrictionWizardCommand { get; }

        /// <summary>
        /// Gets or sets the FrictionWizard.
        /// </summary>
        /// <value>A <see cref="FrictionWizard"/> object which provides the friction wizard.</value>
        public FrictionWizard FrictionWizard
        {
            get => this._frictionWizard;
            set
            {
                this._frictionWizard = value;
                this.OnPropertyChanged(nameof(this.FrictionWizard));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ProductGraphic"/> which is currently selected. Default value is <see cref="Selection.FeedForward"/>.
        /// </summary>
        /// <remarks>Currently only <see cref="Selection.FeedForward"/> is permitted.</remarks>
        public Selection CurrentlySelectedDiagram
        {
            get
            {
                return this._currentlySelectedDiagram;
            }

            set
            {
                // Selecting a controller, motor or encoder diagram navigates to that page instead
                // of storing the selection; the stored value stays FeedForward.
                if (value == Selection.PositionController)
                {
                    // Unlike NavigationCommand, a null link dictionary throws here; the key
                    // strings must match the dictionary keys exactly.
                    if(this.LinkDictionary.ContainsKey("PositionController"))
                    {
                        this.LinkDictionary["PositionController"]?.GoToPage?.Execute(null);
                        // Returning skips storing the value and raising change notifications, so
                        // the diagram stays on its previous selection.
                        return;
                    }
                }
                else if (value == Selection.VelocityController)
                {
                    if (this.LinkDictionary.ContainsKey("VelocityController"))
                    {
                        this.LinkDictionary["VelocityController"]?.GoToPage?.Execute(null);
                        return;
                    }
                }
                else if (value == Selection.CurrentController)
                {
                    if (this.LinkDictionary.ContainsKey("CurrentController"))
                    {
                        this.LinkDictionary["CurrentController"]?.GoToPage?.Execute(null);
                        return;
                    }
                }
                else if (value == Selection.Motor)
                {
                    if (this.LinkDictionary.ContainsKey("Motor"))
                    {
                        this.LinkDictionary["Motor"]?.GoToPage?.Execute(null);
                        return;
                    }
                }
                else if (value == Selection.Encoder)
                {
                    if (this.LinkDictionary.ContainsKey("Encoder"))
                    {
                        this.LinkDictionary["Encoder"]?.GoToPage?.Execute(null);
                        return;
                    }
                }

                // Reached for FeedForward, for any other value, or when the target page has no
                // link, so that value is stored and displayed.
                this._currentlySelectedDiagram = value;
                this.OnPropertyChanged(nameof(this.CurrentlySelectedDiagram));
                // HeaderDiagramText depends on the selection, so its change must be raised here as
                // well.
                this.OnPropertyChanged(nameof(this.HeaderDiagramText));
            }
        }

        /// <summary>
        /// Gets the help text for the <see cref="ProductGraphicHeader"/> according to the <see cref="CurrentlySelectedDiagram"/>.
        /// </summary>
        /// <remarks>Currently only <see cref="Selection.FeedForward"/> is permitted.</remarks>
        public string HeaderDiagramText
        {
            get
            {
                if (this.CurrentlySelectedDiagram == Selection.FeedForward)
                {
                    return Localisation.Translation.ParameterisationFeedForwardPageHeaderText;
                }

                // Any selection other than FeedForward gets an empty header.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a dictionary with the navigation controls.
        /// </summary>
        protected abstract Dictionary<string, LinkItem> LinkDictionary { get; }

        /// <summary>
        /// Gets or sets the set point management output position of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SetPointManagementOutputPosition { get; set; }

        /// <summary>
        /// Gets or sets the set point management output velocity of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SetPointManagementOutputVelocity { get; set; }

        /// <summary>
        /// Gets or sets the set point management output acceleration of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SetPointManagementOutputAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the acceleration filter constant of the current model.
        /// </summary>
        public abstract ToolParameterWrapper AccelerationFilterConstant { get; set; }

        /// <summary>
        /// Gets or sets the velocity filter constant of the current model.
        /// </summary>
        public abstract ToolParameterWrapper VelocityFilterConstant { get; set; }

        /// <summary>
        /// Gets or sets the position delay of the current model.
        /// </summary>
        public abstract ToolParameterWrapper PositionDelay { get; set; }

        /// <summary>
        /// Gets or sets the constant torque of the current model.
        /// </summary>
        public abstract ToolParameterWrapper ConstantTorque { get; set; }

        /// <summary>
        /// Gets or sets the inertia of the current model.
        /// </summary>
        public abstract ToolParameterWrapper Inertia { get; set; }

        /// <summary>
        /// Gets or sets the set point friction of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SetPointFriction { get; set; }

        /// <summary>
        /// Gets or sets the set point inertia of the current model.
        /// </summary>
        public abstract ToolParameterWrapper SetPointInertia { get; set; }

        /// <summary>
        /// Gets or sets the feedforward torque gain of the current model.
        /// </summary>
        public abstract ToolParameterWrapper FeedForwardTorqueGain { get; set; }

        /// <summary>
        /// Gets or sets the feedforward velocity gain of the current model.
        /// </summary>
        public abstract ToolParameterWrapper FeedForwardVelocityGain { get; set; }

        /// <summary>
        /// These output wrappers are supplied by the derived class, like the other parameters.
        /// </summary>
        public abstract ToolParameterWrapper OutputTorque { get; set; }
        public abstract ToolParameterWrapper OutputVelocity { get; set; }
        public abstract ToolParameterWrapper OutputPosition { get; set; }

        /// <inheritdoc/>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
        }

        /// <inheritdoc/>
        protected override void InternalDataModelChanged()
        {
        }

        /// <inheritdoc />
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc/>
        protected override void ResumeAsync()
        {
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// Empty override: essential attribute reports have no effect on this page.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Opens the friction wizard window.
        /// </summary>
        /// <param name="obj">Button parameter.</param>
        protected void ShowFrictionWizard(object obj)
        {
            // With an invalid configuration the click does nothing and any existing wizard stays
            // as it was.
            if (this.ConfigurationIsValid)
            {
                // Clearing first raises a change to null, so bindings drop the old wizard before
                // the new one is set, even if the new instance compares equal.
                this.FrictionWizard = null;
                this.FrictionWizard = this.CreateNewFrictionWizard();
                // The wizard is shown only after it is assigned, so the view is already bound to
                // the new instance when it opens.
                this.FrictionWizard.ShowWizard = true;
            }
        }

        /// <inheritdoc />
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // Ctrl+F4 is swallowed here and never reaches the base handler on this page.
            if (dataKey == Key.F4 && modifierKeys == ModifierKeys.Control)
            {
                return;
            }

            base.PublishAction(modifierKeys, dataKey);
        }

        /// <summary>
        /// Create a new <see cref="FrictionWizard"/> instance.
        /// </summary>
        /// <returns>Instance of <see cref="FrictionWizard"/>.</returns>
        public abstract FrictionWizard CreateNewFrictionWizard();

        /// <inheritdoc/>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
