/*
 * An abstract base for fieldbus parameter pages. Its constructor sets the displayed page state,
 * and it declares the active user unit, prefix and device-configuration wrappers as abstract
 * members that each derived page must supply. Further motion-limit, network and telegram wrappers
 * are virtual auto-properties that stay null unless a derived page sets or overrides them. Its one
 * piece of behaviour is messaging: while the messenger is registered it listens for
 * DriveConfigurationChanged and answers by raising PropertyChanged for IsDeviceConfigured, so
 * bindings re-read that wrapper. All other hooks are empty.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    using System.Windows;
    using Zallevia.Tool.CommonUIComponents.Helpers;
    using Zallevia.Tool.Drives.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.LogicBase.Data;
    using Zallevia.Tool.Drives.LogicBase.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Utilities;
    using Zallevia.Tool.Drives.UIBase.Helpers;
    using Zallevia.Tool.Drives.Interfaces.Messenger;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Sdk.Messenger;

    /// <summary>
    /// Provides the ViewModel of the pageFieldbusStandard.
    /// </summary>
    public abstract class FieldbusPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldbusPageViewModel" /> class.
        /// </summary>
        public FieldbusPageViewModel()
            : base()
        {
            // Derived constructors run after this one, so any of them can replace this
            // PageStateDisplay value.
            this.PageStateDisplay = PageState.FollowingError;
        }

        /// <summary>
        /// Gets or sets the ActiveUserUnit of the current model.
        /// </summary>
        public abstract ToolParameterWrapper ActiveUserUnitWrapper { get; set; }

        /// <summary>
        /// Gets or sets the PrefixPos of the current model.
        /// </summary>
        public abstract ToolParameterWrapper PrefixPosWrapper { get; set; }

        /// <summary>
        /// Gets or sets the PrefixVel of the current model.
        /// </summary>
        public abstract ToolParameterWrapper PrefixVelWrapper { get; set; }

        /// <summary>
        /// Gets or sets the DeviceConfiguration of the current model.
        /// </summary>
        public abstract ToolParameterWrapper IsDeviceConfigured { get; set; }

        // The parameters the tools' fieldbus pages show: CmmtAsFieldbusPageViewModel of 055 overrides them here,
        // the per-bus pages (EtherCAT, EtherNet/IP, PROFINET) declare them abstract again.
        public virtual ToolParameterWrapper PrefixAccWrapper { get; set; }

        /// <summary>
        /// Like every virtual wrapper below, this is an auto-property that holds null until it is
        /// assigned, so bindings and callers must cope with null on pages that neither set nor
        /// override it.
        /// </summary>
        public virtual ToolParameterWrapper PrefixJrkWrapper { get; set; }

        /// <summary>
        /// The default null means that no pattern is supplied; only derived code can read this
        /// protected value or override it with a pattern.
        /// </summary>
        protected virtual string PointToPointRegularExpression => null;

        /// <summary>
        /// Null by default in the same way as the point-to-point pattern above.
        /// </summary>
        protected virtual string InterpolatedRegularExpression => null;

        public virtual ToolParameterWrapper VelocityReferenceWrapper { get; set; }

        public virtual ToolParameterWrapper AccelerationReferenceWrapper { get; set; }

        public virtual ToolParameterWrapper DecelerationReferenceWrapper { get; set; }

        /// <summary>
        /// The maximum acceleration, deceleration and jerk wrappers follow the same null-until-set
        /// rule as the reference wrappers above.
        /// </summary>
        public virtual ToolParameterWrapper MaxAccelerationWrapper { get; set; }

        public virtual ToolParameterWrapper MaxDecelerationWrapper { get; set; }

        public virtual ToolParameterWrapper MaxJerkWrapper { get; set; }

        public virtual ToolParameterWrapper StopDecelerationWrapper { get; set; }

        /// <summary>
        /// The device name and the active IP address, subnet mask, gateway and MAC wrappers all
        /// start as null.
        /// </summary>
        public virtual ToolParameterWrapper DeviceNameWrapper { get; set; }

        public virtual ToolParameterWrapper IpaddressActiveWrapper { get; set; }

        public virtual ToolParameterWrapper SubnetmaskActiveWrapper { get; set; }

        public virtual ToolParameterWrapper GatewayActiveWrapper { get; set; }

        public virtual ToolParameterWrapper MacAddressWrapper { get; set; }

        public virtual ToolParameterWrapper TelegramSelectionWrapper { get; set; }

        public virtual ToolParameterWrapper SelectedApplicationClassWrapper { get; set; }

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

        /// <summary>
        /// Empty, so a change of the active role causes nothing at this level.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// This is a void method with an empty body, so resuming the page triggers nothing here.
        /// </summary>
        protected override void ResumeAsync()
        {
        }

        /// <summary>
        /// Property names are not inspected here; a derived page that must react to a particular
        /// property overrides this.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            // The base registers first, and in DeregisterMessenger the base is torn down last, so
            // this class's subscription lies inside the base's registration lifetime.
            base.RegisterMessenger();

            // If Messenger is null, no subscription is made and IsDeviceConfigured is never
            // refreshed by configuration changes.
            this.Messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
        }

        /// <summary>
        /// The message arguments are not read; every DriveConfigurationChanged message leads to the
        /// same notification.
        /// </summary>
        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            // The string literal must match the IsDeviceConfigured property name, so a rename of
            // that property must be mirrored here; the wrapper itself is not replaced, only
            // re-read by bindings.
            OnPropertyChanged("IsDeviceConfigured");
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            // Uses the same message type, define and handler method as the Register call; with a
            // null Messenger nothing is removed.
            this.Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);

            // The base is deregistered only after this class's own subscription has been removed.
            base.DeregisterMessenger();
        }

        /// <summary>
        /// Group availability reports are accepted and ignored.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Single-property availability reports are accepted and ignored.
        /// </summary>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {

        }
    }
}
