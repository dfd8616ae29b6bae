/*
 * Extends a fieldbus parameter page with values derived from the drive's own parameters: velocity
 * reference and maximum velocity mirrored in revolutions per minute, a revolution count computed
 * from the increments-per-revolution entry, bit counts, and two position gains. For each velocity
 * pair, a change on the source wrapper creates, disposes or refreshes its rpm companion, and an
 * edit on the companion is written back to the source in RevolutionsPerMinute, with a flag per
 * pair limiting re-entry. The BitsGnXist, revolution count and position gain wrappers are built on
 * resume from data type definitions requested over the messenger. A bus cycle time change runs the
 * drive logic's position control calculation on a background task behind a progress dialog and
 * stores the result as the gain without Dsc, while HandlePropertyChanges keeps both gains
 * following PositionGain.
 */
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.IO;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Derived pages supply the drive parameter wrappers and the RevolutionsPerMinute unit; this
    /// class only builds and synchronises the companion values around them.
    /// </summary>
    public abstract class ProfiNetFieldbusPageViewModel : FieldbusPageViewModel
    {
        private LockableConfigValueContainerWrapper _velocityReferenceInRevolutionsPerMinuteWrapper;
        private LockableConfigValueContainerWrapper _maximumVelocityWrapperPerMinuteWrapper;
        private BasicParameterValueWrapper _bitsGnXist1;
        private BasicParameterValueWrapper _bitsGnXist2;
        private BasicParameterValueWrapper _positionGainWithoutDsc;
        private BasicParameterValueWrapper _positionGainWithDsc;
        /// <summary>
        /// Set while ToolParameter_PropertyChanged runs UpdateMaximumVelocityWrapper, so a change
        /// raised by MaximumVelocityWrapper during that update does not start a nested update.
        /// </summary>
        private bool _isInMaximumVelocityWrapperUpdate;
        /// <summary>
        /// Set while ToolParameter_PropertyChanged runs UpdateVelocityReferenceWrapper; the
        /// companion's own handler also checks it, so values pushed into the companion from the
        /// source are not written straight back.
        /// </summary>
        private bool _isInVelocityReferenceWrapperUpdate;
        private BasicParameterValueWrapper _numberOfRevolutionWrapper;

        /// <summary>Gets or sets the MaximumVelocityWrapper.</summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper MaximumVelocityWrapper { get; set; }

        /// <summary>Gets or sets the VelocityReferenceWrapper.</summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract override ToolParameterWrapper VelocityReferenceWrapper { get; set; }

        public abstract override ToolParameterWrapper PrefixAccWrapper { get; set; }
        public abstract override ToolParameterWrapper PrefixJrkWrapper { get; set; }
        public abstract override ToolParameterWrapper TelegramSelectionWrapper { get; set; }
        public abstract override ToolParameterWrapper SelectedApplicationClassWrapper { get; set; }
        public abstract override ToolParameterWrapper MaxAccelerationWrapper { get; set; }
        public abstract override ToolParameterWrapper MaxDecelerationWrapper { get; set; }
        public abstract override ToolParameterWrapper MaxJerkWrapper { get; set; }
        public abstract override ToolParameterWrapper AccelerationReferenceWrapper { get; set; }
        public abstract override ToolParameterWrapper DecelerationReferenceWrapper { get; set; }
        public abstract ToolParameterWrapper GearRatioMotorSideWrapper { get; set; }
        public abstract ToolParameterWrapper GearRatioDrivingShaftWrapper { get; set; }
        public abstract ReadableToolValueWrapper FeedConstantWrappr { get; set; }

        /// <summary>Gets the VelocityReferenceInRevolutionsPerMinuteWrapper</summary>
        public LockableConfigValueContainerWrapper VelocityReferenceInRevolutionsPerMinuteWrapper
        {
            get => _velocityReferenceInRevolutionsPerMinuteWrapper;
            // Only the update methods below assign it; raising the change lets bindings follow
            // when the companion is created or set to null.
            private set
            {
                _velocityReferenceInRevolutionsPerMinuteWrapper = value;
                OnPropertyChanged(nameof(VelocityReferenceInRevolutionsPerMinuteWrapper));
            }
        }

        /// <summary>Gets the MaximumVelocityWrapperPerMinuteWrapper</summary>
        public LockableConfigValueContainerWrapper MaximumVelocityWrapperPerMinuteWrapper
        {
            get => _maximumVelocityWrapperPerMinuteWrapper;
            private set
            {
                _maximumVelocityWrapperPerMinuteWrapper = value;
                OnPropertyChanged(nameof(MaximumVelocityWrapperPerMinuteWrapper));
            }
        }

        /// <summary>
        /// Unit searched for in each velocity parameter's physical quantity when building a
        /// companion, and the unit in which companion edits are written back.
        /// </summary>
        protected abstract PhysicalUnitDefinition RevolutionsPerMinute { get; }
        public abstract ToolParameterWrapper ReferenceTorqueWrapper { get; set; }

        /// <summary>Gets or sets the BusCycleTime value wrapper.</summary>
        [PropertyChangedEventHandler(nameof(BusCycleTimeToolValueParameter_PropertyChanged))]
        public abstract ToolValueWrapper BusCycleTimeWrapper { get; set; }

        /// <summary>Gets or sets the position gain.</summary>
        public abstract ReadableToolParameterWrapper PositionGain { get; set; }

        /// <summary>Gets or sets the PositionGainWithDsc.</summary>
        public BasicParameterValueWrapper PositionGainWithDsc
        {
            get => _positionGainWithDsc;
            set
            {
                _positionGainWithDsc = value;
                OnPropertyChanged(nameof(PositionGainWithDsc));
            }
        }

        /// <summary>Gets or sets the IncrementsPerRevolutionWrapper.</summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper IncrementsPerRevolutionWrapper { get; set; }

        /// <summary>Gets or sets the NumberOfRevolutionWrapper.</summary>
        public BasicParameterValueWrapper NumberOfRevolutionWrapper
        {
            get => _numberOfRevolutionWrapper;
            set
            {
                _numberOfRevolutionWrapper = value;
                OnPropertyChanged(nameof(NumberOfRevolutionWrapper));
            }
        }

        /// <summary>Gets or sets the PositionGainWithoutDsc.</summary>
        public BasicParameterValueWrapper PositionGainWithoutDsc
        {
            get => _positionGainWithoutDsc;
            set
            {
                _positionGainWithoutDsc = value;
                OnPropertyChanged(nameof(PositionGainWithoutDsc));
            }
        }

        /// <summary>Gets or sets the BitsGnXIST1.</summary>
        public BasicParameterValueWrapper BitsGnXist1
        {
            get => _bitsGnXist1;
            set
            {
                _bitsGnXist1 = value;
                OnPropertyChanged(nameof(BitsGnXist1));
            }
        }

        /// <summary>Gets or sets the BitsGnXIST2.</summary>
        public BasicParameterValueWrapper BitsGnXist2
        {
            get => _bitsGnXist2;
            set
            {
                _bitsGnXist2 = value;
                OnPropertyChanged(nameof(BitsGnXist2));
            }
        }

        /// <summary>The bus cycle time indicates the time between two bus cycles. This call uses the value of
        /// the wrapper. <see cref="Zallevia.Tool.Drives.Interfaces.Logic.IElectricDriveLogic.CalculatePositionControl"/> for more information
        /// </summary>
        public void BusCycleTimeToolValueParameter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An empty property name, which in .NET signals a change of all properties, is ignored
            // here; only an ObjectValue change on BusCycleTimeWrapper starts the calculation.
            if (e.PropertyName == string.Empty)
            {
                return;
            }

            if (sender == BusCycleTimeWrapper && e.PropertyName == nameof(BusCycleTimeWrapper.ObjectValue))
            {
                // Simulation settings are changed in place on the logic's SimulationArgs before
                // the calculation; without a logic or args, null args are passed on.
                ISimulationArgs simulationArgs = (LogicRequestDelegate?.Invoke() as IElectricDriveLogic)?.SimulationArgs;
                if (simulationArgs != null)
                {
                    simulationArgs.ClosedLoopAdjustment = 50;
                    simulationArgs.OverrideClosedLoopSetValues = false;
                    simulationArgs.SimulationType = SimulationType.Velocity;
                }

                string caption = Translation.CalculationPositionGain;
                string message = Translation.ClosedLoopPageViewModelWaitText;

                ToolProgressDialog closedLoopProgressDialog = new ToolProgressDialog
                {
                    Message = message,
                    Caption = caption
                };

                double? positionControl = null;
                var resetEvent = new ManualResetEvent(initialState: false);

                // Blocks the calling thread until the task from showing the dialog completes; with
                // no HostDialogService the whole call, Wait included, is skipped.
                HostDialogService?.ShowProgressDialogAsync(closedLoopProgressDialog).Wait();

                // The calculation runs on a separate task, taking the bus cycle time as double, or
                // 0 when the wrapper is null; it then marks the dialog completed and signals
                // resetEvent.
                Task.Factory.StartNew(action: () =>
                {
                    positionControl = (LogicRequestDelegate?.Invoke() as IElectricDriveLogic)?.CalculatePositionControl(simulationArgs, BusCycleTimeWrapper?.GetAs<double>() ?? 0);

                    closedLoopProgressDialog.HasCompleted = true;
                    resetEvent.Set();
                });

                // Waits at most 10000 ms. If the task has not finished by then, or the logic
                // returned null or was missing, PositionGainWithoutDsc keeps its previous value.
                resetEvent.WaitOne(10000);

                if (positionControl != null)
                {
                    PositionGainWithoutDsc?.SetAs(positionControl);
                }
            }
        }

        private void ToolParameter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of all properties or of ObjectValue is handled; other property names
            // on the wrappers are ignored.
            if (e.PropertyName != string.Empty && e.PropertyName != nameof(ToolValueWrapper.ObjectValue))
            {
                return;
            }

            // Each sender check returns, so one event updates at most one derived value.
            if (sender == IncrementsPerRevolutionWrapper)
            {
                NumberOfRevolutionWrapper?.SetAs(GetNumberOfRevolution());
                return;
            }

            if (sender == VelocityReferenceWrapper)
            {
                // If a change arrives while the update is already running for this pair, it is
                // dropped rather than nested.
                if (!_isInVelocityReferenceWrapperUpdate)
                {
                    _isInVelocityReferenceWrapperUpdate = true;
                    UpdateVelocityReferenceWrapper();
                    _isInVelocityReferenceWrapperUpdate = false;
                }

                return;
            }

            if (sender == MaximumVelocityWrapper)
            {
                if (!_isInMaximumVelocityWrapperUpdate)
                {
                    _isInMaximumVelocityWrapperUpdate = true;
                    UpdateMaximumVelocityWrapper();
                    _isInMaximumVelocityWrapperUpdate = false;
                }

                return;
            }
        }

        protected override void ResumeAsync()
        {
            // Wrappers are built only when at least one of these four is missing; the callback
            // then replaces all five, PositionGainWithDsc included, with new instances.
            if (BitsGnXist1 == null || BitsGnXist2 == null || PositionGainWithoutDsc == null || NumberOfRevolutionWrapper == null)
            {
                Messenger?.SendRequest<IEnumerable<IDataTypeDefinition>>(MessageTypeDefines.DataTypeDefinitionsRequest,
                    new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(
                        enumerable =>
                        {
                            // FirstOrDefault yields null when no int definition is offered, and
                            // that null is passed into each value built from it.
                            IDataTypeDefinition intDataTypeDefinition = enumerable.FirstOrDefault(x => x.Type == typeof(int));
                            BitsGnXist1 = new BasicParameterValueWrapper(
                                new BasicParameterValue<int>(
                                    null,
                                    intDataTypeDefinition,
                                    0,
                                    0,
                                    Translation.BitsInGnXIST1,
                                    Translation.BitsInGnXIST1Description
                                    ),
                                new TranslationContainer()
                            );

                            BitsGnXist2 = new BasicParameterValueWrapper(
                                new BasicParameterValue<int>(
                                    null,
                                    intDataTypeDefinition,
                                    0,
                                    0,
                                    Translation.BitsInGnXIST2,
                                    Translation.BitsInGnXIST2Description
                                    ),
                                new TranslationContainer()
                            );

                            // Seeded with the current revolution count so it matches
                            // IncrementsPerRevolutionWrapper from the start; later changes arrive
                            // through ToolParameter_PropertyChanged.
                            NumberOfRevolutionWrapper = new BasicParameterValueWrapper(
                                new BasicParameterValue<long>(
                                    null,
                                    intDataTypeDefinition,
                                    GetNumberOfRevolution(),
                                    0,
                                    Translation.NumberOfRevolution,
                                    Translation.NumberOfRevolutionDescription
                                    ),
                                new TranslationContainer()
                            );

                            // Looked up the same way as the int definition; both gain values are
                            // created from it.
                            IDataTypeDefinition doubleDataTypeDefinition = enumerable.FirstOrDefault(x => x.Type == typeof(double));
                            // Both gains start from the current PositionGain read as float; they
                            // diverge only once a bus cycle time calculation sets the gain without
                            // Dsc.
                            PositionGainWithDsc = new BasicParameterValueWrapper(
                                new BasicParameterValue<float>(
                                    null,
                                    doubleDataTypeDefinition,
                                    PositionGain.GetAs<float>(),
                                    0,
                                    Translation.PositionGainWithDSC,
                                    Translation.PositionGainWithDSCDescription
                                    ),
                                new TranslationContainer()
                            );
                            PositionGainWithoutDsc = new BasicParameterValueWrapper(
                                new BasicParameterValue<float>(
                                    null,
                                    doubleDataTypeDefinition,
                                    PositionGain.GetAs<float>(),
                                    0,
                                    Translation.PositionGainWithoutDSC,
                                    Translation.PositionGainWithoutDSCDescription
                                    ),
                                new TranslationContainer()
                            );
                        }, LoggingLevel.Info,
                    "Requesting DataTypeDefinitions...")
                );
            }
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
            // For the two velocity wrappers a reported change means creating, disposing or
            // resyncing their rpm companion; for PositionGain it means copying the gain into the
            // derived gain values.
            if (propertyName == nameof(MaximumVelocityWrapper))
            {
                UpdateMaximumVelocityWrapper();
            }
            else if (propertyName == nameof(VelocityReferenceWrapper))
            {
                UpdateVelocityReferenceWrapper();
            }
            else if (propertyName == nameof(PositionGain))
            {
                PositionGainWithDsc?.SetAs(PositionGain?.GetAs<double>() ?? 0);
                // The gain without Dsc follows PositionGain only while the bus cycle time is zero
                // within 1e-7, e.g. 0 or 5e-8; otherwise its value comes from the calculation in
                // BusCycleTimeToolValueParameter_PropertyChanged. With BusCycleTimeWrapper null it
                // is left unchanged.
                if (BusCycleTimeWrapper != null && Math.Abs(BusCycleTimeWrapper.GetAs<double>()) < 1e-7)
                {
                    PositionGainWithoutDsc?.SetAs(PositionGain?.GetAs<double>() ?? 0);
                }
            }
        }

        /// <summary>
        /// Keeps MaximumVelocityWrapperPerMinuteWrapper in step with MaximumVelocityWrapper: source
        /// null with companion present, the companion is detached, disposed and cleared; source
        /// present with no companion, one is created and seeded; both present, the current value is
        /// copied over. With both null nothing happens.
        /// </summary>
        private void UpdateMaximumVelocityWrapper()
        {
            if (MaximumVelocityWrapper == null && MaximumVelocityWrapperPerMinuteWrapper != null)
            {
                // Unsubscribing before Dispose stops the released companion from calling back into
                // this view model.
                MaximumVelocityWrapperPerMinuteWrapper.PropertyChanged -= MaximumVelocityWrapperPerMinuteWrapper_PropertyChanged;
                MaximumVelocityWrapperPerMinuteWrapper.Dispose();
                MaximumVelocityWrapperPerMinuteWrapper = null;
                return;
            }

            if (MaximumVelocityWrapper != null && MaximumVelocityWrapperPerMinuteWrapper == null)
            {
                UserUnitConverter userUnitConverter = LogicRequestDelegate?.Invoke()?.CreateUserUnitConverter();
                // Picks the unit equal to RevolutionsPerMinute from the parameter's physical
                // quantity; if the quantity has none, null goes to the factory.
                var correspondingUnit = MaximumVelocityWrapper.ToolParameter.PhysicalQuantity.UnitDefinitions.FirstOrDefault(x => Equals(x, RevolutionsPerMinute));
                MaximumVelocityWrapperPerMinuteWrapper = new LockableConfigValueContainerWrapper(
                    ConfigValueContainerFactory.Create(
                        MaximumVelocityWrapper?.ToolParameter.ParameterInfo,
                        userUnitConverter,
                        correspondingUnit
                    ),
                    TranslationContainer
                );
                // The handler is attached before the seeding SetAs, and it does not check
                // _isInMaximumVelocityWrapperUpdate, so if seeding raises an ObjectValue change
                // the value is passed back to MaximumVelocityWrapper through SetAsWithOffset.
                MaximumVelocityWrapperPerMinuteWrapper.PropertyChanged += MaximumVelocityWrapperPerMinuteWrapper_PropertyChanged;
                MaximumVelocityWrapperPerMinuteWrapper.Container.SetNameOverride(Translation.MaximumVelocityName);
                MaximumVelocityWrapperPerMinuteWrapper.Container.SetDescriptionOverride(Translation.MaximumVelocityDescription);
                // Passes the source value together with its selected unit, so the container is
                // told which unit the number is given in.
                MaximumVelocityWrapperPerMinuteWrapper.Container.SetAs(MaximumVelocityWrapper.GetAs<double>(), MaximumVelocityWrapper.ToolParameter.SelectedPhysicalUnitDefinition);
            }
            else if (MaximumVelocityWrapper != null)
            {
                // Resync path for an existing companion; it runs both from HandlePropertyChanges
                // and from source value changes.
                MaximumVelocityWrapperPerMinuteWrapper?.Container.SetAs(MaximumVelocityWrapper.GetAs<double>(), MaximumVelocityWrapper.ToolParameter.SelectedPhysicalUnitDefinition);
            }
        }

        /// <summary>
        /// Same three cases as UpdateMaximumVelocityWrapper, applied to the velocity reference and
        /// its rpm companion.
        /// </summary>
        private void UpdateVelocityReferenceWrapper()
        {
            if (VelocityReferenceWrapper == null && VelocityReferenceInRevolutionsPerMinuteWrapper != null)
            {
                VelocityReferenceInRevolutionsPerMinuteWrapper.PropertyChanged -= VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged;
                VelocityReferenceInRevolutionsPerMinuteWrapper.Dispose();
                VelocityReferenceInRevolutionsPerMinuteWrapper = null;
                return;
            }

            if (VelocityReferenceWrapper != null && VelocityReferenceInRevolutionsPerMinuteWrapper == null)
            {
                UserUnitConverter userUnitConverter = LogicRequestDelegate?.Invoke()?.CreateUserUnitConverter();
                var correspondingUnit = VelocityReferenceWrapper.ToolParameter.PhysicalQuantity.UnitDefinitions.FirstOrDefault(x => Equals(x, RevolutionsPerMinute));
                VelocityReferenceInRevolutionsPerMinuteWrapper = new LockableConfigValueContainerWrapper(
                    ConfigValueContainerFactory.Create(
                        VelocityReferenceWrapper?.ToolParameter.ParameterInfo,
                        userUnitConverter, 
                        correspondingUnit
                    ),
                    TranslationContainer
                );
                VelocityReferenceInRevolutionsPerMinuteWrapper.Container.SetDescriptionOverride(Translation.VelocityReferenceDescription);
                VelocityReferenceInRevolutionsPerMinuteWrapper.Container.SetNameOverride(Translation.VelocityReferenceName);
                VelocityReferenceInRevolutionsPerMinuteWrapper?.Container.SetAs(VelocityReferenceWrapper.GetAs<double>(), VelocityReferenceWrapper.ToolParameter.SelectedPhysicalUnitDefinition);
                // Here the handler is attached only after seeding, so the initial SetAs never
                // reaches VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged.
                VelocityReferenceInRevolutionsPerMinuteWrapper.PropertyChanged += VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged;
            }
            else if (VelocityReferenceWrapper != null)
            {
                VelocityReferenceInRevolutionsPerMinuteWrapper?.Container.SetAs(VelocityReferenceWrapper.GetAs<double>(), VelocityReferenceWrapper.ToolParameter.SelectedPhysicalUnitDefinition);
            }
        }

        protected override void CheckForParametersWritable()
        {
            base.CheckForParametersWritable();
            // Both rpm companions are locked whenever ParametersWritable is false and unlocked
            // when it is true; a companion that does not exist yet is skipped.
            VelocityReferenceInRevolutionsPerMinuteWrapper?.SetLocked(!ParametersWritable);
            MaximumVelocityWrapperPerMinuteWrapper?.SetLocked(!ParametersWritable);
        }

        private void VelocityReferenceInRevolutionsPerMinuteWrapper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Besides the usual property name filter, returns while UpdateVelocityReferenceWrapper
            // runs from ToolParameter_PropertyChanged, so resyncing the companion from the source
            // does not write the same value back.
            if ((e.PropertyName != string.Empty && e.PropertyName != nameof(ToolValueWrapper.ObjectValue)) || _isInVelocityReferenceWrapperUpdate)
            {
                return;
            }

            // The companion's number is written to the source as a value in RevolutionsPerMinute
            // through SetAsWithOffset.
            VelocityReferenceWrapper?.SetAsWithOffset(VelocityReferenceInRevolutionsPerMinuteWrapper.GetAs<double>(), RevolutionsPerMinute);
        }
        private void MaximumVelocityWrapperPerMinuteWrapper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Unlike the velocity reference handler, only the property name is checked here.
            if (e.PropertyName != string.Empty && e.PropertyName != nameof(ToolValueWrapper.ObjectValue))
            {
                return;
            }

            // The companion's number is written back to MaximumVelocityWrapper as a value in
            // RevolutionsPerMinute.
            MaximumVelocityWrapper?.SetAsWithOffset(MaximumVelocityWrapperPerMinuteWrapper.GetAs<double>(), RevolutionsPerMinute);
        }

        /// <summary>
        /// Computes the revolution count as 2^32 divided by the index of the entry selected in
        /// IncrementsPerRevolutionWrapper; e.g. index 1024 gives 4294967296 / 1024 = 4194304.
        /// Returns 0 when the wrapper is null or GetAs yields null.
        /// </summary>
        private long GetNumberOfRevolution()
        {
            EnumEntry prefixEnumEntry = IncrementsPerRevolutionWrapper?.GetAs<EnumEntry>();

            if (prefixEnumEntry == null)
            {
                return 0;
            }

            // The cast applies to the result of Math.Pow, so 4294967296 is held exactly as a long
            // before the division.
            return (long)Math.Pow(2, 32) / prefixEnumEntry.Index;
        }
    }
}
