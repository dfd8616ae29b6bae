/*
 * Wraps one parameter value container as a WPF view model: it forwards values, limits, texts,
 * issues and unit conversions to the container, and masks limit texts for the "password" data
 * type. It subscribes to the container's PropertyChanged and re-raises the matching wrapper
 * properties, then hands every event to the subclass hook OnContainerPropertyChanged. User actions
 * from commands, combo boxes and check boxes are queued one after another on a chained task, and
 * each then raises ValueChangedByUser. An editable combo box list is kept in step with the
 * container's text through CommonBindableValues, a selected item and a re-entrancy counter. The
 * constructor attaches the container first, and DisposeManaged detaches it and disposes the action
 * wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.UI.WPF.Enumerations;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;

using CommonBindableValueTuple = System.ValueTuple<object, string, Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString>;
using StringPossibilityTuple = System.ValueTuple<string, string>;
using AdditionalActionTuple = System.Tuple<object, Zallevia.Commissioning.DataModel.Interfaces.IAdditionalAction>;
using ConflictingWarningPossibilityTuple = System.Tuple<object, object, Zallevia.Commissioning.DataModel.Interfaces.IAdditionalAction>;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Color = Zallevia.Commissioning.Common.Types.Color;
using Zallevia.Commissioning.DataModel.UI.WPF.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    /// <summary>
    /// Subclasses supply the abstract mapping, address and header members and the
    /// OnContainerPropertyChanged hook; the base class gives null or false for saved, active,
    /// safety and union state unless these are overridden.
    /// </summary>
    [DebuggerDisplay("<ParameterValueBaseWrapper> {Container.AddressString}, {Name}: ObjectValue = {ObjectValue}")]
    public abstract class ParameterValueBaseWrapper : ViewModelBase, IParameterViewerTemplateUser, IsHeaderContentMarker, ICalculable
    {
        /// <summary>
        /// Written only through the Container setter, so that subscribing and unsubscribing
        /// PropertyChanged stay paired.
        /// </summary>
        private IParameterValueBase _container;

        /// <summary>
        /// Container must be assigned before UpdateCommonBindableValues and
        /// InitAdditionalActionWrappers run, because both read it.
        /// </summary>
        protected ParameterValueBaseWrapper(IParameterValueBase container)
        {
            if (container == null) throw new ArgumentNullException(nameof(container));
            // The disposal check applies only to containers deriving from DisposableBase; any
            // other implementation passes unchecked.
            if (( container as Commissioning.Common.DisposableBase )?.IsDisposed == true) throw new ArgumentException("container is disposed.");

            Container = container;

            // Filling CommonBindableValues here also runs UpdateSelectedCommonBindableValue
            // through the setter, so a matching or temporary item may already be selected when the
            // commands are built.
            UpdateCommonBindableValues();

            // The text of an editable combo box is copied by hand into BindableValueText and the
            // selection is resynced before the apply is queued, so the apply sees the typed text.
            EnterPressesCommand = new RelayCommand(cp =>
            {
                if (cp is ComboBox comboBox && comboBox.IsEditable && HasCommonBindableValues)
                {
                    BindableValueText = comboBox.Text;
                    UpdateSelectedCommonBindableValue();
                }

                // Queued through ExecuteTask, so the apply waits for earlier user actions; outside
                // a running task TaskScheduler.Current is the default pool scheduler, so
                // ValueChangedByUser handlers may run off the UI thread.
                ExecuteTask(c =>
                {
                    Container?.ApplyBindableValueTextToValue();
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            // Same steps as the Enter command; the enum and check box handlers also run it to
            // apply their value and raise ValueChangedByUser.
            LostFocusUpdateCommand = new RelayCommand(cp =>
            {
                if (cp is ComboBox comboBox && comboBox.IsEditable && HasCommonBindableValues)
                {
                    BindableValueText = comboBox.Text;
                    UpdateSelectedCommonBindableValue();
                }

                ExecuteTask(c =>
                {
                    Container?.ApplyBindableValueTextToValue();
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            // Each of the six limit and default reset commands calls the matching container method
            // with the argument true, then raises ValueChangedByUser, one after another on the
            // worker chain.
            MinimumResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    Container?.SetValueToMinimum(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            MaximumResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    Container?.SetValueToMaximum(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            DefaultResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    Container?.ResetValueToDefault(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);

                });
            });

            AdditionalMinimumResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    Container?.SetValueToAdditionalMinimum(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            AdditionalMaximumResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    Container?.SetValueToAdditionalMaximum(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            AdditionalDefaultResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    Container?.ResetValueToAdditionalDefault(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);

                });
            });

            // This one writes through the virtual ObjectValue instead of a container method, and
            // marks the value as user-edited first; in the base class ObjectLastSavedValue is
            // null, so a null value is written unless a subclass overrides it.
            LastSavedResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    if (Container != null)
                    {
                        Container.IsEditedByUser = true;
                    }
                    ObjectValue = ObjectLastSavedValue;
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            // Same pattern with ObjectActiveParameterValue, which is also null in the base class.
            ActiveParameterValueResetButtonCommand = new RelayCommand(c =>
            {
                ExecuteTask(d =>
                {
                    if (Container != null)
                    {
                        Container.IsEditedByUser = true;
                    }
                    ObjectValue = ObjectActiveParameterValue;
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            InitAdditionalActionWrappers();

            // Starts as an empty list rather than null, so bindings can enumerate it at once.
            AttachedFeatureViewModels = new List<IAttachedAdornerFeatureViewModel>();
            // These snapshots let the container's change handler raise HasWarnings, Warnings and
            // AdornerOrderCriterion only when they differ from the last known state.
            _previousAdornerOrderCriterion = AdornerOrderCriterion;
            _previousHasWarnings = HasWarnings;
            _previousWarnings = Warnings?.ToList();
        }

        public IParameterValueBase Container
        {
            get { return _container; }
            // The old container is unsubscribed before the field changes; assigning null, as
            // DisposeManaged does, only detaches.
            private set
            {
                // Revert from previous container
                if (_container != null)
                {
                    Container.PropertyChanged -= OnPropertyChanged;
                }

                _container = value;

                // Register at new container
                if (_container != null)
                {
                    Container.PropertyChanged += OnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// True only when a container exists and reports the flag; with no container it is false.
        /// </summary>
        public bool HasExternalWarning => Container is { HasExternalWarning: true };

        public Commissioning.Common.ValueHandling.IssueHandling.IssueCause ExternalWarning
        {
            get => Container?.ExternalWarning;
            // Without a container the assigned value is dropped.
            set
            {
                if ( Container != null ) Container.ExternalWarning = value;
            }
        }

        public bool HasExternalError => Container is { HasExternalError: true };

        public Commissioning.Common.ValueHandling.IssueHandling.IssueCause ExternalError
        {
            get => Container?.ExternalError;
            set
            {
                if ( Container != null ) Container.ExternalError = value;
            }
        }
        /// <summary>
        /// These conversion calls and their overloads forward with no null check, so Container must
        /// be set when they are called.
        /// </summary>
        public virtual TTarget GetAs<TTarget>()
        {
            return Container.GetAs<TTarget>();
        }

        public bool SetAs<TValue>(TValue value)
        {
            return Container.SetAs(value);
        }

        public virtual TTarget GetAsWithOffset<TTarget>()
        {
            return Container.GetAsWithOffset<TTarget>();
        }

        public bool SetAsWithOffset<TValue>(TValue value)
        {
            return Container.SetAsWithOffset(value);
        }
        public bool SetValueOf(ICalculable calculable)
        {
            return Container.SetValueOf(calculable);
        }
        /// <summary>
        /// With no container this reports true, while IsValid reports false.
        /// </summary>
        public bool HasWarnings => Container?.HasWarnings ?? true;

        public bool IsValid => Container is { HasErrors: false };

        public virtual bool Locked { get; } = false;


        public virtual Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.IDataTypeDefinition DataTypeDefinition => Container?.DataTypeDefinition;

        public virtual Type ValueType => Container?.ValueType;

        /// <summary>
        /// Falls back to the enum's default value when the container or its data type definition is
        /// missing.
        /// </summary>
        public SpecialTypeFormat SpecialTypeFormat => Container?.DataTypeDefinition?.GetSpecialTypeFormat() ?? default(SpecialTypeFormat);

        /// <summary>
        /// While UpdateSelectedCommonBindableValue runs (counter above zero), or with no container,
        /// the write is not forwarded; a change notification raised on a pool thread makes the
        /// binding re-read the container's text instead.
        /// </summary>
        public virtual string BindableValueText
        {
            get => Container?.BindableValueText;
            set
            {
                if (Container != null && _isInUpdateCommonBindableValue == 0)
                {
                    Container.BindableValueText = value;
                }
                else
                {
                    Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
                }
            }
        }

        /// <summary>
        /// The additional default takes precedence over the plain default when it exists; Container
        /// must be set.
        /// </summary>
        public bool ValueIsCurrentDefaultValue
        {
            get
            {
                if (AdditionalDefaultExists)
                {
                    return Container.IsValueEquivalentTo(ObjectAdditionalDefault);
                }

                return Container.IsValueEquivalentTo(ObjectDefault);
            }
        }

        public virtual ValueContainerType ValueContainerType => ValueContainerType.Parameter;

        public IEnumerable<IssueCause> Errors => Container?.Errors;

        public IEnumerable<IssueCause> Warnings => Container?.Warnings;

        public RelayCommand MinimumResetButtonCommand { get; }

        public RelayCommand MaximumResetButtonCommand { get; }

        public RelayCommand DefaultResetButtonCommand { get; }

        public RelayCommand AdditionalMinimumResetButtonCommand { get; }

        public RelayCommand AdditionalMaximumResetButtonCommand { get; }

        public RelayCommand AdditionalDefaultResetButtonCommand { get; }

        public RelayCommand LastSavedResetButtonCommand { get; }

        public RelayCommand ActiveParameterValueResetButtonCommand { get; }

        /// <summary>
        /// Returns the minimum value as object / physical value type (e.g. double instead of sbyte, if
        /// the parameter has the physical unit type "forceDefinition" and the physical value definition
        /// "micro", cf FAPP-1036).
        /// </summary>
        public virtual object ObjectMinimum => Container?.ObjectMinimum;

        /// <summary>
        /// Returns the maximum value as object / physical value type (e.g. double instead of sbyte, if
        /// the parameter has the physical unit type "forceDefinition" and the physical value definition
        /// "micro", cf FAPP-1036).
        /// </summary>
        public virtual object ObjectMaximum => Container?.ObjectMaximum;

        /// <summary>
        /// Returns the Default value as object / physical value type (e.g. double instead of sbyte, if
        /// the parameter has the physical unit type "forceDefinition" and the physical value definition
        /// "micro", cf FAPP-1036).
        /// </summary>
        public virtual object ObjectDefault => Container?.ObjectDefault;

        /// <summary>
        /// The base class has no saved or active values; subclasses override these, and the reset
        /// commands rely on them.
        /// </summary>
        public virtual bool IsProjectSaved => false;

        public virtual object ObjectLastSavedValue => null;

        public virtual object ObjectActiveParameterValue => null;

        /// <summary>
        /// For the "password" data type a present limit text is replaced by a fixed mask of eight
        /// characters, so its length shows nothing, and a null text stays null; the other limit and
        /// default texts below follow the same rule.
        /// </summary>
        public virtual string MinimumText => Container?.DataTypeDefinition.Name.Value == "password" ? Container?.MinimumText != null ? "●●●●●●●●" : null : Container?.MinimumText;

        public virtual string MaximumText => Container?.DataTypeDefinition.Name.Value == "password" ? Container?.MaximumText != null ? "●●●●●●●●" : null : Container?.MaximumText;

        public virtual string DefaultText => Container?.DataTypeDefinition.Name.Value == "password" ? Container?.DefaultText != null ? "●●●●●●●●" : null : Container?.DefaultText;

        public virtual object ObjectAdditionalMinimum => Container?.ObjectAdditionalMinimum;

        public virtual object ObjectAdditionalMaximum => Container?.ObjectAdditionalMaximum;

        public virtual object ObjectAdditionalDefault => Container?.ObjectAdditionalDefault;

        public virtual string AdditionalMinimumText => Container?.DataTypeDefinition.Name.Value == "password" ? Container?.AdditionalMinimumText != null ? "●●●●●●●●" : null : Container?.AdditionalMinimumText;

        public virtual string AdditionalMaximumText => Container?.DataTypeDefinition.Name.Value == "password" ? Container?.AdditionalMaximumText != null ? "●●●●●●●●" : null : Container?.AdditionalMaximumText;

        public virtual string AdditionalDefaultText => Container?.DataTypeDefinition.Name.Value == "password" ? Container?.AdditionalDefaultText != null ? "●●●●●●●●" : null : Container?.AdditionalDefaultText;

        public virtual string LastSavedValueText => null;

        public virtual string ActiveParameterValueText => null;

        /// <summary>
        /// Returns the data type's name value, or null when there is no container or data type
        /// definition.
        /// </summary>
        public virtual string DataTypeText => Container?.DataTypeDefinition?.Name.Value;

        public string Name => Container?.Name.Value;

        public string Description => Container?.Description.Value;

        /// <summary>
        /// Errors rank above warnings: a container with both gives Error. With no container the
        /// result is None, although HasWarnings would report true.
        /// </summary>
        public AdornerOrderCriterion AdornerOrderCriterion
        {
            get
            {
                if (Container == null) return AdornerOrderCriterion.None;
                if (IsValid == false) return AdornerOrderCriterion.Error;
                if (HasWarnings) return AdornerOrderCriterion.Warning;

                return AdornerOrderCriterion.None;
            }
        }

        /// <summary>
        /// A plain auto-property; setting it raises no change notification.
        /// </summary>
        public bool IsDisabledByUser { get; set; }

        public IEnumerable<IAttachedAdornerFeatureViewModel> AttachedFeatureViewModels
        {
            get => _attachedFeatureViewModels;
            private set
            {
                _attachedFeatureViewModels = value;
                OnPropertyChanged(nameof(AttachedFeatureViewModels));
            }
        }

        public bool MaximumIsDataTypeMaximum => Container?.MaximumIsDataTypeMaximum ?? false;

        public bool MinimumIsDataTypeMinimum => Container?.MinimumIsDataTypeMinimum ?? false;

        public virtual bool IsWritable => Container?.IsWritable ?? false;

        public IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers
        {
            get => _additionalActionWrappers;
            private set
            {
                _additionalActionWrappers = value;
                OnPropertyChanged(nameof(AdditionalActionWrappers));
            }
        }

        /// <summary>
        /// For passwords the hex view is empty instead of masked.
        /// </summary>
        public string ValueInHexText => Container?.DataTypeDefinition.Name.Value == "password" ? string.Empty : Container?.ValueInHexText;

        public string AddressString => Container?.AddressString;

        public virtual bool IsUserWritable => Container?.IsUserWritable ?? false;

        public bool IsUserReadable => Container?.IsUserReadable ?? false;

        public bool IsEditedByUser => Container?.IsEditedByUser ?? false;

        public RelayCommand LostFocusUpdateCommand { get; }

        public RelayCommand EnterPressesCommand { get; }

        public string NotificationText
        {
            get => _notificationText;
            private set
            {
                _notificationText = value;
                OnPropertyChanged(nameof(NotificationText));
            }
        }

        public string NotificationHeader
        {
            get => _notificationHeader;
            private set
            {
                _notificationHeader = value;
                OnPropertyChanged(nameof(NotificationHeader));
            }
        }

        public bool ShowNotification
        {
            get => _showNotification;
            private set
            {
                _showNotification = value;
                OnPropertyChanged(nameof(ShowNotification));
            }
        }

        /// <summary>
        /// The base class keeps the selected union member only as stored state;
        /// UnionDataTypeDefinitions is null unless overridden.
        /// </summary>
        public virtual IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        public virtual IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions => null;

        /// <summary>
        /// Assigning with no container does nothing.
        /// </summary>
        public virtual object ObjectValue { get => Container?.ObjectValue; set { if (Container != null) { Container.ObjectValue = value; } } }
        public virtual IEnumerable LegalPossibilities => Container?.LegalPossibilities;

        /// <summary>
        /// Uses the short name translated for the current UI culture when one exists; otherwise
        /// falls back to Name.
        /// </summary>
        public string ShortName => Container?.ShortName.HasTranslationFor(CultureInfo.CurrentUICulture) == true ? Container?.ShortName.GetValue(CultureInfo.CurrentUICulture) : Name;

        public bool HasCommonBindableValues
        {
            get
            {
                if (Container == null) return false;
                return Container.HasCommonBindableValues;
            }
        }

        /// <summary>
        /// Selecting an item that has text pushes the item's string into BindableValueText and
        /// applies it to the value at once. During UpdateSelectedCommonBindableValue the text write
        /// is blocked by the counter, but ApplyBindableValueTextToValue still runs on the
        /// container's current text.
        /// </summary>
        public CommonBindableValue SelectedCommonBindableValue
        {
            get => _selectedCommonBindableValue;
            set
            {
                if (Equals(_selectedCommonBindableValue, value)) return;
                _selectedCommonBindableValue = value;
                if (_selectedCommonBindableValue?.BindableValueText != null)
                {
                    BindableValueText = _selectedCommonBindableValue?.ToString();
                    Container?.ApplyBindableValueTextToValue();
                }
                OnPropertyChanged(nameof(SelectedCommonBindableValue));
            }
        }

        /// <summary>
        /// Assigning the same reference, or a sequence whose elements are equal in order, changes
        /// nothing; otherwise the selection is resynced before the change is announced.
        /// </summary>
        public IEnumerable<CommonBindableValue> CommonBindableValues
        {
            get => _commonBindableValues;
            private set
            {
                if (Equals(value, _commonBindableValues)) return;
                if (value != null && _commonBindableValues != null && value.SequenceEqual(_commonBindableValues)) return;
                _commonBindableValues = value;
                UpdateSelectedCommonBindableValue();
                OnPropertyChanged(nameof(CommonBindableValues));
            }
        }

        public string Unit => Container?.Unit;

        /// <summary>
        /// The base class shows no status icons, safety state or status text; subclasses override
        /// these defaults.
        /// </summary>
        public virtual bool ReInitIconVisible => false;

        public virtual bool RebootIconVisible => false;

        public virtual bool StoreOnDeviceIconVisible => false;

        public virtual bool IsSafetyParameter => false;

        public virtual bool ActiveValueIsDifferent => false;

        public virtual bool IsSafetyConfirmed => false;

        public virtual string StatusText => string.Empty;

        public virtual bool IsStatusTextVisible => false;

        public virtual bool IsSafetyCrc => false;

        public string GetObjectValueAsBitString() => Container?.GetObjectValueAsBitString();

        /// <summary>
        /// Returns the container's text as it is; no password masking is applied here.
        /// </summary>
        public string GetBindableValueShortText() => Container?.BindableValueText;

        /// <summary>
        /// The enum and check box handlers write through this hook, so subclasses can intercept the
        /// chosen value; by default it sets ObjectValue.
        /// </summary>
        protected virtual void SetObjectValueFromCallMethodAction(object objectValue) => ObjectValue = objectValue;

        /// <summary>
        /// Handles selection only from a combo box whose DataContext is this wrapper, for an enum
        /// type or a union whose selected member is an enum, and only when an item was added; it
        /// marks the value as edited, writes the first added item and then runs the lost-focus
        /// apply.
        /// </summary>
        public void OnEnumSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // WPF sets DataContext to DisconnectedSource on a detached item container, and events
            // from such controls are ignored here.
            if (!(sender is ComboBox comboBox) ||
                ReferenceEquals(comboBox.DataContext, System.Windows.Data.BindingOperations.DisconnectedSource) ||
                !ReferenceEquals(comboBox.DataContext, this))
                return;

            if (!(DataTypeDefinition is IEnumDataTypeDefinition) && !(DataTypeDefinition is IUnionDataTypeDefinition)) return;

            if (DataTypeDefinition is IUnionDataTypeDefinition && !(SelectedUnionDataTypeDefinition is IEnumDataTypeDefinition)) return;

            if (e.AddedItems == null || e.AddedItems.Count == 0) return;

            if (Container != null)
            {
                Container.IsEditedByUser = true;
            }

            // Cast throws InvalidCastException if an added item is not an EnumEntry.
            SetObjectValueFromCallMethodAction(e.AddedItems?.Cast<EnumEntry>().FirstOrDefault());
            LostFocusUpdateCommand?.Execute(null);
        }

        /// <summary>
        /// Like the enum handler, but for bool values, or for a union whose selected member type is
        /// bool; it always writes true.
        /// </summary>
        public void OnBoolChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!(sender is CheckBox checkBox) ||
                ReferenceEquals(checkBox.DataContext, System.Windows.Data.BindingOperations.DisconnectedSource) ||
                !ReferenceEquals(checkBox.DataContext, this))
                return;

            if (ValueType != typeof(bool) && !(DataTypeDefinition is IUnionDataTypeDefinition)) return;

            if (DataTypeDefinition is IUnionDataTypeDefinition && SelectedUnionDataTypeDefinition.Type != typeof(bool)) return;

            if (Container != null)
            {
                Container.IsEditedByUser = true;
            }

            SetObjectValueFromCallMethodAction(true);
            LostFocusUpdateCommand?.Execute(null);
        }

        /// <summary>
        /// Mirror of OnBoolChecked that writes false.
        /// </summary>
        public void OnBoolUnchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!(sender is CheckBox checkBox) ||
                ReferenceEquals(checkBox.DataContext, System.Windows.Data.BindingOperations.DisconnectedSource) ||
                !ReferenceEquals(checkBox.DataContext, this))
                return;

            if (ValueType != typeof(bool) && !(DataTypeDefinition is IUnionDataTypeDefinition)) return;

            if (DataTypeDefinition is IUnionDataTypeDefinition && SelectedUnionDataTypeDefinition.Type != typeof(bool)) return;

            if (Container != null)
            {
                Container.IsEditedByUser = true;
            }

            SetObjectValueFromCallMethodAction(false);
            LostFocusUpdateCommand?.Execute(null);
        }

        /// <summary>
        /// Only an added item whose Parent is this wrapper pushes its text into BindableValueText.
        /// A foreign item or no item only triggers background BindableValueText notifications, so
        /// the combo box shows the container's text again.
        /// </summary>
        public void OnCommonBindableValueSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var firstAdded = e.AddedItems?.Cast<CommonBindableValue>().FirstOrDefault();

            if (firstAdded != null && ReferenceEquals(firstAdded.Parent, this))
            {
                BindableValueText = firstAdded.BindableValueText;
            }
            else
            {
                Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
            }

            if (firstAdded == null)
            {
                Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
                return;
            }

            if (ReferenceEquals(firstAdded.Parent, this))
            {
                BindableValueText = firstAdded.BindableValueText;
            }
        }

        /// <summary>
        /// Keys other than Return copy the combo box text into BindableValueText as it is typed;
        /// the cast throws if the sender is not a ComboBox. Return copies nothing and only raises a
        /// background notification.
        /// </summary>
        public void OnCommonBindableValueKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.Return)
            {
                var comboBox = (ComboBox)sender;
                BindableValueText = comboBox.Text;
            }
            else
            {
                Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
            }
        }

        /// <summary>
        /// With no container the default color is returned.
        /// </summary>
        public Color OverlayIconColor => Container?.OverlayIconColor ?? default;

        public string OverlayIconKey => Container?.OverlayIconKey;

        public string OverlayIconInfoText => Container?.OverlayIconInfoText;

        /// <summary>
        /// A parameter wrapper is never an array header or a group header, so both flags are
        /// constant false.
        /// </summary>
        public bool IsArrayHeader => false;

        public bool AdditionalDefaultExists => Container?.AdditionalDefaultExists ?? false;

        public bool IsHeader => false;

        /// <summary>
        /// Guards replacement of _workerTask, so that concurrent calls to ExecuteTask each attach
        /// to the latest task.
        /// </summary>
        private readonly object _workerTaskLock = new object();
        private IEnumerable<AdditionalActionWrapper> _additionalActionWrappers;
        /// <summary>
        /// Items start expanded; the setter below notifies even when the value does not change.
        /// </summary>
        private bool _isExpanded = true;
        /// <summary>
        /// Starts completed, so the first queued action can run at once.
        /// </summary>
        private Task _workerTask = Task.CompletedTask;
        private IEnumerable<IAttachedAdornerFeatureViewModel> _attachedFeatureViewModels;
        private IEnumerable<CommonBindableValue> _commonBindableValues;
        private CommonBindableValue _selectedCommonBindableValue;
        private bool _isArrayExpanded;
        /// <summary>
        /// A counter rather than a flag: it is raised and lowered around the selection sync, and a
        /// value above zero makes the BindableValueText setter skip the container.
        /// </summary>
        private int _isInUpdateCommonBindableValue;
        private bool _showNotification;
        private string _notificationHeader;
        private string _notificationText;
        /// <summary>
        /// Last values seen for the derived issue state, compared against the current values in the
        /// container change handler.
        /// </summary>
        private AdornerOrderCriterion _previousAdornerOrderCriterion;
        private bool _previousHasWarnings;
        private List<IssueCause> _previousWarnings;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsArrayExpanded
        {
            get => _isArrayExpanded;
            set
            {
                _isArrayExpanded = value;
                OnPropertyChanged(nameof(IsArrayExpanded));
            }
        }

        public event EventHandler ValueChangedByUser;

        /// <summary>
        /// Each call starts its own three-second hide timer and none is cancelled, so a second call
        /// made within three seconds is hidden when the first timer ends.
        /// </summary>
        public void ShowToastNotification(string notificationHeader, string notificationText)
        {
            NotificationHeader = notificationHeader;
            NotificationText = notificationText;
            ShowNotification = true;
            Task.Run(SleepTask);
        }

        private void SleepTask()
        {
            // Blocks a pool thread for the delay; ShowNotification is then set to false from that
            // thread.
            Thread.Sleep(3000);
            ShowNotification = false;
        }

        /// <summary>
        /// Each action is chained as a continuation of the previous one, so actions run one at a
        /// time in the order they were submitted. With default continuation options a faulted
        /// action does not stop later ones. The action receives the preceding task, which the
        /// callers here ignore.
        /// </summary>
        private void ExecuteTask(Action<Task> action)
        {
            lock (_workerTaskLock)
            {
                _workerTask = _workerTask?.ContinueWith(action, TaskScheduler.Current);
            }
        }

        /// <summary>
        /// Subclasses provide these string length, disabled, mapping, fieldbus, address and header
        /// members.
        /// </summary>
        public abstract uint? MaxStringLength { get; }

        public abstract bool IsDisabled { get; }

        public abstract bool HasExternalMapping { get; }

        public abstract IEnumerable<IGrouping<String, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings { get; }

        public abstract bool IsProfinetConfigurationParameter { get; }

        public abstract bool IsEtherCatConfigurationParameter { get; }

        public abstract bool IsEthernetIpConfigurationParameter { get; }

        public abstract IComponentAddress ComponentAddress { get; }

        public abstract IParameterArrayAddress ParameterArrayAddress { get; }

        public abstract IAddress Address { get; }

        public abstract IListGroupingControlHeader Header { get; }

        /// <summary>
        /// Disposes every current wrapper, then clears the list with a notification, so a rebuild
        /// never leaves old wrappers alive.
        /// </summary>
        private void CleanupAdditionalActionWrappers()
        {
            if (AdditionalActionWrappers != null)
            {
                foreach (var additionalActionWrapper in AdditionalActionWrappers)
                {
                    additionalActionWrapper.Dispose();
                }
            }

            AdditionalActionWrappers = null;
        }

        /// <summary>
        /// Conflicting-warning possibilities contribute only entries whose action has an Execute
        /// delegate; all additional actions are taken. Conflicting entries come first, and an empty
        /// list is still assigned and announced.
        /// </summary>
        private void InitAdditionalActionWrappers()
        {
            var list = new List<AdditionalActionWrapper>();

            if (Container?.ConflictingWarningPossibilities != null)
            {
                list.AddRange(Container.ConflictingWarningPossibilities.Where(x => x.Item3.Execute != null)
                    .Select(x => new AdditionalActionWrapper(x.Item3)));
            }

            if (Container?.AdditionalActions != null)
            {
                list.AddRange(Container.AdditionalActions
                    .Select(x => new AdditionalActionWrapper(x.Item2)));
            }

            AdditionalActionWrappers = list;
        }

        /// <summary>
        /// These overloads convert to or from a given physical unit definition and forward to the
        /// container with no null check.
        /// </summary>
        public virtual TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return Container.GetAs<TTarget>(targetDefinition);
        }

        public bool SetAs<TValue>(TValue value, IPhysicalUnitDefinition valueDefinition)
        {
            return Container.SetAs(value, valueDefinition);
        }

        public virtual TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return Container.GetAsWithOffset<TTarget>(targetDefinition);
        }

        public bool SetAsWithOffset<TValue>(TValue value, IPhysicalUnitDefinition valueDefinition)
        {
            return Container.SetAsWithOffset(value, valueDefinition);
        }


        /// <summary>
        /// Skips when there are no items, or when the user has edited the value, so that typed text
        /// is not replaced. Calls made off the UI thread are re-posted to the dispatcher and
        /// checked again there.
        /// </summary>
        private void UpdateSelectedCommonBindableValue()
        {
            if (CommonBindableValues?.Any() != true) return;
            if (Container.IsEditedByUser) return;

            if (ApplicationDispatcher.Current?.CheckAccess() == false)
            {
                ApplicationDispatcher.Current?.InvokeAsync(UpdateSelectedCommonBindableValue);
                return;
            }

            // The counter stays raised while the selection is assigned, so the BindableValueText
            // writes that this selection triggers do not go back to the container.
            _isInUpdateCommonBindableValue++;
            // Matches on text equality: with items "Low" and "High" and container text "Medium",
            // no match is found and a temporary "Medium" item is selected; once the text becomes
            // "High", the listed item is selected.
            var inCommonBindableValues = CommonBindableValues?.FirstOrDefault(x => Equals(x.BindableValueText, BindableValueText));
            if (inCommonBindableValues == null)
            {
                // An existing temporary item is reused with its text updated, so a value that is
                // not in the list does not add new objects on each update.
                if (SelectedCommonBindableValue is TemporaryCommonBindableValue tmp) tmp.SetBindableValueText(BindableValueText);
                else SelectedCommonBindableValue = new TemporaryCommonBindableValue(this, BindableValueText, LocalizedString.Empty);
                _isInUpdateCommonBindableValue--;
                return;
            }
            SelectedCommonBindableValue = inCommonBindableValues;
            _isInUpdateCommonBindableValue--;
        }

        /// <summary>
        /// A change with no name, meaning every property may have changed, or a BindableValueText
        /// change recomputes the derived issue state and announces only the parts that differ;
        /// other names are relayed one-to-one or to related properties.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName) ||
                propertyChangedEventArgs.PropertyName.Equals(nameof(BindableValueText)))
            {
                if (Equals(_previousHasWarnings, HasWarnings) == false)
                {
                    OnPropertyChanged(nameof(HasWarnings));
                    _previousHasWarnings = HasWarnings;
                }

                // Materialized so it can be compared with the snapshot by element equality; a null
                // list is never stored, so a change to null raises nothing here.
                var newWarningList = Warnings?.ToList();
                if (newWarningList != null && (_previousWarnings == null || newWarningList.SequenceEqual(_previousWarnings) == false))
                {
                    OnPropertyChanged(nameof(Warnings));
                    _previousWarnings = newWarningList;
                }

                if (Equals(_previousAdornerOrderCriterion, AdornerOrderCriterion) == false)
                {
                    OnPropertyChanged(nameof(AdornerOrderCriterion));
                    _previousAdornerOrderCriterion = AdornerOrderCriterion;
                }
                // Raised after any change with no name or a text change, because both texts may
                // follow from the new value.
                OnPropertyChanged(nameof(BindableValueText));
                OnPropertyChanged(nameof(LastSavedValueText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ValueInHexText)))
            {
                OnPropertyChanged(nameof(ValueInHexText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(IsWritable)))
            {
                OnPropertyChanged(nameof(IsWritable));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(IsUserWritable)))
            {
                OnPropertyChanged(nameof(IsUserWritable));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(IsUserReadable)))
            {
                OnPropertyChanged(nameof(IsUserReadable));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ValueType)))
            {
                OnPropertyChanged(nameof(ValueType));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectValue)))
            {
                OnPropertyChanged(nameof(ObjectValue));
                // A new value may match another list item or need a temporary item, so the
                // selection is resynced.
                UpdateSelectedCommonBindableValue();
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectDefault)))
            {
                // The limit and default text properties are masked views of these values, so each
                // value change also announces its text.
                OnPropertyChanged(nameof(ObjectDefault));
                OnPropertyChanged(nameof(DefaultText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectMinimum)))
            {
                OnPropertyChanged(nameof(ObjectMinimum));
                OnPropertyChanged(nameof(MinimumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectMaximum)))
            {
                OnPropertyChanged(nameof(ObjectMaximum));
                OnPropertyChanged(nameof(MaximumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectAdditionalDefault)))
            {
                OnPropertyChanged(nameof(ObjectAdditionalDefault));
                OnPropertyChanged(nameof(AdditionalDefaultText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectAdditionalMinimum)))
            {
                OnPropertyChanged(nameof(ObjectAdditionalMinimum));
                OnPropertyChanged(nameof(AdditionalMinimumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ObjectAdditionalMaximum)))
            {
                OnPropertyChanged(nameof(ObjectAdditionalMaximum));
                OnPropertyChanged(nameof(AdditionalMaximumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(DefaultText)))
            {
                OnPropertyChanged(nameof(DefaultText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(MinimumText)))
            {
                OnPropertyChanged(nameof(MinimumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(MaximumText)))
            {
                OnPropertyChanged(nameof(MaximumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(AdditionalDefaultText)))
            {
                OnPropertyChanged(nameof(AdditionalDefaultText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(AdditionalMinimumText)))
            {
                OnPropertyChanged(nameof(AdditionalMinimumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(AdditionalMaximumText)))
            {
                OnPropertyChanged(nameof(AdditionalMaximumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(AdditionalDefaultExists)))
            {
                // A change of an existence flag re-raises only the matching additional text.
                OnPropertyChanged(nameof(AdditionalDefaultText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("AdditionalMinimumExists"))
            {
                OnPropertyChanged(nameof(AdditionalMinimumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("AdditionalMaximumExists"))
            {
                OnPropertyChanged(nameof(AdditionalMaximumText));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(LegalPossibilities)))
            {
                OnPropertyChanged(nameof(LegalPossibilities));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(Errors)))
            {
                OnPropertyChanged(nameof(Errors));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(Warnings)))
            {
                OnPropertyChanged(nameof(Warnings));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("HasErrors"))
            {
                // The container reports HasErrors, which this wrapper exposes inverted as IsValid.
                OnPropertyChanged(nameof(IsValid));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(HasWarnings)))
            {
                OnPropertyChanged(nameof(HasWarnings));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(Name)))
            {
                OnPropertyChanged(nameof(Name));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(ShortName)))
            {
                OnPropertyChanged(nameof(ShortName));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(Description)))
            {
                OnPropertyChanged(nameof(Description));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(Unit)))
            {
                OnPropertyChanged(nameof(Unit));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(IsEditedByUser)))
            {
                OnPropertyChanged(nameof(IsEditedByUser));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(HasCommonBindableValues)))
            {
                OnPropertyChanged(nameof(HasCommonBindableValues));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("ConflictingWarningPossibilities"))
            {
                // A changed action list disposes the old wrappers before building new ones from
                // the container.
                CleanupAdditionalActionWrappers();
                InitAdditionalActionWrappers();
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("AdditionalActions"))
            {
                CleanupAdditionalActionWrappers();
                InitAdditionalActionWrappers();
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(CommonBindableValues)))
            {
                // Rebuilt from the container rather than relayed, so that new items take this
                // wrapper as their parent.
                UpdateCommonBindableValues();
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(OverlayIconColor)))
            {
                OnPropertyChanged(nameof(OverlayIconColor));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(OverlayIconKey)))
            {
                OnPropertyChanged(nameof(OverlayIconKey));
            }
            else if (propertyChangedEventArgs.PropertyName.Equals(nameof(OverlayIconInfoText)))
            {
                OnPropertyChanged(nameof(OverlayIconInfoText));
            }

            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName))
            {
                // A change with no name is passed on as an empty-name notification, so WPF
                // refreshes every binding on this wrapper.
                OnPropertyChanged(string.Empty);
            }

            // The subclass hook runs for every container change, after the base relay.
            OnContainerPropertyChanged(sender, propertyChangedEventArgs);
        }

        private void UpdateCommonBindableValues()
        {
            // Returns early when the container has no items, so items that were built before stay
            // in place.
            if (Container?.CommonBindableValues.Any() != true) return;

            // The stored value is a deferred LINQ query, so each enumeration builds new
            // CommonBindableValue objects from the second and third tuple items; the first tuple
            // item is not used.
            CommonBindableValues = Container?.CommonBindableValues.Select(x =>
                new CommonBindableValue(this, x.Item2, x.Item3));
        }

        protected abstract void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs);

        /// <summary>
        /// The base cleanup runs first, then setting Container to null unsubscribes from the
        /// container, and the action wrappers are disposed last.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            Container = null;
            CleanupAdditionalActionWrappers();
        }
    }
}
