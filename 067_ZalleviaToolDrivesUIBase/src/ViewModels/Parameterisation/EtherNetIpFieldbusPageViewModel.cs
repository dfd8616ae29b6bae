/*
 * Keeps a second, revolutions-per-minute view of the velocity reference parameter on an
 * EtherNet/IP fieldbus page. When the velocity reference wrapper is assigned or its value changes,
 * UpdateVelocityReferenceWrapper creates, refreshes or disposes a lockable container. Edits made
 * in that container are written back to the parameter in the RevolutionsPerMinute unit. A
 * reentrancy flag stops a parameter-to-container refresh from echoing back into the parameter. The
 * container's lock follows ParametersWritable.
 */
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class EtherNetIpFieldbusPageViewModel : FieldbusPageViewModel
    {
        #region Properties

        public abstract override ToolParameterWrapper AccelerationReferenceWrapper { get; set; }

        public abstract override ToolParameterWrapper DecelerationReferenceWrapper { get; set; }

        /// <summary>
        /// The attribute points at ToolParameter_PropertyChanged, the handler that refreshes the
        /// rpm container when this parameter's value changes.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract override ToolParameterWrapper VelocityReferenceWrapper { get; set; }
        /// <summary>
        /// The private setter notifies bindings; only UpdateVelocityReferenceWrapper creates this
        /// container, and it disposes it and sets it to null when no velocity reference exists.
        /// </summary>
        public LockableConfigValueContainerWrapper VelocityReferenceInRevolutionsPerMinuteWrapper { get => _velocityReferenceInRevolutionsPerMinuteWrapper; private set { _velocityReferenceInRevolutionsPerMinuteWrapper = value; OnPropertyChanged(nameof(VelocityReferenceInRevolutionsPerMinuteWrapper)); } }

        public abstract override ToolParameterWrapper MaxAccelerationWrapper { get; set; }

        public abstract override ToolParameterWrapper MaxDecelerationWrapper { get; set; }

        public abstract override ToolParameterWrapper MaxJerkWrapper { get; set; }

        public abstract override ToolParameterWrapper TelegramSelectionWrapper { get; set; }

        public abstract override ToolParameterWrapper SelectedApplicationClassWrapper { get; set; }

        /// <summary>
        /// Supplied by the subclass; it selects the matching unit from the parameter's physical
        /// quantity and is the unit used when writing edits back.
        /// </summary>
        protected abstract PhysicalUnitDefinition RevolutionsPerMinute { get; }

        #endregion Properties

        #region Methods

        protected override void CheckForParametersWritable()
        {
            // The base call runs first so that ParametersWritable is current before the container
            // lock is set from it.
            base.CheckForParametersWritable();

            VelocityReferenceInRevolutionsPerMinuteWrapper?.SetLocked(!ParametersWritable);
        }

        protected override void ResumeAsync()
        {
            //no special handling needed
        }

        private LockableConfigValueContainerWrapper _velocityReferenceInRevolutionsPerMinuteWrapper;
        private LockableConfigValueContainerWrapper _maximumVelocityWrapperPerMinuteWrapper;
        private BasicParameterValueWrapper _bitsGnXist1;
        private BasicParameterValueWrapper _bitsGnXist2;
        private BasicParameterValueWrapper _positionGainWithoutDsc;
        private BasicParameterValueWrapper _positionGainWithDsc;
        private BasicParameterValueWrapper _numberOfRevolutionWrapper;

        private void UpdateVelocityReferenceWrapper()
        {
            // Without a parameter, the handler is removed before disposal so the disposed
            // container cannot call back.
            if (VelocityReferenceWrapper == null)
            {
                if (VelocityReferenceInRevolutionsPerMinuteWrapper != null)
                {
                    VelocityReferenceInRevolutionsPerMinuteWrapper.PropertyChanged -= VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged;

                    VelocityReferenceInRevolutionsPerMinuteWrapper.Dispose();
                    VelocityReferenceInRevolutionsPerMinuteWrapper = null;
                }

                return;
            }

            if (VelocityReferenceInRevolutionsPerMinuteWrapper == null)
            {
                // The converter is null if the delegate or its result is missing. FirstOrDefault
                // yields null if the quantity has no unit equal to RevolutionsPerMinute.
                var converter = LogicRequestDelegate?.Invoke()?.CreateUserUnitConverter();
                var revolutionsPerMinuteUnitDefinition = VelocityReferenceWrapper.ToolParameter.PhysicalQuantity.UnitDefinitions.FirstOrDefault(x => Equals(x, RevolutionsPerMinute));
                VelocityReferenceInRevolutionsPerMinuteWrapper = new LockableConfigValueContainerWrapper(
                   Drives.Interfaces.DataModel.ConfigValueContainerFactory.Create(VelocityReferenceWrapper?.ToolParameter.ParameterInfo, (IUserUnitConverter)converter, revolutionsPerMinuteUnitDefinition), TranslationContainer);
                VelocityReferenceInRevolutionsPerMinuteWrapper.Container.SetDescriptionOverride(Translation.VelocityReferenceDescription);
                VelocityReferenceInRevolutionsPerMinuteWrapper.Container.SetNameOverride(Translation.VelocityReferenceName);
                // The container is seeded before the handler is attached, so this first value is
                // never written back to the parameter.
                VelocityReferenceInRevolutionsPerMinuteWrapper?.Container.SetAs(VelocityReferenceWrapper.GetAs<double>(), VelocityReferenceWrapper.ToolParameter.SelectedPhysicalUnitDefinition);

                VelocityReferenceInRevolutionsPerMinuteWrapper.PropertyChanged += VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged;

                return;
            }

            // Refreshes an existing container from the parameter's value in its selected unit. If
            // one non-null wrapper replaces another, the container is kept and only refreshed.
            VelocityReferenceInRevolutionsPerMinuteWrapper?.Container.SetAs(VelocityReferenceWrapper.GetAs<double>(), VelocityReferenceWrapper.ToolParameter.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Set while the parameter pushes its value into the container, so the container's
        /// resulting change is ignored.
        /// </summary>
        private bool _isInVelocityReferenceWrapperUpdate = false;
        private bool _isInMaximumVelocityWrapperUpdate = false;


        private void VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name counts as a change of all properties, so it is treated like
            // ObjectValue.
            if ((e.PropertyName != string.Empty && e.PropertyName != "ObjectValue") || _isInVelocityReferenceWrapperUpdate)
                return;

            // Trace: a user enters 1500 here, the parameter is set in rpm and raises ObjectValue,
            // ToolParameter_PropertyChanged sets the flag and refreshes this container, and the
            // resulting event returns early.
            VelocityReferenceWrapper?.SetAsWithOffset(VelocityReferenceInRevolutionsPerMinuteWrapper.GetAs<double>(), RevolutionsPerMinute);
        }

        private void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName != string.Empty && e.PropertyName != "ObjectValue"))
                return;

            // Only events from the velocity reference wrapper are handled, and a nested refresh is
            // skipped while one is already running.
            if (sender == VelocityReferenceWrapper && !_isInVelocityReferenceWrapperUpdate)
            {
                _isInVelocityReferenceWrapperUpdate = true;
                UpdateVelocityReferenceWrapper();
                _isInVelocityReferenceWrapperUpdate = false;
            }
        }

        /// <summary>
        /// Runs when the wrapper property itself is replaced; a null wrapper disposes the
        /// container, and a new one creates or refreshes it.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
            if (propertyName == nameof(VelocityReferenceWrapper))
                UpdateVelocityReferenceWrapper();
        }

        #endregion
    }
}
