/*
 * Turns device parameters into state for a touch probe page, with one group of configuration
 * wrappers and one group of active wrappers, most of them tied through a RepresentsParameter
 * attribute to an address that a derived class supplies. The setters for the mode, trigger event,
 * trigger source, active source and timestamp wrappers move a change handler from the old wrapper
 * to the new one. Those handlers re-raise derived values such as the trigger event, the visibility
 * flags and BitMask, or call into the derived class. The activate command can run only while
 * online and hands the configured mode and page parameters to a logic object.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Tags;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// A derived page must implement every abstract address, enum entry and wrapper property, plus
    /// SetSelectedActivePositionParameterWrapper. The base code only compares the enum entries with
    /// Equals, so their equality decides every trigger event and visibility result.
    /// </summary>
    public abstract class TouchProbePageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Backing fields for the Config wrappers. Only the mode, trigger event and trigger source
        /// setters attach change handlers; the rest are plain storage.
        /// </summary>
        private ToolParameterWrapper _configTouchProbeModeParameterWrapper;
        private ToolParameterWrapper _configTriggerEventParameterWrapper;
        private ToolParameterWrapper _configTouchProbeSourceParameterWrapper;
        private ToolParameterWrapper _configUpperModuloLimitParameterWrapper;
        private ToolParameterWrapper _configLowerModuloLimitParameterWrapper;
        private ToolParameterWrapper _configOffsetModulopositionParameterWrapper;
        private ToolParameterWrapper _configUpperLimitTriggerEventParameterWrapper;
        private ToolParameterWrapper _configLowerLimitTriggerEventParameterWrapper;
        /// <summary>
        /// Unlike its neighbours this is a ToolValueWrapper, tied to an internal parameter address
        /// rather than a device parameter address.
        /// </summary>
        private ToolValueWrapper _configTriggerSourceToolValueWrapper;
        /// <summary>
        /// Backing fields for the Active wrappers. Of these, only the mode, source and timestamp
        /// setters attach change handlers.
        /// </summary>
        private ToolParameterWrapper _activeTouchProbeModeParameterWrapper;
        private RelayCommand _activateValuesCommand;
        private ToolParameterWrapper _activeTouchProbeSourceParameterWrapper;
        private ToolParameterWrapper _activeTriggerEventParameterWrapper;
        private ToolParameterWrapper _activeUpperModuloLimitParameterWrapper;
        private ToolParameterWrapper _activeLowerModuloLimitParameterWrapper;
        private ToolParameterWrapper _activeLowerLimitTriggerEventParameterWrapper;
        private ToolParameterWrapper _activeUpperLimitTriggerEventParameterWrapper;
        private ToolParameterWrapper _activeTouchProbePositionParameterWrapper;
        private ToolParameterWrapper _activeTimestampTouchProbePositionParameterWrapper;
        private ToolParameterWrapper _activeTriggerEventInitiatedParameterWrapper;
        private ToolParameterWrapper _activeTriggerEventIgnoredParameterWrapper;
        private ToolParameterWrapper _activeCounterTriggerEventInitiatedParameterWrapper;
        private ToolParameterWrapper _activeCounterTriggerEventIgnoredParameterWrapper;
        private ToolParameterWrapper _activeModulopositionParameterWrapper;
        private ToolParameterWrapper _activeOffsetModulopositionParameterWrapper;
        private ToolParameterWrapper _activeTimestampTouchProbePositionPositiveEdgeParameterWrapper;
        private ToolParameterWrapper _activeTimestampTouchProbePositionNegativeEdgeParameterWrapper;
        private ToolParameterWrapper _activeTouchProbePositionPositiveEdgeParameterWrapper;
        private ToolParameterWrapper _activeTouchProbePositionNegativeEdgeParameterWrapper;
        private ToolParameterWrapper _activeCounterTouchProbePositionPositiveEdgeParameterWrapper;
        private ToolParameterWrapper _activeCounterTouchProbePositionNegativeEdgeParameterWrapper;
        private ToolParameterWrapper _x1AValue;
        /// <summary>
        /// Has no address of its own in this class; it only holds whatever wrapper is assigned
        /// through its property.
        /// </summary>
        private ToolParameterWrapper _selectedActivePositionParameterWrapper;
        private ToolParameterWrapper _encoderInterface1AbsolutPositionWrapper;
        private ToolParameterWrapper _setPointPositionWrapper;
        private ToolParameterWrapper _digitalInput1ParameterWrapper;
        private ToolParameterWrapper _digitalInput2ParameterWrapper;
        /// <summary>
        /// Derived from the active timestamp wrapper's value, read as DateTime ticks, each time
        /// that wrapper reports an ObjectValue change.
        /// </summary>
        private DateTime _activeTimestampTouchProbePositionDateTime;

        public TouchProbePageViewModel()
        {
            // Default PageState is ReadOnly, TouchProbe needs functionality
            PageStateDisplay = PageState.FullAccess;
            // The predicate reads IsOnline on each query rather than capturing its value.
            // OnlineStateChanged calls InvalidateCanExecute so that a bound control follows the
            // online state. OnActivateValues ignores the command argument.
            ActivateValuesCommand = new RelayCommand(OnActivateValues, () => IsOnline);
        }

        #region Properties

        /// <summary>
        /// Setter pattern shared with the other observed wrappers: the handler is removed from the
        /// outgoing wrapper before the field is replaced, so a discarded wrapper stops raising
        /// notifications on this view model. A null value is allowed and simply leaves nothing
        /// subscribed.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigTouchProbeModeParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigTouchProbeModeParameterWrapper
        {
            get => _configTouchProbeModeParameterWrapper;
            set
            {
                if (_configTouchProbeModeParameterWrapper != null)
                {
                    _configTouchProbeModeParameterWrapper.PropertyChanged -=
                        ConfigTouchProbeModeParameterWrapperOnPropertyChanged;
                }

                _configTouchProbeModeParameterWrapper = value;

                if (_configTouchProbeModeParameterWrapper != null)
                {
                    _configTouchProbeModeParameterWrapper.PropertyChanged +=
                        ConfigTouchProbeModeParameterWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ConfigTouchProbeModeParameterWrapper));
                // The handler is invoked by hand with an empty property name, which its filter
                // accepts. CurrentConfigTriggerEvent, IsConfigBlockDiagramVisible and
                // IsConfigLimitComparisonVisible are therefore re-raised for the new wrapper at
                // once, even when it is null.
                ConfigTouchProbeModeParameterWrapperOnPropertyChanged(_configTouchProbeModeParameterWrapper,
                    new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// GetTriggerEventType reads the edge from this wrapper for both the config and the active
        /// trigger event. Its handler re-raises CurrentConfigTriggerEvent.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigTriggerEventParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigTriggerEventParameterWrapper
        {
            get => _configTriggerEventParameterWrapper;
            set
            {
                if (_configTriggerEventParameterWrapper != null)
                {
                    _configTriggerEventParameterWrapper.PropertyChanged -=
                        ConfigTriggerEventParameterWrapperOnPropertyChanged;
                }

                _configTriggerEventParameterWrapper = value;

                if (_configTriggerEventParameterWrapper != null)
                {
                    _configTriggerEventParameterWrapper.PropertyChanged +=
                        ConfigTriggerEventParameterWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ConfigTriggerEventParameterWrapper));
                // The immediate call with an empty name refreshes CurrentConfigTriggerEvent for
                // the newly assigned wrapper, not only after its value later changes.
                ConfigTriggerEventParameterWrapperOnPropertyChanged(_configTriggerEventParameterWrapper,
                    new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Plain setter: no handler is attached, so changes to this wrapper's value raise nothing
        /// further on this view model. The same holds for every wrapper below whose setter only
        /// assigns and notifies.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigTouchProbeSourceParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigTouchProbeSourceParameterWrapper
        {
            get => _configTouchProbeSourceParameterWrapper;
            set
            {
                _configTouchProbeSourceParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigTouchProbeSourceParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigUpperModuloLimitParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigUpperModuloLimitParameterWrapper
        {
            get => _configUpperModuloLimitParameterWrapper;
            set
            {
                _configUpperModuloLimitParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigUpperModuloLimitParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigLowerModuloLimitParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigLowerModuloLimitParameterWrapper
        {
            get => _configLowerModuloLimitParameterWrapper;
            set
            {
                _configLowerModuloLimitParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigLowerModuloLimitParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigOffsetModulopositionParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigOffsetModulopositionParameterWrapper
        {
            get => _configOffsetModulopositionParameterWrapper;
            set
            {
                _configOffsetModulopositionParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigOffsetModulopositionParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigUpperLimitTriggerEventParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigUpperLimitTriggerEventParameterWrapper
        {
            get => _configUpperLimitTriggerEventParameterWrapper;
            set
            {
                _configUpperLimitTriggerEventParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigUpperLimitTriggerEventParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigLowerLimitTriggerEventParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ConfigLowerLimitTriggerEventParameterWrapper
        {
            get => _configLowerLimitTriggerEventParameterWrapper;
            set
            {
                _configLowerLimitTriggerEventParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigLowerLimitTriggerEventParameterWrapper));
            }
        }

        /// <summary>
        /// Tied to an internal parameter address and typed as ToolValueWrapper. Its handler
        /// re-raises BitMask, whose value comes from the overridable GetBitMask.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ConfigTriggerSourceInternalParameterAddress),
            EssentialType.All)]
        public ToolValueWrapper ConfigTriggerSourceToolValueWrapper
        {
            get => _configTriggerSourceToolValueWrapper;
            set
            {
                if (_configTriggerSourceToolValueWrapper != null)
                {
                    _configTriggerSourceToolValueWrapper.PropertyChanged -=
                        ConfigTriggerSourceToolValueWrapperOnPropertyChanged;
                }

                _configTriggerSourceToolValueWrapper = value;

                if (_configTriggerSourceToolValueWrapper != null)
                {
                    _configTriggerSourceToolValueWrapper.PropertyChanged +=
                        ConfigTriggerSourceToolValueWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ConfigTriggerSourceToolValueWrapper));
                // Called immediately so that BitMask is re-raised when the wrapper is replaced,
                // not only when its value later changes.
                ConfigTriggerSourceToolValueWrapperOnPropertyChanged(_configTriggerSourceToolValueWrapper,
                    new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// The attribute names ActiveConfigTouchProbeModeParameterAddress. Its handler refreshes
        /// the active block diagram flag, the trigger event, the window comparison flag and the
        /// CiA402 flag.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveConfigTouchProbeModeParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveTouchProbeModeParameterWrapper
        {
            get => _activeTouchProbeModeParameterWrapper;
            set
            {
                if (_activeTouchProbeModeParameterWrapper != null)
                {
                    _activeTouchProbeModeParameterWrapper.PropertyChanged -=
                        ActiveTouchProbeModeParameterWrapperOnPropertyChanged;
                }

                _activeTouchProbeModeParameterWrapper = value;

                if (_activeTouchProbeModeParameterWrapper != null)
                {
                    _activeTouchProbeModeParameterWrapper.PropertyChanged +=
                        ActiveTouchProbeModeParameterWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ActiveTouchProbeModeParameterWrapper));
                // Immediate refresh, as for the config mode wrapper, so that the four active-side
                // values match the newly assigned wrapper.
                ActiveTouchProbeModeParameterWrapperOnPropertyChanged(_activeTouchProbeModeParameterWrapper,
                    new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <returns>BitMask according to current source selection</returns>
        public ulong BitMask => GetBitMask();

        /// <summary>
        /// The public setter replaces the command and notifies. OnlineStateChanged uses a null
        /// check, so clearing the command here does not break it.
        /// </summary>
        public RelayCommand ActivateValuesCommand
        {
            get => _activateValuesCommand;
            set
            {
                _activateValuesCommand = value;
                OnPropertyChanged(nameof(ActivateValuesCommand));
            }
        }

        /// <summary>
        /// Its handler forwards the selected source entry to the abstract
        /// SetSelectedActivePositionParameterWrapper.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveTouchProbeSourceParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveTouchProbeSourceParameterWrapper
        {
            get => _activeTouchProbeSourceParameterWrapper;
            set
            {
                if (_activeTouchProbeSourceParameterWrapper != null)
                {
                    _activeTouchProbeSourceParameterWrapper.PropertyChanged -=
                        ActiveTouchProbeSourceParameterWrapperOnPropertyChanged;
                }

                _activeTouchProbeSourceParameterWrapper = value;

                if (_activeTouchProbeSourceParameterWrapper != null)
                {
                    _activeTouchProbeSourceParameterWrapper.PropertyChanged +=
                        ActiveTouchProbeSourceParameterWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ActiveTouchProbeSourceParameterWrapper));
                // Calling the handler here makes the derived class re-select the active position
                // as soon as the source wrapper is assigned. With a null wrapper it receives null.
                ActiveTouchProbeSourceParameterWrapperOnPropertyChanged(_activeTouchProbeSourceParameterWrapper,
                    new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Plain setter, as are most Active wrappers below: replacing it raises only its own
        /// property name.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveTriggerEventParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveTriggerEventParameterWrapper
        {
            get => _activeTriggerEventParameterWrapper;
            set
            {
                _activeTriggerEventParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTriggerEventParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveUpperModuloLimitParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveUpperModuloLimitParameterWrapper
        {
            get => _activeUpperModuloLimitParameterWrapper;
            set
            {
                _activeUpperModuloLimitParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveUpperModuloLimitParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveLowerModuloLimitParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveLowerModuloLimitParameterWrapper
        {
            get => _activeLowerModuloLimitParameterWrapper;
            set
            {
                _activeLowerModuloLimitParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveLowerModuloLimitParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveLowerLimitTriggerEventParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveLowerLimitTriggerEventParameterWrapper
        {
            get => _activeLowerLimitTriggerEventParameterWrapper;
            set
            {
                _activeLowerLimitTriggerEventParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveLowerLimitTriggerEventParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveUpperLimitTriggerEventParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveUpperLimitTriggerEventParameterWrapper
        {
            get => _activeUpperLimitTriggerEventParameterWrapper;
            set
            {
                _activeUpperLimitTriggerEventParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveUpperLimitTriggerEventParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveTouchProbePositionParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveTouchProbePositionParameterWrapper
        {
            get => _activeTouchProbePositionParameterWrapper;
            set
            {
                _activeTouchProbePositionParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTouchProbePositionParameterWrapper));
            }
        }

        /// <summary>
        /// Unlike the other observed wrappers, this setter does not call its handler.
        /// ActiveTimestampTouchProbePositionDateTime keeps its previous value until the new wrapper
        /// raises an ObjectValue or empty-name change.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveTimestampTouchProbePositionParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveTimestampTouchProbePositionParameterWrapper
        {
            get => _activeTimestampTouchProbePositionParameterWrapper;
            set
            {
                if (_activeTimestampTouchProbePositionParameterWrapper != null)
                {
                    _activeTimestampTouchProbePositionParameterWrapper.PropertyChanged -=
                        ActiveTimestampTouchProbePositionParameterWrapperOnPropertyChanged;
                }

                _activeTimestampTouchProbePositionParameterWrapper = value;

                if (_activeTimestampTouchProbePositionParameterWrapper != null)
                {
                    _activeTimestampTouchProbePositionParameterWrapper.PropertyChanged +=
                        ActiveTimestampTouchProbePositionParameterWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ActiveTimestampTouchProbePositionParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveTriggerEventInitiatedParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveTriggerEventInitiatedParameterWrapper
        {
            get => _activeTriggerEventInitiatedParameterWrapper;
            set
            {
                _activeTriggerEventInitiatedParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTriggerEventInitiatedParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveTriggerEventIgnoredParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveTriggerEventIgnoredParameterWrapper
        {
            get => _activeTriggerEventIgnoredParameterWrapper;
            set
            {
                _activeTriggerEventIgnoredParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTriggerEventIgnoredParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveCounterTriggerEventInitiatedParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveCounterTriggerEventInitiatedParameterWrapper
        {
            get => _activeCounterTriggerEventInitiatedParameterWrapper;
            set
            {
                _activeCounterTriggerEventInitiatedParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveCounterTriggerEventInitiatedParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveCounterTriggerEventIgnoredParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveCounterTriggerEventIgnoredParameterWrapper
        {
            get => _activeCounterTriggerEventIgnoredParameterWrapper;
            set
            {
                _activeCounterTriggerEventIgnoredParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveCounterTriggerEventIgnoredParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveModulopositionParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveModulopositionParameterWrapper
        {
            get => _activeModulopositionParameterWrapper;
            set
            {
                _activeModulopositionParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveModulopositionParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(ActiveOffsetModulopositionParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper ActiveOffsetModulopositionParameterWrapper
        {
            get => _activeOffsetModulopositionParameterWrapper;
            set
            {
                _activeOffsetModulopositionParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveOffsetModulopositionParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveTimestampTouchProbePositionPositiveEdgeParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveTimestampTouchProbePositionPositiveEdgeParameterWrapper
        {
            get => _activeTimestampTouchProbePositionPositiveEdgeParameterWrapper;
            set
            {
                _activeTimestampTouchProbePositionPositiveEdgeParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTimestampTouchProbePositionPositiveEdgeParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveTimestampTouchProbePositionNegativeEdgeParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveTimestampTouchProbePositionNegativeEdgeParameterWrapper
        {
            get => _activeTimestampTouchProbePositionNegativeEdgeParameterWrapper;
            set
            {
                _activeTimestampTouchProbePositionNegativeEdgeParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTimestampTouchProbePositionNegativeEdgeParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveTouchProbePositionPositiveEdgeParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveTouchProbePositionPositiveEdgeParameterWrapper
        {
            get => _activeTouchProbePositionPositiveEdgeParameterWrapper;
            set
            {
                _activeTouchProbePositionPositiveEdgeParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTouchProbePositionPositiveEdgeParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveTouchProbePositionNegativeEdgeParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveTouchProbePositionNegativeEdgeParameterWrapper
        {
            get => _activeTouchProbePositionNegativeEdgeParameterWrapper;
            set
            {
                _activeTouchProbePositionNegativeEdgeParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveTouchProbePositionNegativeEdgeParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveCounterTouchProbePositionPositiveEdgeParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveCounterTouchProbePositionPositiveEdgeParameterWrapper
        {
            get => _activeCounterTouchProbePositionPositiveEdgeParameterWrapper;
            set
            {
                _activeCounterTouchProbePositionPositiveEdgeParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveCounterTouchProbePositionPositiveEdgeParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(ActiveCounterTouchProbePositionNegativeEdgeParameterAddress), EssentialType.All)]
        public ToolParameterWrapper ActiveCounterTouchProbePositionNegativeEdgeParameterWrapper
        {
            get => _activeCounterTouchProbePositionNegativeEdgeParameterWrapper;
            set
            {
                _activeCounterTouchProbePositionNegativeEdgeParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveCounterTouchProbePositionNegativeEdgeParameterWrapper));
            }
        }

        /// <summary>
        /// Plain wrapper for the address in X1AValueParameterAddress; no handler is attached.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None, nameof(X1AValueParameterAddress),
            EssentialType.All)]
        public ToolParameterWrapper X1AValue
        {
            get => _x1AValue;
            set
            {
                _x1AValue = value;
                OnPropertyChanged(nameof(X1AValue));
            }
        }

        /// <summary>
        /// Has no RepresentsParameter attribute, so this property is not tied to an address here.
        /// </summary>
        public ToolParameterWrapper SelectedActivePositionParameterWrapper
        {
            get => _selectedActivePositionParameterWrapper;
            set
            {
                _selectedActivePositionParameterWrapper = value;
                OnPropertyChanged(nameof(SelectedActivePositionParameterWrapper));
            }
        }

        /// <summary>
        /// Storage, notification and any address attribute for these two wrappers are left to the
        /// derived class. The matching address properties are declared abstract below.
        /// </summary>
        public abstract ToolParameterWrapper EncoderInterface1AbsolutPositionWrapper { get; set; }

        public abstract ToolParameterWrapper SetPointPositionWrapper { get; set; }

        /// <summary>
        /// True when the mode value differs from its default. Equals(object, object) treats two
        /// nulls as equal, so with no wrapper assigned both sides are null and the result is false.
        /// A mode value equal to ObjectDefault likewise gives false.
        /// </summary>
        public bool IsConfigBlockDiagramVisible => !Equals(ConfigTouchProbeModeParameterWrapper?.ObjectValue,
            ConfigTouchProbeModeParameterWrapper?.ObjectDefault);

        /// <summary>
        /// Same rule applied to the active mode wrapper; its handler re-raises this flag.
        /// </summary>
        public bool IsActiveBlockDiagramVisible => !Equals(ActiveTouchProbeModeParameterWrapper?.ObjectValue,
            ActiveTouchProbeModeParameterWrapper?.ObjectDefault);

        /// <summary>
        /// Takes the mode from the config wrapper and the edge from the config trigger event
        /// wrapper. A null mode wrapper yields a null entry, which falls through to Unknown unless
        /// a derived enum entry is itself null.
        /// </summary>
        public TouchProbeTriggerEvent CurrentConfigTriggerEvent =>
            GetTriggerEventType(ConfigTouchProbeModeParameterWrapper?.GetAs<EnumEntry>());

        /// <summary>
        /// Uses the active mode but still takes the edge from ConfigTriggerEventParameterWrapper,
        /// because GetTriggerEventType reads only that wrapper for the edge.
        /// </summary>
        public TouchProbeTriggerEvent CurrentActiveTriggerEvent =>
            GetTriggerEventType(ActiveTouchProbeModeParameterWrapper?.GetAs<EnumEntry>());

        /// <summary>
        /// True only for the two window modes, once or cyclic. GetAs is called once per comparison,
        /// so the wrapper is read twice when the first comparison fails.
        /// </summary>
        public bool IsConfigLimitComparisonVisible => Equals(
                                                          ConfigTouchProbeModeParameterWrapper
                                                              ?.GetAs<EnumEntry>(),
                                                          OnceWithWindowEnumEntry)
                                                      ||
                                                      Equals(
                                                          ConfigTouchProbeModeParameterWrapper
                                                              ?.GetAs<EnumEntry>(),
                                                          CyclicWithWindowEnumEntry);

        /// <summary>
        /// Active counterpart of the window check, refreshed by the active mode handler.
        /// </summary>
        public bool IsActiveLimitComparisonVisible => Equals(
                                                          ActiveTouchProbeModeParameterWrapper
                                                              ?.GetAs<EnumEntry>(),
                                                          OnceWithWindowEnumEntry)
                                                      ||
                                                      Equals(
                                                          ActiveTouchProbeModeParameterWrapper
                                                              ?.GetAs<EnumEntry>(),
                                                          CyclicWithWindowEnumEntry);

        /// <summary>
        /// True for the once or cyclic CiA402 modes of the active mode wrapper only; there is no
        /// config-side counterpart.
        /// </summary>
        public bool IsCiA402Selected => Equals(
                                            ActiveTouchProbeModeParameterWrapper
                                                ?.GetAs<EnumEntry>(),
                                            OnceViaCiA402EnumEntry)
                                        ||
                                        Equals(
                                            ActiveTouchProbeModeParameterWrapper
                                                ?.GetAs<EnumEntry>(),
                                            CyclicViaCiA402EnumEntry);

        /// <summary>
        /// Plain storage for the two digital input wrappers; neither has a handler.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(DigitalInput1ParameterAddress), EssentialType.All)]
        public ToolParameterWrapper DigitalInput1ParameterWrapper
        {
            get { return _digitalInput1ParameterWrapper; }
            set
            {
                _digitalInput1ParameterWrapper = value;
                OnPropertyChanged(nameof(DigitalInput1ParameterWrapper));
            }
        }

        [RepresentsParameter(RequiresMethodsAttributeType.None,
            nameof(DigitalInput2ParameterAddress), EssentialType.All)]
        public ToolParameterWrapper DigitalInput2ParameterWrapper
        {
            get { return _digitalInput2ParameterWrapper; }
            set
            {
                _digitalInput2ParameterWrapper = value;
                OnPropertyChanged(nameof(DigitalInput2ParameterWrapper));
            }
        }

        /// <summary>
        /// Set by the timestamp handler through new DateTime(ticks). The long is read as
        /// 100-nanosecond ticks counted from DateTime.MinValue, so 10,000,000 gives one second past
        /// MinValue. A negative value or one above DateTime.MaxValue.Ticks makes the constructor
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public DateTime ActiveTimestampTouchProbePositionDateTime
        {
            get => _activeTimestampTouchProbePositionDateTime;
            set
            {
                _activeTimestampTouchProbePositionDateTime = value;
                OnPropertyChanged(nameof(ActiveTimestampTouchProbePositionDateTime));
            }
        }

        #region Address Translation

        /// <summary>
        /// Most addresses below are named by nameof in a RepresentsParameter attribute above.
        /// nameof keeps that attribute argument checked by the compiler, so renaming an address
        /// property breaks the build until the attribute follows. Derived classes return the
        /// device-specific address.
        /// </summary>
        protected abstract ParameterAddress ConfigTouchProbeModeParameterAddress { get; }
        protected abstract ParameterAddress ConfigTriggerEventParameterAddress { get; }
        protected abstract ParameterAddress ConfigTouchProbeSourceParameterAddress { get; }
        protected abstract ParameterAddress ConfigUpperModuloLimitParameterAddress { get; }
        protected abstract ParameterAddress ConfigLowerModuloLimitParameterAddress { get; }
        protected abstract ParameterAddress ConfigOffsetModulopositionParameterAddress { get; }
        protected abstract ParameterAddress ConfigUpperLimitTriggerEventParameterAddress { get; }
        protected abstract ParameterAddress ConfigLowerLimitTriggerEventParameterAddress { get; }
        /// <summary>
        /// The only internal address here; it feeds ConfigTriggerSourceToolValueWrapper.
        /// </summary>
        protected abstract InternalParameterAddress ConfigTriggerSourceInternalParameterAddress { get; }
        /// <summary>
        /// Although Config is in its name, this is the address named by
        /// ActiveTouchProbeModeParameterWrapper's attribute.
        /// </summary>
        protected abstract ParameterAddress ActiveConfigTouchProbeModeParameterAddress { get; }
        protected abstract ParameterAddress ActiveTouchProbeSourceParameterAddress { get; }
        protected abstract ParameterAddress ActiveTriggerEventParameterAddress { get; }
        protected abstract ParameterAddress ActiveUpperModuloLimitParameterAddress { get; }
        protected abstract ParameterAddress ActiveLowerModuloLimitParameterAddress { get; }
        protected abstract ParameterAddress ActiveLowerLimitTriggerEventParameterAddress { get; }
        protected abstract ParameterAddress ActiveUpperLimitTriggerEventParameterAddress { get; }
        protected abstract ParameterAddress ActiveTouchProbePositionParameterAddress { get; }
        protected abstract ParameterAddress ActiveTimestampTouchProbePositionParameterAddress { get; }
        protected abstract ParameterAddress ActiveTriggerEventInitiatedParameterAddress { get; }
        protected abstract ParameterAddress ActiveTriggerEventIgnoredParameterAddress { get; }
        protected abstract ParameterAddress ActiveCounterTriggerEventInitiatedParameterAddress { get; }
        protected abstract ParameterAddress ActiveCounterTriggerEventIgnoredParameterAddress { get; }
        protected abstract ParameterAddress ActiveModulopositionParameterAddress { get; }
        protected abstract ParameterAddress ActiveOffsetModulopositionParameterAddress { get; }
        protected abstract ParameterAddress ActiveTimestampTouchProbePositionPositiveEdgeParameterAddress { get; }
        protected abstract ParameterAddress ActiveTimestampTouchProbePositionNegativeEdgeParameterAddress { get; }
        protected abstract ParameterAddress ActiveTouchProbePositionPositiveEdgeParameterAddress { get; }
        protected abstract ParameterAddress ActiveTouchProbePositionNegativeEdgeParameterAddress { get; }
        protected abstract ParameterAddress ActiveCounterTouchProbePositionPositiveEdgeParameterAddress { get; }
        protected abstract ParameterAddress ActiveCounterTouchProbePositionNegativeEdgeParameterAddress { get; }

        protected abstract ParameterAddress X1AValueParameterAddress { get; }

        protected abstract ParameterAddress EncoderInterface1AbsolutPositionAddress { get; }
        protected abstract ParameterAddress SetPointPositionAddress { get; }
        protected abstract ParameterAddress DigitalInput1ParameterAddress { get; }
        protected abstract ParameterAddress DigitalInput2ParameterAddress { get; }

        #endregion Address Translation

        #region Enum Entry Translation

        /// <summary>
        /// Six mode entries. GetTriggerEventType groups the three Once entries and the three Cyclic
        /// entries, the window checks use the two WithWindow entries, and IsCiA402Selected uses the
        /// two ViaCiA402 entries.
        /// </summary>
        protected abstract EnumEntry OnceEnumEntry { get; }
        protected abstract EnumEntry OnceWithWindowEnumEntry { get; }
        protected abstract EnumEntry OnceViaCiA402EnumEntry { get; }
        protected abstract EnumEntry CyclicEnumEntry { get; }
        protected abstract EnumEntry CyclicWithWindowEnumEntry { get; }
        protected abstract EnumEntry CyclicViaCiA402EnumEntry { get; }

        /// <summary>
        /// Edge entries compared with the config trigger event value; any other value yields
        /// Unknown.
        /// </summary>
        protected abstract EnumEntry RisingEdgeEnumEntry { get; }

        protected abstract EnumEntry FallingEdgeEnumEntry { get; }

        protected abstract EnumEntry BothEdgesEnumEntry { get; }

        protected abstract EnumEntry EncoderPrimaryEnumEntry { get; }

        protected abstract EnumEntry EncoderSecondaryEnumEntry { get; }

        protected abstract EnumEntry PositionReferenceEnumEntry { get; }

        protected abstract EnumEntry EncoderNoneEnumEntry { get; }

        #endregion Enum Entry Translation

        #endregion Properties

        #region Methods

        /// <summary>
        /// The lifecycle and essential-attribute hooks of the base page are overridden as no-ops.
        /// This page keeps its derived state current through the wrapper handlers below.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Only the command's enabled state depends on being online, so this method just asks
        /// bindings to re-query CanExecute. The null check covers a command cleared through the
        /// public setter.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            ActivateValuesCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// Returns 0 unless overridden. BitMask is re-raised whenever the trigger source value
        /// wrapper reports a value change or is replaced, and each read calls this method again.
        /// </summary>
        protected virtual ulong GetBitMask()
        {
            return 0;
        }

        /// <summary>
        /// Filter shared by every handler: only ObjectValue changes and the empty name pass. The
        /// empty name is the INotifyPropertyChanged convention for "all properties changed", and it
        /// is also what the setters pass when they call a handler directly.
        /// </summary>
        private void ConfigTouchProbeModeParameterWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ToolParameterWrapper.ObjectValue)
                && e.PropertyName != string.Empty)
            {
                return;
            }

            // Raises the three config-side derived values. They are computed on each read, so
            // raising the change is all that is needed.
            OnPropertyChanged(nameof(CurrentConfigTriggerEvent));
            OnPropertyChanged(nameof(IsConfigBlockDiagramVisible));
            OnPropertyChanged(nameof(IsConfigLimitComparisonVisible));
        }

        /// <summary>
        /// Active counterpart; it also covers IsCiA402Selected, which depends only on the active
        /// mode.
        /// </summary>
        private void ActiveTouchProbeModeParameterWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ToolParameterWrapper.ObjectValue) &&
                e.PropertyName != string.Empty)
            {
                return;
            }

            OnPropertyChanged(nameof(IsActiveBlockDiagramVisible));
            OnPropertyChanged(nameof(CurrentActiveTriggerEvent));
            OnPropertyChanged(nameof(IsActiveLimitComparisonVisible));
            OnPropertyChanged(nameof(IsCiA402Selected));
        }

        /// <summary>
        /// An edge change alters only the trigger event, so this handler raises nothing else.
        /// </summary>
        private void ConfigTriggerEventParameterWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ToolParameterWrapper.ObjectValue) &&
                e.PropertyName != string.Empty)
            {
                return;
            }

            OnPropertyChanged(nameof(CurrentConfigTriggerEvent));
        }

        /// <summary>
        /// The filter uses the ToolParameterWrapper member name, but only the string is compared.
        /// It therefore reacts to any sender raising a change named ObjectValue, whatever the
        /// sender's type.
        /// </summary>
        private void ConfigTriggerSourceToolValueWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ToolParameterWrapper.ObjectValue) &&
                e.PropertyName != string.Empty)
            {
                return;
            }

            OnPropertyChanged(nameof(BitMask));
        }

        private void ActiveTouchProbeSourceParameterWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ToolParameterWrapper.ObjectValue) &&
                e.PropertyName != string.Empty)
            {
                return;
            }

            // Reads the property rather than the sender. With no source wrapper assigned, the
            // derived class receives null and has to cope with it.
            SetSelectedActivePositionParameterWrapper(ActiveTouchProbeSourceParameterWrapper?.GetAs<EnumEntry>());
        }

        /// <summary>
        /// Implemented by derived classes to react to the active source entry. It is called on each
        /// qualifying value change and each time the source wrapper is assigned.
        /// </summary>
        protected abstract void SetSelectedActivePositionParameterWrapper(EnumEntry
            selectedActivePositionParameterWrapper);

        private void ActiveTimestampTouchProbePositionParameterWrapperOnPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ToolParameterWrapper.ObjectValue) &&
                e.PropertyName != string.Empty)
            {
                return;
            }

            // Reads the property, not the sender. The property is non-null here, because the
            // handler is attached only to a non-null wrapper and is removed before any
            // replacement. Assigning the result raises ActiveTimestampTouchProbePositionDateTime.
            ActiveTimestampTouchProbePositionDateTime =
                new DateTime(ActiveTimestampTouchProbePositionParameterWrapper.GetAs<long>());
        }

        /// <summary>
        /// Two-step lookup: the mode picks the once or cyclic family, then the edge from
        /// ConfigTriggerEventParameterWrapper picks the member. For example, mode CyclicWithWindow
        /// with FallingEdge gives TriggerCyclicallyFallingEdge. A mode outside the six entries, or
        /// an edge outside the three, gives Unknown.
        /// </summary>
        private TouchProbeTriggerEvent GetTriggerEventType(EnumEntry touchProbeMode)
        {
            if (Equals(touchProbeMode, OnceEnumEntry) || Equals(touchProbeMode, OnceWithWindowEnumEntry) ||
                Equals(touchProbeMode, OnceViaCiA402EnumEntry))
            {
                // Read inside each branch, so the trigger event wrapper is consulted only for a
                // recognised mode. A null wrapper gives null and ends at Unknown.
                var triggerMode = ConfigTriggerEventParameterWrapper?.GetAs<EnumEntry>();

                if (Equals(triggerMode, RisingEdgeEnumEntry))
                {
                    return TouchProbeTriggerEvent.TriggerOnceRisingEdge;
                }

                if (Equals(triggerMode, FallingEdgeEnumEntry))
                {
                    return TouchProbeTriggerEvent.TriggerOnceFallingEdge;
                }

                if (Equals(triggerMode, BothEdgesEnumEntry))
                {
                    return TouchProbeTriggerEvent.TriggerOnceBothEdges;
                }

                return TouchProbeTriggerEvent.Unknown;
            }
            else if (Equals(touchProbeMode, CyclicEnumEntry) || Equals(touchProbeMode, CyclicWithWindowEnumEntry) ||
                     Equals(touchProbeMode, CyclicViaCiA402EnumEntry))
            {
                var triggerMode = ConfigTriggerEventParameterWrapper?.GetAs<EnumEntry>();

                if (Equals(triggerMode, RisingEdgeEnumEntry))
                {
                    return TouchProbeTriggerEvent.TriggerCyclicallyRisingEdge;
                }

                if (Equals(triggerMode, FallingEdgeEnumEntry))
                {
                    return TouchProbeTriggerEvent.TriggerCyclicallyFallingEdge;
                }

                if (Equals(triggerMode, BothEdgesEnumEntry))
                {
                    return TouchProbeTriggerEvent.TriggerCyclicallyBothEdges;
                }

                return TouchProbeTriggerEvent.Unknown;
            }

            return TouchProbeTriggerEvent.Unknown;
        }

        /// <summary>
        /// The argument is ignored. LogicRequestDelegate supplies the logic object at call time. If
        /// the delegate or its result is null, the activation is skipped, but the full refresh
        /// below still runs.
        /// </summary>
        private void OnActivateValues(object obj)
        {
            var logic = LogicRequestDelegate
                ?.Invoke();

            // The arguments are evaluated only when logic is non-null. A null
            // FilterComponentIndexer is replaced by 9999, and the parameter set comes from
            // GetAllDeviceParametersOnGraphicalPage.
            logic?.ActivateTouchProbeParameters(
                ConfigTouchProbeModeParameterWrapper.GetAs<EnumEntry>(),
                FilterComponentIndexer ?? (ushort)9999,
                GetAllDeviceParametersOnGraphicalPage());

            // An empty name tells listeners that every property may have changed. All bindings on
            // the page re-read their values after activation, whether or not a logic object was
            // found.
            OnPropertyChanged(string.Empty);
        }

        #endregion Methods
    }
}
