using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Helper object that wraps a parameter value, its metadata and related properties
    /// While not strictly necessary, the wrapper is used to allow for caching
    /// certain properties that can be accessed in later stages
    /// </summary>
    public abstract class ParameterValueBaseWrapper : IParameterViewerTemplateUser, ICalculatable
    {
        private bool _previousHasWarnings;
        private IEnumerable<string> _previousWarnings;
        private AdornerOrderCritetia _previousAdornerOrderCritetia;

        private ITranslationContainer _translationContainer;
        private IEnumerable _legalPossibilitiesOverride;

        #region DialogProperties

        private bool _showNotification;
        private string _notificationText;
        private string _notificationHeader;
        private IParameterValueBase _container;
        private IEnumerable<AdditionalActionWrapper> _additionalActionWrappers;

        #endregion

        public abstract bool IsNotWrittenToDeviceDirty { get; }
        public abstract uint? MaxStringLength { get; }

        /// <summary>
        /// Returns true if the parameter is disabled.
        /// </summary>
        public abstract bool IsDisabled { get; }

        public abstract bool HasExternalMapping { get; }

        public abstract IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings { get; }

        /// <summary>
        /// A helper method so containing objects can react on PropertyChanged-Events
        /// </summary>
        /// <param name="sender">The container</param>
        /// <param name="propertyChangedEventArgs">The property arguments</param>
        protected abstract void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs);

        public abstract FullComponentPath ComponentPath { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Constructor, sets initial container and translation container
        /// </summary>
        /// <param name="container">Container to wrap</param>
        /// <param name="translationContainer">Translation container to get translations from</param>
        public ParameterValueBaseWrapper(IParameterValueBase container, ITranslationContainer translationContainer)
        {
            Container = container;
            TranslationContainer = translationContainer;

            MinimumResetButtonCommand = new RelayCommand(obj =>
            {
                container.SetValueToMinimum(false);
            });
            MaximumResetButtonCommand = new RelayCommand(obj =>
            {
                container.SetValueToMaximum(false);
            });
            DefaultResetButtonCommand = new RelayCommand(obj =>
            {
                container.ResetValueToDefault(false);
            });
            AdditionalMinimumResetButtonCommand = new RelayCommand(obj =>
            {
                container.SetValueToAdditionalMinimum(false);
            });
            AdditionalMaximumResetButtonCommand = new RelayCommand(obj =>
            {
                container.SetValueToAdditionalMaximum(false);
            });
            AdditionalDefaultResetButtonCommand = new RelayCommand(obj =>
            {
                container.ResetValueToAdditionalDefault(false);
            });
            LastSavedButtonCommand = new RelayCommand(obj =>
            {
                ObjectValue = ObjectLastSavedValue;
            });
            EnterPressesCommand = new RelayCommand(obj =>
            {
                Container?.ApplyBindableValueTextToValue(default(DataState), false);
            });
            LostFocusUpdateCommand = new RelayCommand(obj =>
            {
                Container?.ApplyBindableValueTextToValue(default(DataState), false);
            });
            DictionaryAddButtonCommand = new RelayCommand(obj =>
            {
                Container?.AddDictionaryItemForDictionaryListHeads();
            });
            DictionaryRemoveButtonCommand = new RelayCommand(obj =>
            {
                Container?.RemoveDictionaryItemForDictionaryListHeads();
            });
            InitAdditionalActionWrappers();
            _previousAdornerOrderCritetia = AdornerOrderCritetia;
            _previousHasWarnings = HasWarnings;
            _previousWarnings = Warnings?.Cast<string>();
        }

        /// <summary>
        /// The container that is wrapped
        /// Setter initializes containers events
        /// </summary>
        public IParameterValueBase Container
        {
            get => _container;
            protected set
            {
                if (_container != null)
                {
                    _container.PropertyChanged -= OnPropertyChanged;
                }

                _container = value;

                if (_container != null)
                {
                    _container.PropertyChanged += OnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Indication if the parameter has warnings.
        /// This is also the case if the container is null.
        /// </summary>
        public bool HasWarnings => Container?.HasWarnings ?? true;

        /// <summary>
        /// True if the BindableValueString is valid, otherwise false
        /// </summary>
        public bool IsValid => Container?.HasErrors == false;

        /// <summary>
        /// Indication if the parameter is only readable for the user.
        /// </summary>
        public virtual bool Locked => false;

        public IDataTypeDefinition DataTypeDefinition => Container?.DataTypeDefinition;

        /// <summary>
        /// Type of the value for this parameter
        /// </summary>
        public Type ValueType => (Container as ICalculatable)?.ValueType;

        /// <summary>
        /// The interpretable string of the container's BindableValueString
        /// </summary>
        public string BindableValueText
        {
            get => Container?.BindableValueText;
            set
            {
                if (Container != null)
                {
                    Container.BindableValueText = value;
                }
            }
        }

        /// <summary>
        /// List of error strings
        /// </summary>
        public IEnumerable Errors => Container?.Errors;

        /// <summary>
        /// List of warning strings
        /// </summary>
        public IEnumerable Warnings => Container?.Warnings;

        /// <summary>
        /// Command triggering the minimum reset
        /// </summary>
        public RelayCommand MinimumResetButtonCommand { get; }

        /// <summary>
        /// Command triggering the maximum reset
        /// </summary>
        public RelayCommand MaximumResetButtonCommand { get; }

        /// <summary>
        /// Command triggering the default reset
        /// </summary>
        public RelayCommand DefaultResetButtonCommand { get; }

        /// <summary>
        /// Command triggering the additional minimum reset
        /// </summary>
        public RelayCommand AdditionalMinimumResetButtonCommand { get; }

        /// <summary>
        /// Command triggering the additional maximum reset
        /// </summary>
        public RelayCommand AdditionalMaximumResetButtonCommand { get; }

        /// <summary>
        /// Command triggering the additional default reset
        /// </summary>
        public RelayCommand AdditionalDefaultResetButtonCommand { get; }

        /// <summary>
        /// Command triggering the value reset to the value that was last saved in the project
        /// </summary>
        public RelayCommand LastSavedButtonCommand { get; }

        /// <summary>
        /// The parameters' minimum as an unformatted object
        /// </summary>
        public object ObjectMinimum => ((ICalculatable)Container).ObjectMinimum;

        /// <summary>
        /// The parameters' maximum as an unformatted object
        /// </summary>
        public object ObjectMaximum => ((ICalculatable)Container).ObjectMaximum;

        public bool HasExternalWarning
        {
            get => Container?.HasExternalWarning == true;

            set
            {
                if (Container != null)
                {
                    Container.HasExternalWarning = value;
                }
            }
        }

        public string ExternalWarning
        {
            get => Container != null ? Container.ExternalWarning : string.Empty;
            set
            {
                if (Container != null)
                {
                    Container.ExternalWarning = value;
                }
            }
        }

        public bool HasExternalError
        {
            get => Container?.HasExternalError == true;

            set
            {
                if (Container != null)
                {
                    Container.HasExternalError = value;
                }
            }
        }

        public string ExternalError
        {
            get => Container != null ? Container.ExternalError : string.Empty;
            set
            {
                if (Container != null)
                {
                    Container.ExternalError = value;
                }
            }
        }

        /// <summary>
        /// The parameters' default as an unformatted object
        /// </summary>
        public object ObjectDefault => ((ICalculatable)Container).ObjectDefault;

        public virtual bool IsProjectSaved => false;

        public virtual object ObjectLastSavedValue => null;

        /// <summary>
        /// The minimum value as a user friendly string
        /// </summary>
        public string MinimumText => Container?.DataTypeDefinition.Name == "password" && Container?.MinimumText != null ? "●●●●●●●●" : (Container?.MinimumText);

        /// <summary>
        /// The maximum value as a user friendly string
        /// </summary>
        public string MaximumText => Container?.DataTypeDefinition.Name == "password" && Container?.MaximumText != null ? "●●●●●●●●" : (Container?.MaximumText);

        /// <summary>
        /// The default value as a user friendly string
        /// </summary>
        public string DefaultText => Container?.DataTypeDefinition.Name == "password" && Container?.DefaultText != null ? "●●●●●●●●" : (Container?.DefaultText);

        /// <summary>
        /// The parameters' additional minimum as an unformatted object
        /// </summary>
        public object ObjectAdditionalMinimum => Container.ObjectAdditionalMinimum;

        /// <summary>
        /// The parameters' additional maximum as an unformatted object
        /// </summary>
        public object ObjectAdditionalMaximum => Container.ObjectAdditionalMaximum;

        /// <summary>
        /// The parameters' additional default as an unformatted object
        /// </summary>
        public object ObjectAdditionalDefault => Container.ObjectAdditionalDefault;

        /// <summary>
        /// The minimum value as a user friendly string
        /// </summary>
        public string AdditionalMinimumText => Container?.DataTypeDefinition.Name == "password" && Container?.AdditionalMinimumText != null ? "●●●●●●●●" : (Container?.AdditionalMinimumText);

        /// <summary>
        /// The maximum value as a user friendly string
        /// </summary>
        public string AdditionalMaximumText => Container?.DataTypeDefinition.Name == "password" && Container?.AdditionalMaximumText != null ? "●●●●●●●●" : (Container?.AdditionalMaximumText);

        /// <summary>
        /// The default value as a user friendly string
        /// </summary>
        public string AdditionalDefaultText => Container?.DataTypeDefinition.Name == "password" && Container?.AdditionalDefaultText != null ? "●●●●●●●●" : (Container?.AdditionalDefaultText);

        /// <summary>
        /// The last saved value as a user friendly string
        /// </summary>
        public virtual string LastSavedValueText => null;

        /// <summary>
        /// The data type name
        /// </summary>
        public virtual string DataTypeText => (Container as ICalculatable)?.ValueType?.Name;

        /// <summary>
        /// Short name of the container
        /// </summary>
        public string Name => Container?.Name;

        /// <summary>
        /// Short description of the container
        /// </summary>
        public string Description => Container?.Description;

        /// <summary>
        /// Criteria to determine order of adorner of parameter
        /// </summary>
        public AdornerOrderCritetia AdornerOrderCritetia => Container == null ? AdornerOrderCritetia.None : !IsValid ? AdornerOrderCritetia.Error : HasWarnings ? AdornerOrderCritetia.Warning : AdornerOrderCritetia.None;

        /// <summary>
        /// Let to the user to disable the formateditbox
        /// </summary>
        public bool IsDisabledByUser { get; set; }

        /// <summary>
        /// Returns true if the container in this wrapper wants to see changes from the device possible or
        /// locks the interface-UI-side if the device is user incapable of accessing it
        /// </summary>
        public virtual bool IsWriteable => Container.IsWriteable;

        /// <summary>
        /// Disposes the warning possibility wrappers and creates new ones.
        /// Meant to be called whenever the possibilities in the container change in order to keep the enabled state
        /// and the command up-to-date.
        /// </summary>
        private void CleanupAdditionalActionWrappers()
        {
            if (AdditionalActionWrappers != null)
            {
                foreach (var wrapper in AdditionalActionWrappers)
                {
                    wrapper.Dispose();
                }
            }

            AdditionalActionWrappers = null;
        }

        private void InitAdditionalActionWrappers()
        {
            var newWarningPossibilityWrappers = new List<AdditionalActionWrapper>();
            if (Container?.ConflictingWarningPossibilities != null)
            {
                newWarningPossibilityWrappers.AddRange(Container.ConflictingWarningPossibilities.Where(x => x.Item3.Execute != null).Select(x => new AdditionalActionWrapper(x.Item3)));
            }

            if (Container?.AdditionalActions != null)
            {
                newWarningPossibilityWrappers.AddRange(Container.AdditionalActions.Select(x => new AdditionalActionWrapper(x.Item2)));
            }

            AdditionalActionWrappers = newWarningPossibilityWrappers;
        }

        public IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers
        {
            get => _additionalActionWrappers;
            set
            {
                _additionalActionWrappers = value;
                OnPropertyChanged();
            }
        }

        public string ValueInHexText => Container?.DataTypeDefinition.Name == "password" ? string.Empty : (Container?.ValueInHexText);

        /// <summary>
        /// The parameters address, i.e. where do we get the index and subindex
        /// </summary>
        public string AddressString => Container?.AddressString;

        /// <summary>
        /// The parameters' accessibility for users, i.e. can the user write to this
        /// </summary>
        public virtual bool IsUserWriteable => Container?.IsUserWriteable == true;

        /// <summary>
        /// The parameters' accessibility for users, i.e. can the user read this
        /// </summary>
        public bool IsUserReadable => Container?.IsUserReadable == true;

        public bool IsEditedByUser => Container?.IsEditedByUser ?? false;

        /// <summary>
        /// Relay command that is done when lost focus event happens.
        /// </summary>
        public RelayCommand LostFocusUpdateCommand { get; }

        /// <summary>
        /// Relay command that is done when user presses enter.
        /// </summary>
        public RelayCommand EnterPressesCommand { get; }

        /// <summary>
        /// Relay command that is done when user presses the dictionary add button
        /// </summary>
        public RelayCommand DictionaryAddButtonCommand { get; }

        /// <summary>
        /// Relay command that is done when user presses the dictionary remove button
        /// </summary>
        public RelayCommand DictionaryRemoveButtonCommand { get; }

        /// <summary>
        /// The text to display on notification warning
        /// </summary>        
        public string NotificationText
        {
            get => _notificationText; set
            {
                _notificationText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The text to display as notification header-text
        /// </summary>
        public string NotificationHeader
        {
            get => _notificationHeader;
            set
            {
                _notificationHeader = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Should the user confirm this change before settings?
        /// </summary>
        public bool ShowNotification
        {
            get => _showNotification;
            set
            {
                _showNotification = value;
                OnPropertyChanged();
            }
        }

        public virtual IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        public virtual IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions => null;

        /// <summary>
        /// The source value that is wrapped
        /// </summary>
        public object ObjectValue
        {
            get => (Container as ICalculatable)?.ObjectValue;
            set
            {
                if (Container != null)
                {
                    (Container as ICalculatable).ObjectValue = value;
                }
            }
        }

        /// <summary>
        /// Translation container
        /// </summary>
        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set
            {
                _translationContainer = value;
                OnPropertyChanged();
            }
        }

        #region ICalculatable methods

        /// <summary>
        /// Returns the contained value multiplied by the modifier and added by the offset if container is ICalculatable,
        /// otherwise this throws an exception. Value of T has to match the underlying value type otherwise cast
        /// exceptions will be thrown!
        /// </summary>
        /// <typeparam name="TTarget">Value type to cast result to</typeparam>
        /// <returns>Returns the modified value of the source value</returns>
        /// <exception cref="InvalidOperationException">Thrown if this is no calculable.</exception>
        /// <exception cref="InvalidCastException">Thrown if TResult not matches with the source value.</exception>
        public TTarget GetAs<TTarget>()
        {
            return (Container as ICalculatable).GetAs<TTarget>();
        }

        /// <summary>
        /// Sets a value if the container is ICalculatable, otherwise this throws an exception
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Has to match the underlying value type, otherwise cast exceptions will be thrown.</typeparam>
        /// <param name="value">The value to set</param>
        /// <returns>True if the value fits and is set, false otherwise</returns>
        /// <exception cref="InvalidOperationException">Thrown if container is not calculatable</exception>
        public bool SetAs<TValue>(TValue value)
        {
            return (Container as ICalculatable).SetAs(value);
        }

        /// <summary>
        /// Returns the contained value converted from the source definition to the target definition (using offset and base definition) cast to the provided type
        /// if container is ICalculatable, otherwise this throws an exception. Value of T has to match the underlying value type otherwise cast
        /// exceptions will be thrown!
        /// </summary>
        /// <typeparam name="TTarget">Result type</typeparam>
        /// <param name="targetDefinition">Definition of the physical unit</param>
        /// <returns>Returns the modified value of the source value in the target units.</returns>
        /// <exception cref="InvalidOperationException">Thrown if this is no calculable.</exception>
        /// <exception cref="InvalidCastException">Thrown if TResult not matches with the source value.</exception>
        public TTarget GetAs<TTarget>(PhysicalUnitDefinition targetDefinition)
        {
            return Container.GetAs<TTarget>(targetDefinition);
        }

        /// <summary>
        /// Sets a value the converted to the container's value (using offset and base definition) if the container is ICalculatable, otherwise this throws an exception
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Has to match the underlying value type, otherwise cast exceptions will be thrown.</typeparam>
        /// <param name="value">The value to set</param>
        /// <param name="valueDefinition">Definition of the physical unit</param>
        /// <returns>True if the value fits and is set, false otherwise</returns>
        /// <exception cref="InvalidOperationException">Thrown if container is not calculatable</exception>
        public bool SetAs<TValue>(TValue value, PhysicalUnitDefinition valueDefinition)
        {
            return Container.SetAs(value, valueDefinition);
        }

        /// <summary>
        /// Returns the contained value multiplied by the modifier if container is ICalculatable, otherwise this throws an exception. Value of T has to match the underlying value type otherwise cast
        /// exceptions will be thrown!
        /// </summary>
        /// <typeparam name="TTarget">Value type to cast result to</typeparam>
        /// <returns>Returns the modified value of the source value</returns>
        /// <exception cref="InvalidOperationException">Thrown if this is no calculable.</exception>
        /// <exception cref="InvalidCastException">Thrown if TResult not matches with the source value.</exception>
        public TTarget GetAsWithOffset<TTarget>()
        {
            return (Container as ICalculatable).GetAsWithOffset<TTarget>();
        }

        /// <summary>
        /// Sets a value if the container is ICalculatable, otherwise this throws an exception
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Has to match the underlying value type, otherwise cast exceptions will be thrown.</typeparam>
        /// <param name="value">The value to set</param>
        /// <returns>True if the value fits and is set, false otherwise</returns>
        /// <exception cref="InvalidOperationException">Thrown if container is not calculatable</exception>
        public bool SetAsWithOffset<TValue>(TValue value)
        {
            return (Container as ICalculatable).SetAsWithOffset(value);
        }

        public bool SetValueOf(ICalculatable calculatable)
        {
            return (Container as ICalculatable).SetValueOf(calculatable);
        }

        /// <summary>
        /// Returns the contained value converted from the source definition to the target definition (without offset) cast to the provided type
        /// if container is ICalculatable, otherwise this throws an exception. Value of T has to match the underlying value type otherwise cast
        /// exceptions will be thrown!
        /// </summary>
        /// <typeparam name="TTarget">Result type</typeparam>
        /// <param name="targetDefinition">Definition of the physical unit</param>
        /// <returns>Returns the modified value of the source value in the target units.</returns>
        /// <exception cref="InvalidOperationException">Thrown if this is no calculable.</exception>
        /// <exception cref="InvalidCastException">Thrown if TResult not matches with the source value.</exception>
        public TTarget GetAsWithOffset<TTarget>(PhysicalUnitDefinition targetDefinition)
        {
            return Container.GetAsWithOffset<TTarget>(targetDefinition);
        }

        /// <summary>
        /// Sets a value the converted to the container's value (without offset) if the container is ICalculatable, otherwise this throws an exception
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Has to match the underlying value type, otherwise cast exceptions will be thrown.</typeparam>
        /// <param name="value">The value to set</param>
        /// <param name="valueDefinition">Definition of the physical unit</param>
        /// <returns>True if the value fits and is set, false otherwise</returns>
        /// <exception cref="InvalidOperationException">Thrown if container is not calculatable</exception>
        public bool SetAsWithOffset<TValue>(TValue value, PhysicalUnitDefinition valueDefinition)
        {
            return Container.SetAsWithOffset(value, valueDefinition);
        }

        #endregion

        /// <summary>
        /// The legal possibilities, taken from the override if one is set, otherwise from the container
        /// </summary>
        public IEnumerable LegalPossibilities => _legalPossibilitiesOverride ?? Container?.LegalPossibilities;

        /// <summary>
        /// Container's short name
        /// </summary>
        public string ShortName => Container?.ShortName;

        /// <summary>
        /// Determine whether there are predefined values available, i.e. is there a combobox
        /// </summary>
        public bool HasCommonBindableValues => Container?.HasCommonBindableValues == true;

        /// <summary>
        /// The strings that are shown in the combobox, i.e. the predefined strings
        /// </summary>
        public IEnumerable<string> CommonBindableValues => Container?.CommonBindableValues.Select(x => x.Value);

        /// <summary>
        /// The units the value has to be interpreted to
        /// </summary>
        public string Unit => Container?.Unit;

        /// <summary>
        /// Sets an override for the legal possibilities.
        /// </summary>
        /// <returns>True if the possibilities fit, false if they are not added.</returns>
        public bool SetLegalPossibilitiesOverride(IEnumerable legalPossibilitiesOverride)
        {
            var firstLegalPossibility = legalPossibilitiesOverride?.Cast<object>().FirstOrDefault();

            if (LegalPossibilities != null &&
                ((ICalculatable)Container).ValueType == firstLegalPossibility?.GetType()) //used to determine numeric value type
            {
                if (DataTypeDefinition is EnumDefinition enumDefinition)
                {
                    if (!Equals((firstLegalPossibility as EnumEntry)?.Parent, enumDefinition))
                    {
                        // Enum Entry is not defined in given enum
                        return false;
                    }
                }

                _legalPossibilitiesOverride = legalPossibilitiesOverride;
                OnPropertyChanged(nameof(LegalPossibilities));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes an override for the legal possibilities, enabling the logic contained in the wrapped parameter again.
        /// </summary>
        public void ResetLegalPossibilitiesOverride()
        {
            _legalPossibilitiesOverride = null;
            OnPropertyChanged(nameof(LegalPossibilities));
        }

        /// <summary>
        /// Helper method to indicate a changed property to the outside
        /// </summary>
        /// <param name="propertyName">Optional parameter indicating the name of the property</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Helper method to let the outside know that a property is changed
        /// </summary>
        /// <param name="sender">Object that sends the event</param>
        /// <param name="propertyChangedEventArgs">Arguments that describes the property change event</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == string.Empty || propertyChangedEventArgs.PropertyName.Equals("BindableValueText"))
            {
                if (!Equals(_previousHasWarnings, HasWarnings))
                {
                    OnPropertyChanged("HasWarnings");
                    _previousHasWarnings = HasWarnings;
                }

                if (Warnings != null && (_previousWarnings == null || !Warnings.Cast<string>().SequenceEqual(_previousWarnings)))
                {
                    OnPropertyChanged("Warnings");
                    _previousWarnings = Warnings.Cast<string>();
                }

                if (!Equals(_previousAdornerOrderCritetia, AdornerOrderCritetia))
                {
                    OnPropertyChanged("AdornerOrderCritetia");
                    _previousAdornerOrderCritetia = AdornerOrderCritetia;
                }

                OnPropertyChanged("BindableValueText");
                OnPropertyChanged("LastSavedValueText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("ValueInHexText"))
            {
                OnPropertyChanged("ValueInHexText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.IsWriteable)))
            {
                OnPropertyChanged("IsWriteable");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.IsUserWriteable)))
            {
                OnPropertyChanged("IsUserWriteable");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.IsUserReadable)))
            {
                OnPropertyChanged("IsUserReadable");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("ValueType"))
            {
                OnPropertyChanged("ValueType");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("ObjectValue"))
            {
                OnPropertyChanged("ObjectValue");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ObjectDefault)))
            {
                OnPropertyChanged("ObjectDefault");
                OnPropertyChanged("DefaultText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ObjectMinimum)))
            {
                OnPropertyChanged("ObjectMinimum");
                OnPropertyChanged("MinimumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ObjectMaximum)))
            {
                OnPropertyChanged("ObjectMaximum");
                OnPropertyChanged("MaximumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ObjectAdditionalDefault)))
            {
                OnPropertyChanged("ObjectAdditionalDefault");
                OnPropertyChanged("AdditionalDefaultText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ObjectAdditionalMinimum)))
            {
                OnPropertyChanged("ObjectAdditionalMinimum");
                OnPropertyChanged("AdditionalMinimumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ObjectAdditionalMaximum)))
            {
                OnPropertyChanged("ObjectAdditionalMaximum");
                OnPropertyChanged("AdditionalMaximumText");
            }
            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.DefaultText)))
            {
                OnPropertyChanged("DefaultText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.MinimumText)))
            {
                OnPropertyChanged("MinimumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.MaximumText)))
            {
                OnPropertyChanged("MaximumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.AdditionalDefaultText)))
            {
                OnPropertyChanged("AdditionalDefaultText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.AdditionalMinimumText)))
            {
                OnPropertyChanged("AdditionalMinimumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.AdditionalMaximumText)))
            {
                OnPropertyChanged("AdditionalMaximumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("AdditionalDefaultExists"))
            {
                OnPropertyChanged("AdditionalDefaultText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("AdditionalMinimumExists"))
            {
                OnPropertyChanged("AdditionalMinimumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("AdditionalMaximumExists"))
            {
                OnPropertyChanged("AdditionalMaximumText");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("LegalPossibilities"))
            {
                OnPropertyChanged("LegalPossibilities");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.Errors)))
            {
                OnPropertyChanged("Errors");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.Warnings)))
            {
                OnPropertyChanged("Warnings");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.HasErrors)))
            {
                OnPropertyChanged("IsValid");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.HasWarnings)))
            {
                OnPropertyChanged("HasWarnings");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.Name)))
            {
                OnPropertyChanged("Name");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.Description)))
            {
                OnPropertyChanged("Description");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.Unit)))
            {
                OnPropertyChanged("Unit");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("IsEditedByUser"))
            {
                OnPropertyChanged("IsEditedByUser");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("HasCommonBindableValues"))
            {
                OnPropertyChanged("HasCommonBindableValues");
            }

            if (propertyChangedEventArgs.PropertyName.Equals("CommonBindableValues"))
            {
                OnPropertyChanged("CommonBindableValues");
            }

            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.ConflictingWarningPossibilities)))
            {
                CleanupAdditionalActionWrappers();
                InitAdditionalActionWrappers();
            }
            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IParameterValueBase.AdditionalActions)))
            {
                CleanupAdditionalActionWrappers();
                InitAdditionalActionWrappers();
            }

            if (propertyChangedEventArgs.PropertyName.Equals(string.Empty))
            {
                OnPropertyChanged(string.Empty);
            }

            OnContainerPropertyChanged(sender, propertyChangedEventArgs);
        }

        public virtual KeyValueFileInfoWrapper<uint, string> ReinitGroup => null;

        public virtual bool ReinitIconVisible => false;

        public virtual bool RebootIconVisible => false;

        public bool AdditionalDefaultExists => Container?.AdditionalDefaultExists ?? false;

        public virtual void Dispose()
        {
            Container = null;
            CleanupAdditionalActionWrappers();
        }
    }
}
