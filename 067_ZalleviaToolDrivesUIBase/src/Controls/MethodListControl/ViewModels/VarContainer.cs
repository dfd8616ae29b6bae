/*
 * Typed view model for one argument of a method definition, built on the shared parameter-value
 * base. The static factory picks a concrete subclass from the argument's enum definition or value
 * type. The constructor wires the reset, text-commit and dictionary commands and subscribes to
 * unit-change events of the variable definition, and Dispose removes those subscriptions. Parsing,
 * formatting and illegal-character checks go to a type-specific knowledge object that works in the
 * currently selected physical unit. Setting Value refreshes the bound text, clears the user-edit
 * flag and raises the value-changed event plus several property notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels
{
    /// <summary>
    /// Subclasses supply only the fallback extrema and the hex text. Range, naming, description and
    /// legal values come from the method variable definition.
    /// </summary>
    public abstract class VarContainer<TType> : ParameterValueBase<TType>, IVarContainer
    {
        private readonly IMethodDefinition _methodDefinition;
        /// <summary>
        /// Null for a plain argument. When set, Name and XmlName end in the index in brackets; for
        /// example, index 2 turns "Speed" into "Speed[2]".
        /// </summary>
        private readonly int? _index;
        /// <summary>
        /// Backing field for Value; the side effects of a change live in the Value setter, not
        /// here.
        /// </summary>
        private TType _value;

        protected VarContainer(
            IMethodDefinition methodDefinition,
            IMethodVarDefinition methodVarDefinition,
            TType value,
            int? index,
            ITranslationContainer translationContainer)
        {
            // Fetched before Value is set, because ValueToString, TryParse, HasIllegalSign and
            // ClearText all use it.
            _knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();
            _methodDefinition = methodDefinition;
            _index = index;
            // Must be assigned before Value, because the Value setter reads its Name for the
            // value-changed event.
            _methodVarDefinition = methodVarDefinition;
            Value = value;
            TranslationContainer = translationContainer;
            // Formats the text again now that the translation container is in place; the Value
            // setter above already ran it once.
            ApplyValueToBindableValueText();

            // Each reset button maps to the base class method with the same purpose, always called
            // with the argument false.
            MinimumResetButtonCommand = new RelayCommand(a => SetValueToMinimum(false));
            MaximumResetButtonCommand = new RelayCommand(a => SetValueToMaximum(false));
            DefaultResetButtonCommand = new RelayCommand(a => ResetValueToDefault(false));

            AdditionalMinimumResetButtonCommand = new RelayCommand(a => SetValueToAdditionalMinimum(false));
            AdditionalMaximumResetButtonCommand = new RelayCommand(a => SetValueToAdditionalMaximum(false));
            AdditionalDefaultResetButtonCommand = new RelayCommand(a => ResetValueToAdditionalDefault(false));

            LastSavedButtonCommand = new RelayCommand(a =>
            {
            });
            // Pressing Enter and losing focus both commit the typed text to Value through the same
            // base method.
            EnterPressesCommand = new RelayCommand(a => ApplyBindableValueTextToValue());
            LostFocusUpdateCommand = new RelayCommand(a => ApplyBindableValueTextToValue());

            DictionaryAddButtonCommand = new RelayCommand(a =>
            {
                // The command acts only when the current value is a dictionary list head; for any
                // other value it does nothing.
                if (!(ObjectValue is IDictionaryListHead list))
                {
                    return;
                }

                // An internal list is described by its internal key and value parameter infos, any
                // other list by the public ones. Both branches pass the current value as text from
                // ObjectValueToString.
                if (list.IsInternal)
                {
                    list.NewDictionaryValueRequestedContainer.InvokeEvent(
                        this,
                        new DictionaryListNewEventArgs(
                            list.InternalKeyParameterInfo,
                            ObjectValueToString(ObjectValue, false),
                            list.InternalValueParameterInfo));
                    return;
                }

                list.NewDictionaryValueRequestedContainer.InvokeEvent(
                    this,
                    new DictionaryListNewEventArgs(
                        list.KeyParameterInfo,
                        ObjectValueToString(ObjectValue, false),
                        list.ValueParameterInfo));                
            });

            // Mirrors the add command but raises the remove request, using the same event-args
            // type and the same internal/public choice.
            DictionaryRemoveButtonCommand = new RelayCommand(a =>
            {
                if (!(ObjectValue is IDictionaryListHead list))
                {
                    return;
                }

                if (list.IsInternal)
                {
                    list.RemoveDictionaryValueRequestedContainer.InvokeEvent(
                        this,
                        new DictionaryListNewEventArgs(
                            list.InternalKeyParameterInfo,
                            ObjectValueToString(ObjectValue, false),
                            list.InternalValueParameterInfo));
                    return;
                }

                list.RemoveDictionaryValueRequestedContainer.InvokeEvent(
                    this,
                    new DictionaryListNewEventArgs(
                        list.KeyParameterInfo,
                        ObjectValueToString(ObjectValue, false),
                        list.ValueParameterInfo));
            });

            // Watches the base notifications so that IsValid is announced again when HasErrors
            // changes.
            base.PropertyChanged += OnBasePropertyChanged;
            // ParameterInfo-Handling
            _methodVarDefinition.SelectedUnitDefinitionChanged += OnParameterInfoOnSelectedUnitDefinitionChanged;
            // There are two unit-change events: one only switches the unit, the other also asks
            // for the value to be recalculated.
            _methodVarDefinition.SelectedUnitDefinitionChangedAndRecalculationRequest +=
                OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;

            // Applies the definition's current unit once at construction, using the recalculating
            // variant.
            SetSelectedPhysicalUnitDefinitionWithCalculation(_methodVarDefinition.SelectedUnitDefinition);
        }

        // ReSharper disable once RedundantAssignment
        private void OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest(object sender, EventArgs e)
        {
            // The converter is copied first, so the unit switch below works with the definition's
            // current converter.
            UserUnitConverter = _methodVarDefinition.UserUnitConverter;
            SetSelectedPhysicalUnitDefinitionWithCalculation(_methodVarDefinition.SelectedUnitDefinition);
        }

        private void OnParameterInfoOnSelectedUnitDefinitionChanged(object sender, EventArgs e)
        {
            // Same as the recalculation handler, but it switches the unit without recalculating
            // the value.
            UserUnitConverter = _methodVarDefinition.UserUnitConverter;
            SetSelectedPhysicalUnitDefinitionWithOutCalculation(_methodVarDefinition.SelectedUnitDefinition);
        }

        private void OnBasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty property name means every property changed, so IsValid is raised then too.
            // A null name is not matched here.
            if (propertyChangedEventArgs.PropertyName == string.Empty || propertyChangedEventArgs.PropertyName == "HasErrors")
            {
                OnPropertyChanged("IsValid");
            }
        }

        #region Overrides of ParameterValueBase
        public IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers { get; }

        // ReSharper disable once RedundantAssignment
        public override string AddressString => _methodVarDefinition?.Id.ToString();
        public string DataTypeText => null;
        public event VarContainerValueChangedEventHandler VarContainerValueChangedEvent;
        public string LastSavedValueText => null;

        public override string Name
        {
            get
            {
                var retVal = _methodVarDefinition.Name;
                if (_nameOverride != null)
                {
                    retVal = _nameOverride;
                }

                // The override replaces the definition's name before the index is added. For
                // example, the override "Rate" with index 1 reads "Rate[1]".
                return _index == null ? retVal : $"{retVal}[{_index}]";
            }

        }

        public override string ShortName => Name;

        /// <summary>
        /// The explicit interface implementation exposes only the Value strings of
        /// CommonBindableValues, and is null when those are null.
        /// </summary>
        IEnumerable<string> IValueTemplateUser.CommonBindableValues => CommonBindableValues?.Select(x => x.Value);

        /// <summary>
        /// PrimaryMaximum is used only when the definition is a MethodVarDefinition whose maximum
        /// has exactly TType as its runtime type. A missing maximum maps to typeof(void), which
        /// never matches, so DefaultMaximum is used. For example, a maximum boxed as int does not
        /// count for a long container.
        /// </summary>
        public override TType Maximum => ((_methodVarDefinition as MethodVarDefinition)?.PrimaryMaximum?.GetType() ?? typeof(void)) == typeof(TType) ? (TType)(_methodVarDefinition as MethodVarDefinition)?.PrimaryMaximum : DefaultMaximum;
        /// <summary>
        /// Same exact-type rule for the minimum, falling back to DefaultMinimum.
        /// </summary>
        public override TType Minimum => ((_methodVarDefinition as MethodVarDefinition)?.PrimaryMinimum?.GetType() ?? typeof(void)) == typeof(TType) ? (TType)(_methodVarDefinition as MethodVarDefinition)?.PrimaryMinimum : DefaultMinimum;
        public KeyValueFileInfoWrapper<uint, string> ReinitGroup => null;
        public bool ReinitIconVisible => false;
        public bool RebootIconVisible => false;
        // ReSharper disable once RedundantAssignment
        public FullComponentPath ComponentPath => _methodDefinition.ComponentPath;

        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            // The notification is raised on every set, even when the same instance is assigned
            // again.
            set
            {
                _translationContainer = value;
                OnPropertyChanged(nameof(TranslationContainer));
            }
        }
        /// <summary>
        /// All four text operations delegate to the knowledge object, passing the selected physical
        /// unit and null for the remaining arguments.
        /// </summary>
        protected override bool HasIllegalSign(string text)
        {
            return _knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition, null);
        }

        protected override bool TryParse(string text, ref TType returnValue)
        {
            return _knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition, null, null);
        }

        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            return _knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue, null);
        }

        protected override string ClearText(string value)
        {

            return _knowledge.ClearText(value, SelectedPhysicalUnitDefinition, null);
        }

        public override Type ValueType => typeof(TType);
        public override IDataTypeDefinition DataTypeDefinition => _methodVarDefinition?.DataTypeDefinition;
        public override bool IsReadable => true;
        public override bool IsWriteable => true;
        public string WarningText => null;
        public override bool IsUserReadable => true;
        public bool IsNotWrittenToDeviceDirty => false;
        public RelayCommand MinimumResetButtonCommand { get; }
        public RelayCommand MaximumResetButtonCommand { get; }
        public RelayCommand DefaultResetButtonCommand { get; }
        public RelayCommand AdditionalMinimumResetButtonCommand { get; }
        public RelayCommand AdditionalMaximumResetButtonCommand { get; }
        public RelayCommand AdditionalDefaultResetButtonCommand { get; }
        public RelayCommand LastSavedButtonCommand { get; }
        public RelayCommand LostFocusUpdateCommand { get; }
        public RelayCommand EnterPressesCommand { get; }
        public RelayCommand DictionaryAddButtonCommand { get; }
        public RelayCommand DictionaryRemoveButtonCommand { get; }
        public bool ShowNotification { get; }
        public string NotificationHeader { get; }
        public string NotificationText { get; }

        public IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        public override bool IsUserWriteable => true;

        /// <summary>
        /// Null when the definition is not a MethodVarDefinition or its possibilities are not an
        /// IEnumerable&lt;object&gt;. A List&lt;int&gt;, for example, is not one, because
        /// covariance does not cover value types.
        /// </summary>
        public override IEnumerable LegalPossibilities => ((_methodVarDefinition as MethodVarDefinition)?.LegalPossibilities as IEnumerable<object>);

        /// <summary>
        /// Two lines: the override, or else the definition's description, then the hex text. The
        /// Value setter raises Description because the second line depends on the value.
        /// </summary>
        public override string Description => $"{_descriptionOverride ?? _methodVarDefinition.Description}\n{ValueTextInHex}";

        public AdornerOrderCritetia AdornerOrderCritetia { get; }
        public bool IsDisabled => false;
        public bool IsDisabledByUser { get; set; }
        public bool HasExternalMapping => false;
        public IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => null;
        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition { get; }
        public override IPhysicalQuantity PhysicalQuantity => _methodVarDefinition?.PhysicalQuantity;

        protected override void UserUnitConverterInitialised()
        {
        }

        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            // Returns (false, false) for every text, so no type-specific checks are added.
            return new Tuple<bool, bool>(false, false);
        }
        #endregion

        #region IVarContainer

        /// <summary>
        /// Uses the same index suffix as Name, but ignores any name override, so the XML name stays
        /// tied to the definition.
        /// </summary>
        public string XmlName => _index == null ? _methodVarDefinition.XmlName : $"{_methodVarDefinition.XmlName}[{_index}]";


        #region Implementation of IVarContainer

        public override TType Value
        {
            get => _value;
            // Every set, even with an equal value, reformats the text and clears IsEditedByUser.
            // It also fires VarContainerValueChangedEvent with the definition's name, not the
            // overridden one, and raises the notifications below.
            set
            {
                _value = value;
                ApplyValueToBindableValueText();
                IsEditedByUser = false;
                OnVarContainerValueChanged(_methodVarDefinition.Name);

                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ValueTextInHex));
                OnPropertyChanged("ValueInHexText");
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(ObjectValue));
            }
        }

        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }

        public override object ObjectValue
        {
            get => Value;
            set
            {
                // Values of any other runtime type, including boxed numbers of a different width,
                // are silently ignored. A null value is stored only when TType can hold null.
                if (value == null ? default(TType) != null : value.GetType() != typeof(TType))
                {
                    return;
                }

                // The unboxing or reference cast targets exactly TType, which the check above
                // guarantees.
                Value = (TType)value;
            }
        }

        IEnumerable IValueTemplateUser.LegalPossibilities => LegalPossibilities;
        public override object ObjectDefault => Default;
        public bool IsProjectSaved => false;
        public object ObjectLastSavedValue => null;
        public override object ObjectMinimum => Minimum;
        public override object ObjectMaximum => Maximum;
        public abstract TType DefaultMaximum { get; }
        public abstract TType DefaultMinimum { get; }
        public abstract string ValueTextInHex { get; }
        #endregion
        #endregion
        #region MyRegion
        public static IVarContainer MethodVarDefinitonToVarContainer(IMethodDefinition methodDefinition, IMethodVarDefinition inputParameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition, ITranslationContainer translationContainer, object value = null, int? index = null)
        {
            // Stays null when no case below matches the value type, so the factory then returns
            // null.
            IParameterValueBase result = null;

            // An enum definition takes priority: any argument that has one becomes an
            // EnumEntryVarContainer, whatever its ValueType.
            if (inputParameter.EnumDefinition != null)
            {
                EnumEntry theValue = null;
                // An EnumEntry value is taken as is. Otherwise the first possibility is the
                // default, or null if there are none, and it is replaced by the possibility whose
                // Index text equals the value's text. For example, either 3 or "3" selects the
                // entry with Index 3.
                if (value is EnumEntry)
                {
                    theValue = (EnumEntry)value;
                }
                else
                {
                    theValue = inputParameter.EnumDefinition.EnumPossibilities.FirstOrDefault();
                    if (value != null)
                    {
                        var tmp = inputParameter.EnumDefinition.EnumPossibilities.FirstOrDefault(x => x.Index.ToString().Equals(value?.ToString()));
                        if (tmp != null)
                        {
                            theValue = tmp;
                        }
                    }
                }
                result = new EnumEntryVarContainer(methodDefinition, inputParameter, theValue, index, translationContainer);
            }
            else
                switch (inputParameter.ValueType)
                {                    
                    case Type typeToSet when typeToSet == typeof(bool):
                        // Each case uses the value only when it is boxed as exactly that type.
                        // Anything else falls back to zero, false for bool or null for string; for
                        // example, int 5 given for a ushort argument becomes 0.
                        result = new BoolVarContainer(methodDefinition, inputParameter, (value is bool ? (bool)value : false), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(byte):
                        result = new ByteVarContainer(methodDefinition, inputParameter, (value is byte ? (byte)value : (byte)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(sbyte):
                        result = new SByteVarContainer(methodDefinition, inputParameter, (value is sbyte ? (sbyte)value : (sbyte)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(string):
                        result = new StringVarContainer(methodDefinition, inputParameter, (value is string ? (string)value : null), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(short):
                        result = new ShortVarContainer(methodDefinition, inputParameter, (value is short ? (short)value : (short)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(ushort):
                        result = new UShortVarContainer(methodDefinition, inputParameter, (value is ushort ? (ushort)value : (ushort)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(int):
                        result = new IntVarContainer(methodDefinition, inputParameter, (value is int ? (int)value : 0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(uint):
                        result = new UIntVarContainer(methodDefinition, inputParameter, (value is uint ? (uint)value : (uint)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(long):
                        result = new LongVarContainer(methodDefinition, inputParameter, (value is long ? (long)value : (long)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(ulong):
                        result = new ULongVarContainer(methodDefinition, inputParameter, (value is ulong ? (ulong)value : (ulong)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(float):
                        result = new FloatVarContainer(methodDefinition, inputParameter, (value is float ? (float)value : (float)0), index, translationContainer);
                        break;
                    case Type typeToSet when typeToSet == typeof(double):
                        // DoubleVarContainer takes the translation container before the index,
                        // unlike the other constructors.
                        result = new DoubleVarContainer(methodDefinition, inputParameter, (value is double ? (double)value : (double)0), translationContainer, index);
                        break;
                    default:
                        break;
                }

            // Casts the chosen container to IVarContainer; a null result stays null through the
            // cast.
            return (IVarContainer)result;
        }



        #endregion

        #region changeable Strings
        /// <summary>
        /// Overrides change only the displayed Name and Description. XmlName and the name sent with
        /// the value-changed event keep the definition's name.
        /// </summary>
        public override void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;
            OnPropertyChanged(nameof(Name));
        }

        public override void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;
            OnPropertyChanged(nameof(Description));
        }

        public override void ResetNameOverride()
        {
            // Clearing to null makes Name fall back to the definition's name, with the index
            // suffix still applied.
            _nameOverride = null;
            OnPropertyChanged(nameof(Name));
        }

        public override void ResetDescriptionOverride()
        {
            // Clearing to null makes Description fall back to the definition's description, still
            // followed by the hex line.
            _descriptionOverride = null;
            OnPropertyChanged(nameof(Description));
        }

        private string _nameOverride;
        private string _descriptionOverride;
        private ITranslationContainer _translationContainer;

        #endregion

        #region VarContainerValueChangedEvent

        /// <summary>
        /// Called from the Value setter with the definition's name; subscribers are invoked
        /// synchronously on the caller's thread.
        /// </summary>
        protected virtual void OnVarContainerValueChanged(string senderName)
        {
            VarContainerValueChangedEvent?.Invoke(this, new VarContainerValueChangedEventArgs(senderName));
        }

        #endregion

        /// <summary>
        /// Mirrors HasErrors; OnBasePropertyChanged raises the notification for it when HasErrors
        /// changes.
        /// </summary>
        public bool IsValid => !HasErrors;

        public bool Locked => false;

        #region Dispose

        /// <summary>
        /// Removes the two subscriptions the constructor made on the variable definition, which
        /// would otherwise keep this container reachable from that definition.
        /// </summary>
        public void Dispose()
        {
            _methodVarDefinition.SelectedUnitDefinitionChanged -= OnParameterInfoOnSelectedUnitDefinitionChanged;
            _methodVarDefinition.SelectedUnitDefinitionChangedAndRecalculationRequest -= OnParameterInfoOnSelectedUnitDefinitionChangedAndRecalculationRequest;
        }

        #endregion

        /// <summary>
        /// Protected, so subclasses can read the variable definition; it is assigned once in the
        /// constructor.
        /// </summary>
        protected readonly IMethodVarDefinition _methodVarDefinition;
        /// <summary>
        /// Chosen from TType in the constructor and not reassigned afterwards.
        /// </summary>
        private IDataTypeKnowledge<TType> _knowledge;
    }

    public class VarContainerValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The parameterless form gives an empty SenderName rather than null.
        /// </summary>
        public VarContainerValueChangedEventArgs()
        {
            SenderName = string.Empty;
        }

        public VarContainerValueChangedEventArgs(string senderName)
        {
            SenderName = senderName;
        }

        public string SenderName { get; }
    }
}
