/*
 * Holds one parameter's value and works out, from its definition, what users see: name,
 * description, address, read and write rights, limits, default and legal values. Minimum, maximum
 * and default are looked up in this order: another parameter found through an address-resolving
 * delegate, then definition attributes (converted between physical units where needed), then the
 * data-type knowledge. Containers are linked: RegisterValueChanged puts this container on the
 * callback lists of the parameters that its limits, default and active values refer to. Whenever a
 * container's Value changes, its OnPropertyChanged calls ReferencedParameterValueChanged on every
 * registered listener. Enum parameters whose definition does not say they persist can gain extra
 * entries per owner at runtime, and these are merged into the legal and all possibilities.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Parameters.ParameterValueContainer
{
    /// <summary>
    /// The inherited base holds the value, parsing, Knowledge and UnitConverter. This class
    /// supplies everything that depends on the parameter definition, the merged product
    /// definitions, the active role and the other parameters reached by address.
    /// </summary>
    [DebuggerDisplay("{ParameterAddress}, {Name.Value}: ObjectValue = {ObjectValue}")]
    public class ParameterValueContainer<TType>
        : ParameterValueBase.ParameterValueBase<TType>,
            IParameterValueContainer<TType>,
            IParameterNameOverride,
            IParameterDescriptionOverride,
            IParameterAddressOverride
    {
        /// <summary>
        /// Compared with each merge origin's ProductDefinitionId in
        /// IsOnlyInHighestPriorityDefinition and IsNotInHighestPriorityDefinition. Through the
        /// second of these, it also affects IsUserWritable.
        /// </summary>
        private readonly Guid _highestPriorityDefinitionId;

        /// <summary>
        /// GetMaxCharactersLength counts bytes with this UTF-8 encoding, so MaxStringLength acts as
        /// a byte limit rather than a character limit for string parameters.
        /// </summary>
        private readonly Encoding _characterEncoding = Encoding.UTF8;

        /// <summary>
        /// A null role means no restriction: both role checks then return true.
        /// </summary>
        private IRoleDefinition _activeRole;
        /// <summary>
        /// A non-null override replaces the address text from the definition. Setting it back to
        /// null, directly or through the reset method, restores the definition's text.
        /// </summary>
        private string _addressStringOverride;
        /// <summary>
        /// Takes precedence over the definition's description while non-null.
        /// </summary>
        private string _descriptionOverride;
        /// <summary>
        /// Takes precedence over both Name and ShortName while non-null, so the short-name
        /// translation logic is skipped entirely.
        /// </summary>
        private string _nameOverride;
        private IParameterDefinition _parameterDefinition;

        /// <summary>
        /// Listeners that receive ReferencedParameterValueChanged with this container's address
        /// whenever Value, or every property at once, is reported changed. List.Add keeps
        /// duplicates, so a listener registered twice is notified twice, and each remove call takes
        /// out one occurrence.
        /// </summary>
        private readonly List<IParameterValueContainer> _valueChangedCallbacks = new List<IParameterValueContainer>();
        /// <summary>
        /// Guards every read and change of the callback list, including the notification loop in
        /// OnPropertyChanged, because registration and notification may come from different
        /// callers.
        /// </summary>
        private readonly object _valueChangedCallbacksLock = new object();

        /// <summary>
        /// Runtime enum entries paired with the owner object that added them. Lookups compare the
        /// owner by reference and the key against the entry's Name.DefaultValue, so two owners may
        /// each add an entry with the same key.
        /// </summary>
        private readonly List<Tuple<object, TType>> _additionalLegalPossibilities = new List<Tuple<object, TType>>();

        /// <summary>
        /// The order matters: the unit and the definition must be in place before
        /// ResetValueToDefault, because Default, the limits and the possibilities of this class all
        /// read them. Only after that is the bindable text built from the resulting value.
        /// </summary>
        public ParameterValueContainer(
            Guid highestPriorityDefinitionId,
            Guid dataModelId,
            Func<IParameterAddress, IParameter> getParameterFromAddress,
            Func<IParameterAddress, IParameterValueContainer> getParameterContainerFromAddress,
            IParameterDefinition parameterDefinition,
            IPhysicalUnitDefinition currentUnitDefinition)
            : base(parameterDefinition?.AdditionalPropertyDefinitionAttributes)
        {
            _highestPriorityDefinitionId = highestPriorityDefinitionId;
            DataModelId = dataModelId;
            GetParameterFromAddress = getParameterFromAddress;
            GetParameterContainerFromAddress = getParameterContainerFromAddress;

            // Assigned before the definition, so the property notifications raised by the
            // ParameterDefinition setter already see the selected unit.
            SelectedPhysicalUnitDefinition = currentUnitDefinition;
            // The private setter runs InitKnowledge and raises the change notifications. This is
            // the only place in the class where the definition is assigned.
            ParameterDefinition = parameterDefinition;

            ResetValueToDefault(false);
            ApplyValueToBindableValueText();
        }

        /// <summary>
        /// Resolves addresses to other parameters for the default and limit lookups and for
        /// listener registration. It is nulled on dispose, which is why every call goes through
        /// ?.Invoke.
        /// </summary>
        private Func<IParameterAddress, IParameter> GetParameterFromAddress { get; set; }
        private Func<IParameterAddress, IParameterValueContainer> GetParameterContainerFromAddress { get; set; }

        /// <summary>
        /// Limit derived from the current value's text. It stays uint.MaxValue for non-string types
        /// or when no length limit is defined. OnValueChanged re-raises it whenever the value
        /// changes.
        /// </summary>
        public uint MaxCharactersLength
        {
            get
            {
                var value = Value?.ToString();

                return GetMaxCharactersLength(value);
            }
        }

        /// <summary>
        /// These four addresses are compared with the address passed to
        /// ReferencedParameterValueChanged, to decide which derived properties to re-raise.
        /// </summary>
        private IParameterAddress MinimumValueParameterAddress => ParameterDefinition?.GetMinimumValueParameterAddress();
        private IParameterAddress MaximumValueParameterAddress => ParameterDefinition?.GetMaximumValueParameterAddress();
        private IParameterAddress DefaultValueParameterAddress => ParameterDefinition?.GetDefaultValueParameterAddress();
        /// <summary>
        /// Builds a new list on every read, so callers may change the result without touching the
        /// definition.
        /// </summary>
        private List<IParameterAddress> ActiveValueParameterAddresses => ParameterDefinition?.GetActiveValueParameterAddress()?.ToList();
        public override Guid DataModelId { get; }
        public override IDataTypeDefinition DataTypeDefinition => ParameterDefinition?.DataTypeDefinition;

        /// <summary>
        /// The selection lives in an attribute of the definition rather than in this container.
        /// Every reader of that attribute object, including the union knowledge set up by
        /// InitKnowledge, therefore sees the same selection.
        /// </summary>
        public override IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => ParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute()?.SelectedDataTypeDefinition;
            set
            {
                GlobalSelectedDataTypeDefinitionAttribute globalSelectedDataTypeDefinitionAttribute =
                    ParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute();

                // Without the attribute there is nowhere to store the selection, so the assignment
                // is silently dropped.
                if (globalSelectedDataTypeDefinitionAttribute == null)
                {
                    return;
                }

                // Assigning the current selection again raises no notifications.
                if (Equals(globalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition, value))
                {
                    return;
                }

                globalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition = value;

                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
                // An empty name tells bindings that all properties changed. Through the
                // OnPropertyChanged override below, it also notifies the registered value
                // listeners, because limits and possibilities depend on the chosen union member.
                OnPropertyChanged(string.Empty);
            }
        }

        public override Type ValueType => DataTypeDefinition?.Type;
        public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition => ParameterDefinition?.GetDefaultPhysicalUnitDefinition();
        public IParameterAddress ParameterAddress => ParameterDefinition?.Address;
        /// <summary>
        /// Item1 of the array definition tuple is the array address.
        /// </summary>
        public IParameterArrayAddress ParameterArrayAddress => ParameterDefinition?.GetArrayDefinition().Item1;
        public IComponentAddress ComponentAddress => ParameterDefinition?.ComponentAddress;
        /// <summary>
        /// The override wins even when it is an empty string, because only null falls back to the
        /// definition's address.
        /// </summary>
        public override string AddressString => _addressStringOverride ?? ParameterAddress?.ToString();
        /// <summary>
        /// False when the definition is missing, lists no technology configurations, or lists an
        /// empty set.
        /// </summary>
        public bool IsConfigurationForExternalSources => ConfigurationForExternalSourceKeys?.Any() ?? false;
        public IEnumerable<string> ConfigurationForExternalSourceKeys => ParameterDefinition?.GetTechnologySpecificConfigurationParameterDefinitions()?.Select(x => x.TechnologyKey);

        /// <summary>
        /// Resolves each non-null active-value address to a container. The result is null, not
        /// empty, when there are no addresses. An entry can itself be null when the resolving
        /// delegate is null or finds nothing.
        /// </summary>
        public IReadOnlyCollection<IParameterValueContainer> ActiveParameterValueContainers
        {
            get
            {
                List<IParameterAddress> activeParameterAddresses = ParameterDefinition?.GetActiveValueParameterAddress()?.Where(x => x != null).ToList();

                if (activeParameterAddresses != null && activeParameterAddresses.Any())
                {
                    var parameterPropertyDefinitions = new List<IParameterValueContainer>();

                    foreach (IParameterAddress parameterAddress in activeParameterAddresses)
                    {
                        parameterPropertyDefinitions.Add(GetParameterContainerFromAddress?.Invoke(parameterAddress));
                    }

                    return parameterPropertyDefinitions;
                }

                return null;
            }
        }

        /// <summary>
        /// Null when the definition names no prepared-value address. Otherwise it is whatever the
        /// container delegate returns for that address.
        /// </summary>
        public IParameterValueContainer PreparedParameterValueContainer
        {
            get
            {
                IParameterAddress preparedValueAddress = ParameterDefinition?.GetPreparedValueParameterAddress();

                return preparedValueAddress != null ? GetParameterContainerFromAddress?.Invoke(preparedValueAddress) : null;
            }
        }
        
        /// <summary>
        /// The string override converts implicitly to LocalizedString. Without an override or a
        /// definition, the result is the type's default.
        /// </summary>
        public override Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString Name
        {
            get
            {
                if (_nameOverride != null)
                {
                    return _nameOverride;
                }

                return ParameterDefinition?.Name ?? default;
            }
        }

        /// <summary>
        /// Fallback order: the name override, then the short name (only if it has a translation for
        /// the current UI culture), then Name. For example, a short name translated only for
        /// English yields Name when the UI culture is German.
        /// </summary>
        public override Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString ShortName
        {
            get
            {
                if (_nameOverride != null)
                {
                    return _nameOverride;
                }

                Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString shortName = ParameterDefinition?.GetShortName() ?? default;

                if (shortName != null && shortName.HasTranslationFor(CultureInfo.CurrentUICulture))
                {
                    return shortName;
                }

                return Name;
            }
        }

        public override bool IsReadable => ParameterDefinition?.IsReadable ?? false;
        public override bool IsWritable => ParameterDefinition?.IsWritable ?? false;
        /// <summary>
        /// Being readable by the definition is not enough: the active role must also be among the
        /// read roles, unless there is no role or no read-role list.
        /// </summary>
        public override bool IsUserReadable => IsReadable && CheckUserReadableForRole(ActiveRole);
        /// <summary>
        /// Also false when the parameter is not contained in the highest-priority product
        /// definition, whatever the role allows.
        /// </summary>
        public override bool IsUserWritable => IsWritable && CheckUserWritableForRole(ActiveRole) && !IsNotInHighestPriorityDefinition;

        public override Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString Description =>
            _descriptionOverride ?? ParameterDefinition?.Description ?? default;

        /// <summary>
        /// The lookup stops at the first hit: a non-null value from the referenced default-value
        /// parameter, then knowledge over all possibilities when there is no definition, then
        /// knowledge over legal possibilities for unions, then the plain attribute or the per-unit
        /// attributes, and finally knowledge over the legal possibilities.
        /// </summary>
        public override TType Default
        {
            get
            {
                IParameterAddress defaultValueParameterAddress = ParameterDefinition?.GetDefaultValueParameterAddress();

                if (defaultValueParameterAddress != null)
                {
                    IParameter defaultValueParameter = GetParameterFromAddress?.Invoke(defaultValueParameterAddress);

                    if (defaultValueParameter != null)
                    {
                        TType parseResult = defaultValueParameter.GetAs<TType>();

                        if (parseResult != null)
                        {
                            return parseResult;
                        }
                    }
                }

                IParameterDefinition definition = ParameterDefinition;

                if (definition == null)
                {
                    return GetTypeDefaultValueFromKnowledge(AllPossibilities);
                }

                // Union types never read default attributes; the knowledge alone picks the value
                // from the legal possibilities.
                if (definition.DataTypeDefinition is IUnionDataTypeDefinition)
                {
                    return GetTypeDefaultValueFromKnowledge(LegalPossibilities);
                }

                DefaultValueDefinitionAttribute defaultValueAttribute =
                    ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();

                // Without a physical quantity, only the plain default attribute is used. Its value
                // is cast to TType, and a null value falls through to the knowledge default.
                if (PhysicalQuantityDefinition == null)
                {
                    object defaultValue = defaultValueAttribute?.DefaultValue;

                    if (defaultValue != null)
                    {
                        return defaultValue.Cast<TType>();
                    }
                }
                else
                {
                    // Quantities keep one default per unit, as key/value pairs of unit definition
                    // and default attribute.
                    var scalarDefaultAttribute =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault();

                    //1. Versuche es mit der aktuell ausgewählte Einheit
                    if (scalarDefaultAttribute?.DefaultValueList != null &&
                        scalarDefaultAttribute.DefaultValueList.Any(x => Equals(x.Key, SelectedPhysicalUnitDefinition)))
                    {
                        DefaultValueDefinitionAttribute tempDefaultValueAttribute =
                            scalarDefaultAttribute.DefaultValueList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;

                        // A per-unit default equal to the knowledge default is treated as not
                        // given, and the search continues.
                        if (tempDefaultValueAttribute != null && !Equals(GetTypeDefaultValueFromKnowledge(LegalPossibilities), tempDefaultValueAttribute.DefaultValue))
                        {
                            return tempDefaultValueAttribute.DefaultValue.Cast<TType>();
                        }
                    }

                    //2. Versuche die Default Einheit
                    if (defaultValueAttribute == null && DefaultPhysicalUnitDefinition != null)
                    {
                        // Only reached when there is no plain default attribute. SingleOrDefault
                        // throws InvalidOperationException if there are several per-unit
                        // attributes or several entries for the default unit.
                        defaultValueAttribute = ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().SingleOrDefault()
                            ?.DefaultValueList.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;

                        // The default stored for the default unit is converted into the selected
                        // unit. It is used only when a unit converter exists and the value differs
                        // from the knowledge default.
                        if (UnitConverter != null && defaultValueAttribute != null && DefaultPhysicalUnitDefinition != null
                            && !Equals(defaultValueAttribute.DefaultValue, GetTypeDefaultValueFromKnowledge(LegalPossibilities)))
                        {
                            return ConvertToOtherUnit(
                                UnitConverter,
                                PhysicalQuantityDefinition,
                                DefaultPhysicalUnitDefinition,
                                SelectedPhysicalUnitDefinition,
                                defaultValueAttribute.DefaultValue).Cast<TType>();
                        }
                    }
                }

                // Reached when no lookup above produced a usable value.
                return GetTypeDefaultValueFromKnowledge(LegalPossibilities);
            }
        }

        /// <summary>
        /// When the converter reports that numbers appear inverted for the selected unit, the lower
        /// and upper limits swap roles, so Maximum returns GetMinimum and Minimum returns
        /// GetMaximum. Without a converter, no swap happens.
        /// </summary>
        public override TType Maximum => UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false
            ? GetMinimum()
            : GetMaximum();

        public override TType Minimum => UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) ?? false
            ? GetMaximum()
            : GetMinimum();

        /// <summary>
        /// Null without a definition or a defined length. GetMaxCharactersLength then returns
        /// uint.MaxValue.
        /// </summary>
        public override uint? MaxStringLength => ParameterDefinition?.GetMaxLength();

        public bool HasExternalMapping => ExternalMappings?.Any() ?? false;

        /// <summary>
        /// Groups the mappings by technology key, so each group lists every mapping for one
        /// technology.
        /// </summary>
        public IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings =>
            ParameterDefinition?.GetTechnologyTypeSpecificMappingDefinitions()?.GroupBy(x => x.TechnologyKey);

        /// <summary>
        /// Text comes from the knowledge's short form, using the selected unit.
        /// </summary>
        public string GetBindableValueShortText()
        {
            return Knowledge.ValueToStringShort(
                Value,
                UnitConverter,
                SelectedPhysicalUnitDefinition,
                DataTypeDefinition,
                AdditionalPropertyDefinitionAttributes);
        }

        /// <summary>
        /// Renders the current value as if it were in the given unit instead of the selected one.
        /// The value itself is not converted first.
        /// </summary>
        public string GetBindableValueTextWithFalseUnitDefinition(IPhysicalUnitDefinition falsePhysicalUnitDefinition)
        {
            return Knowledge.ValueToString(
                Value,
                UnitConverter,
                falsePhysicalUnitDefinition,
                DataTypeDefinition,
                AdditionalPropertyDefinitionAttributes,
                false);
        }

        /// <summary>
        /// A null argument falls back to ActiveRole. With no role at all, or with a definition that
        /// lists no write roles, the answer is true. Otherwise the role must equal one of the
        /// listed roles.
        /// </summary>
        public bool CheckUserWritableForRole(IRoleDefinition roleDefinition)
        {
            roleDefinition ??= ActiveRole;

            if (roleDefinition == null)
            {
                return true;
            }

            IEnumerable<IRoleDefinition> writeRoles = ParameterDefinition?.GetWriteRoles();

            if (writeRoles == null)
            {
                return true;
            }

            return writeRoles.Any(x => Equals(roleDefinition, x));
        }

        /// <summary>
        /// Assigning an equal definition does nothing. A new definition first updates the union
        /// knowledge and then raises the dependent properties.
        /// </summary>
        public IParameterDefinition ParameterDefinition
        {
            get => _parameterDefinition;
            private set
            {
                if (Equals(_parameterDefinition, value))
                {
                    return;
                }

                _parameterDefinition = value;
                // Runs after the field is set, so the union knowledge picks up the selection
                // attribute of the new definition.
                InitKnowledge();

                OnPropertyChanged(nameof(ParameterDefinition));
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(AddressString));
                OnPropertyChanged(nameof(ActiveParameterValueContainers));
                OnPropertyChanged(nameof(ActiveValueIsDifferent));
            }
        }
        
        public override IPhysicalQuantityDefinition PhysicalQuantityDefinition => ParameterDefinition?.GetPhysicalQuantityDefinition();
        /// <summary>
        /// uint.MaxValue stands for no definition or no storage id.
        /// </summary>
        public uint DataStorageId => ParameterDefinition?.GetDataStorageId() ?? uint.MaxValue;

        /// <summary>
        /// The setter does not compare with the old role. Every assignment raises the rights
        /// properties and runs Validate again, even when the role is unchanged.
        /// </summary>
        public IRoleDefinition ActiveRole
        {
            get => _activeRole;
            set
            {
                _activeRole = value;

                OnPropertyChanged(nameof(ActiveRole));
                OnPropertyChanged(nameof(IsUserWritable));
                OnPropertyChanged(nameof(IsUserReadable));

                Validate();
            }
        }

        /// <summary>
        /// False for definitions that were not produced by a merge.
        /// </summary>
        public bool HasConflict => (ParameterDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.HasConflict ?? false;
        /// <summary>
        /// A single origin always gives false. Otherwise every origin must match the pattern: the
        /// highest-priority definition contains the parameter and all others do not. For example,
        /// {highest contained, other not contained} gives true, while {highest contained, other
        /// contained} gives false. Non-merged definitions give false.
        /// </summary>
        public bool IsOnlyInHighestPriorityDefinition
        {
            get
            {
                IReadOnlyList<IProductDefinitionOriginMergeInfo> mergedDefinitions =
                    (ParameterDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;

                if (mergedDefinitions != null && mergedDefinitions.Count == 1)
                {
                    return false;
                }

                return mergedDefinitions != null
                       && mergedDefinitions.All(x => (x.ProductDefinitionId == _highestPriorityDefinitionId && x.IsContained)
                                                     || (x.ProductDefinitionId != _highestPriorityDefinitionId && !x.IsContained));
            }
        }

        /// <summary>
        /// True when no origin is the highest-priority definition containing the parameter. For
        /// example, {highest not contained, other contained} gives true. An empty origin list also
        /// gives true, because All is true on empty input; non-merged definitions give false.
        /// </summary>
        public bool IsNotInHighestPriorityDefinition
        {
            get
            {
                IReadOnlyList<IProductDefinitionOriginMergeInfo> mergedDefinitions =
                    (ParameterDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;

                return mergedDefinitions != null && mergedDefinitions.All(x => x.ProductDefinitionId != _highestPriorityDefinitionId || !x.IsContained);
            }
        }

        /// <summary>
        /// Tri-state: null when there are no active containers or no knowledge. True when at least
        /// one active container's value differs, compared by the knowledge in the selected unit.
        /// False when all are equal.
        /// </summary>
        public bool? ActiveValueIsDifferent
        {
            get
            {
                IReadOnlyCollection<IParameterValueContainer> activeParameterValueContainers = ActiveParameterValueContainers;
                IDataTypeKnowledge<TType> currentKnowledge = Knowledge;

                if (activeParameterValueContainers == null || currentKnowledge == null)
                {
                    return null;
                }

                return activeParameterValueContainers.Any(activeParameterValueContainer => !currentKnowledge.AreValuesEqual(
                    GetAs<TType>(),
                    activeParameterValueContainer.GetAs<TType>(),
                    UnitConverter,
                    SelectedPhysicalUnitDefinition,
                    DataTypeDefinition,
                    AdditionalPropertyDefinitionAttributes));
            }
        }

        /// <summary>
        /// Only the first active container is shown, even when several active addresses exist.
        /// </summary>
        public object ObjectActiveParameterValue => ActiveParameterValueContainers?.FirstOrDefault()?.ObjectValue;

        public string ActiveParameterValueText => ActiveParameterValueContainers?.FirstOrDefault()?.BindableValueText;

        /// <summary>
        /// Passing null has the same effect as ResetNameOverride. Both name properties are raised
        /// because the override replaces both.
        /// </summary>
        public void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;

            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        public void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;

            OnPropertyChanged(nameof(Description));
        }

        public void SetAddressStringOverride(string addressStringOverride)
        {
            _addressStringOverride = addressStringOverride;

            OnPropertyChanged(nameof(AddressString));
        }

        public void ResetNameOverride()
        {
            _nameOverride = null;

            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        public void ResetDescriptionOverride()
        {
            _descriptionOverride = null;

            OnPropertyChanged(nameof(Description));
        }

        public void ResetAddressStringOverride()
        {
            _addressStringOverride = null;

            OnPropertyChanged(nameof(AddressString));
        }

        /// <summary>
        /// Only the first matching branch runs. If one address is used for both minimum and
        /// maximum, only the minimum properties are raised. Addresses matching none of the four are
        /// ignored.
        /// </summary>
        public void ReferencedParameterValueChanged(IParameterAddress parameterAddress)
        {
            if (Equals(MinimumValueParameterAddress, parameterAddress))
            {
                OnPropertyChanged(nameof(Minimum));
                OnPropertyChanged(nameof(ObjectMinimum));
                OnPropertyChanged(nameof(MinimumText));
            }
            else if (Equals(MaximumValueParameterAddress, parameterAddress))
            {
                OnPropertyChanged(nameof(Maximum));
                OnPropertyChanged(nameof(ObjectMaximum));
                OnPropertyChanged(nameof(MaximumText));
            }
            else if (Equals(DefaultValueParameterAddress, parameterAddress))
            {
                OnPropertyChanged(nameof(Default));
                OnPropertyChanged(nameof(ObjectDefault));
                OnPropertyChanged(nameof(DefaultText));
            }
            else if (ActiveValueParameterAddresses.Contains(parameterAddress))
            {
                OnPropertyChanged(nameof(ActiveValueIsDifferent));
                OnPropertyChanged(nameof(ObjectActiveParameterValue));
                OnPropertyChanged(nameof(ActiveParameterValueText));
            }
        }

        /// <summary>
        /// Each call adds this container again to every referenced parameter, so repeated calls
        /// lead to repeated notifications. Pair each call with one DeregisterValueChanged.
        /// </summary>
        public void RegisterValueChanged()
        {
            GetParameterFromAddress?.Invoke(MinimumValueParameterAddress)?.AddValueChangedCallbackHandler(this);
            GetParameterFromAddress?.Invoke(MaximumValueParameterAddress)?.AddValueChangedCallbackHandler(this);
            GetParameterFromAddress?.Invoke(DefaultValueParameterAddress)?.AddValueChangedCallbackHandler(this);
            // Takes a copy of the addresses, so the loop does not depend on the definition's list
            // staying unchanged.
            List<IParameterAddress> activeValueParameterAddresses = ActiveValueParameterAddresses?.ToList();

            if (activeValueParameterAddresses == null)
            {
                return;
            }

            foreach (IParameterAddress activeValueParameterAddress in activeValueParameterAddresses)
            {
                GetParameterFromAddress?.Invoke(activeValueParameterAddress)?.AddValueChangedCallbackHandler(this);
            }
        }
        
        /// <summary>
        /// Undoes one RegisterValueChanged, removing one occurrence of this container per
        /// referenced parameter.
        /// </summary>
        public void DeregisterValueChanged()
        {
            GetParameterFromAddress?.Invoke(MinimumValueParameterAddress)?.RemoveValueChangedCallbackHandler(this);
            GetParameterFromAddress?.Invoke(MaximumValueParameterAddress)?.RemoveValueChangedCallbackHandler(this);
            GetParameterFromAddress?.Invoke(DefaultValueParameterAddress)?.RemoveValueChangedCallbackHandler(this);
            List<IParameterAddress> activeValueParameterAddresses = ActiveValueParameterAddresses?.ToList();

            if (activeValueParameterAddresses == null)
            {
                return;
            }

            foreach (IParameterAddress activeValueParameterAddress in activeValueParameterAddresses)
            {
                GetParameterFromAddress?.Invoke(activeValueParameterAddress)?.RemoveValueChangedCallbackHandler(this);
            }
        }

        /// <summary>
        /// Null handlers are ignored. The lock keeps additions from interleaving with a running
        /// notification loop.
        /// </summary>
        public void AddValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer)
        {
            if (parameterValueContainer == null)
            {
                return;
            }

            lock (_valueChangedCallbacksLock)
            {
                _valueChangedCallbacks?.Add(parameterValueContainer);
            }
        }

        public void RemoveValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer)
        {
            if (parameterValueContainer == null)
            {
                return;
            }

            lock (_valueChangedCallbacksLock)
            {
                _valueChangedCallbacks?.Remove(parameterValueContainer);
            }
        }

        /// <summary>
        /// Returns null unless the type is an enum, the definition does not say the parameter
        /// persists, and owner and key are given. A repeated owner and key pair returns the entry
        /// added before, without changing its index or name.
        /// </summary>
        public EnumEntry AddVariableEnum(object owner, string key, string translatedName, BigInteger? entryIndex = null)
        {
            if (!(DataTypeDefinition is IEnumDataTypeDefinition enumDefinition))
            {
                return null;
            }

            if (ParameterDefinition?.GetDoNotPersist() == false)
            {
                return null;
            }

            if (owner == null || key == null)
            {
                return null;
            }

            // Owner is compared by reference; the key is compared ordinally with the entry's
            // Name.DefaultValue.
            Tuple<object, TType> tuple = _additionalLegalPossibilities?.FirstOrDefault(x =>
                x.Item1 == owner && string.Equals(((EnumEntry)(object)x.Item2).Name.DefaultValue, key, StringComparison.InvariantCulture));

            if (tuple != null)
            {
                return ((EnumEntry)(object)tuple.Item2);
            }

            // Indexes come from both legal and all possibilities. Duplicates between the two lists
            // do not matter, because only membership is tested. A null LegalPossibilities leaves
            // the array null and keeps the index as given.
            BigInteger[] numbers = LegalPossibilities?.Cast<EnumEntry>()
                .Concat(AllPossibilities?.Cast<EnumEntry>() ?? Enumerable.Empty<EnumEntry>())
                .Select(x => x.Index).ToArray();

            if (numbers != null && numbers.Length > 0)
            {
                // A missing or taken index is replaced with the first free index counting up from
                // the smallest one in use. For example, indexes in use {0, 1, 3} give 2, and {0, 1,
                // 2} give 3.
                if (entryIndex is null || numbers.Any(x => Equals(x, entryIndex.Value)))
                {
                    // The loop always ends, because only finitely many indexes are taken.
                    for (var number = numbers.Min(); true; number += 1)
                    {
                        if (!numbers.Contains(number))
                        {
                            entryIndex = number;

                            break;
                        }
                    }
                }
            }

            // Reached when no index was given and no existing entries exist to count from.
            if (!entryIndex.HasValue)
            {
                return null;
            }

            // The key is passed as the first LocalizedString argument, and the lookups above and
            // in RemoveVariableEnum match the key against Name.DefaultValue.
            var enumEntry = new EnumEntry(
                entryIndex.Value,
                new Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString(key, ("en", translatedName)),
                null,
                enumDefinition);

            _additionalLegalPossibilities?.Add(
                new Tuple<object, TType>(
                    owner,
                    (TType)(object)enumEntry));

            // Both lists include the runtime entries, so both are re-raised.
            OnPropertyChanged(nameof(LegalPossibilities));
            OnPropertyChanged(nameof(AllPossibilities));

            return enumEntry;
        }

        /// <summary>
        /// Checks the runtime value type rather than the enum definition, and uses the same
        /// persistence and owner rules as AddVariableEnum. Every entry for the owner and key is
        /// removed. The notifications are raised even when nothing matched.
        /// </summary>
        public void RemoveVariableEnum(object owner, string key)
        {
            if (ValueType != typeof(EnumEntry))
            {
                return;
            }

            if (ParameterDefinition?.GetDoNotPersist() == false)
            {
                return;
            }

            if (owner == null)
            {
                return;
            }

            _additionalLegalPossibilities?.RemoveAll(x =>
                x.Item1 == owner && string.Equals(((EnumEntry)(object)x.Item2).Name.DefaultValue, key, StringComparison.InvariantCulture));

            OnPropertyChanged(nameof(LegalPossibilities));
            OnPropertyChanged(nameof(AllPossibilities));
        }

        /// <summary>
        /// Hands the definition's selection attribute object to the union knowledge, so changes
        /// made through SelectedUnionDataTypeDefinition reach the knowledge without copying.
        /// </summary>
        private void InitKnowledge()
        {
            if (Knowledge is UnionDefinitionKnowledge unionDefinitionKnowledge)
            {
                unionDefinitionKnowledge.GlobalSelectedDataTypeDefinitionAttribute = ParameterDefinition.GetGlobalSelectedDataTypeDefinitionAttribute();
            }
        }

        /// <summary>
        /// The text must pass the base parsing and fit the character limit. A null text is not
        /// checked for length, because the comparison with a null length is false.
        /// </summary>
        protected override bool TryParse(string text, ref TType returnValue)
        {
            bool returnValueCorrect = base.TryParse(text, ref returnValue);
            long maxCharactersLength = GetMaxCharactersLength(text);

            if (maxCharactersLength < text?.Length)
            {
                returnValueCorrect = false;
            }

            return returnValueCorrect;
        }

        /// <summary>
        /// Returns how many characters a string may hold under a byte limit counted in UTF-8, or
        /// uint.MaxValue for non-string types or when no limit exists. A null text returns the
        /// limit itself.
        /// </summary>
        public uint GetMaxCharactersLength(string text)
        {
            uint? maxLength = MaxStringLength;

            if (ValueType != typeof(string))
            {
                return uint.MaxValue;
            }

            if (maxLength == null)
            {
                return uint.MaxValue;
            }

            if (text == null)
            {
                return maxLength.Value;
            }

            int countOfAllParsableCharacters = _characterEncoding.GetByteCount(text);
            int maxCharTest = _characterEncoding.GetMaxCharCount(text.Length) - 1;

            // If the text already uses the limit or more, count how many leading characters fit.
            // For example, limit 5 and "aäb€" (1+2+1+3 bytes) give a, ä and b (4 bytes) before €
            // would reach 7, so the result is 3.
            if ((int)maxLength.Value <= countOfAllParsableCharacters)
            {
                uint counter = 0;
                int byteCounter = 0;

                foreach (char c in text)
                {
                    byteCounter += _characterEncoding.GetByteCount(c.ToString(NumberFormatInfo.InvariantInfo));

                    if (byteCounter > maxLength)
                    {
                        break;
                    }

                    counter++;
                }

                return counter;
            }

            // Encoding.UTF8.GetMaxCharCount(n) returns n + 1, so these two lines reduce to the
            // text length plus the bytes still free. For example, limit 10 and "aä" (2 characters,
            // 3 bytes) give 2 + 7 = 9.
            int restCharcount = _characterEncoding.GetMaxCharCount((int)maxLength.Value - countOfAllParsableCharacters) - 1;
            int maxChar = _characterEncoding.GetMaxCharCount(maxCharTest + restCharcount) - 1;

            if (maxChar < 0)
            {
                return 0;
            }

            return (uint)maxChar;
        }

        /// <summary>
        /// Without knowledge there is nothing to ask, so the type default is returned.
        /// </summary>
        private TType GetTypeDefaultValueFromKnowledge(IEnumerable possibilities)
        {
            if (Knowledge == null)
            {
                return default;
            }

            return Knowledge.GetTypeDefaultValue(
                possibilities,
                DataTypeDefinition);
        }

        /// <summary>
        /// Follows the same order as Default, but with limit attributes: the referenced maximum
        /// parameter first, then knowledge for a missing definition or for unions, then the plain
        /// or per-unit limits attribute, converting from the default unit if needed, and finally
        /// the knowledge maximum.
        /// </summary>
        private TType GetMaximum()
        {
            IParameterAddress maximumValueParameterAddress = ParameterDefinition?.GetMaximumValueParameterAddress();

            if (maximumValueParameterAddress != null)
            {
                IParameter maximumValueParameter = GetParameterFromAddress?.Invoke(maximumValueParameterAddress);

                if (maximumValueParameter != null)
                {
                    TType parseResult = maximumValueParameter.GetAs<TType>();

                    if (parseResult != null)
                    {
                        return parseResult;
                    }
                }
            }

            IParameterDefinition definition = ParameterDefinition;

            if (definition == null)
            {
                return GetTypeMaximumValueFromKnowledge(AllPossibilities);
            }

            if (definition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return GetTypeMaximumValueFromKnowledge(LegalPossibilities);
            }

            ScalarValueLimitsDefinitionAttribute maximumAttribute =
                ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (PhysicalQuantityDefinition == null)
            {
                object maximumValue = maximumAttribute?.MaximumValue;

                if (maximumValue != null)
                {
                    return maximumValue.Cast<TType>();
                }
            }
            else
            {
                var scalarDefaultAttribute =
                    ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();

                //1. Versuche es mit der aktuell ausgewählte Einheit
                if (scalarDefaultAttribute?.ValueLimitsList != null && scalarDefaultAttribute.ValueLimitsList.Any(x => Equals(x.Key, SelectedPhysicalUnitDefinition)))
                {
                    ScalarValueLimitsDefinitionAttribute tempMaximumAttribute =
                        scalarDefaultAttribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;

                    // A per-unit maximum equal to the knowledge maximum counts as not set, and the
                    // search moves on to the default unit.
                    if (tempMaximumAttribute != null && !Equals(GetTypeMaximumValueFromKnowledge(LegalPossibilities), tempMaximumAttribute.MaximumValue))
                    {
                        return tempMaximumAttribute.MaximumValue.Cast<TType>();
                    }
                }

                //2. Versuche die Default Einheit
                if (maximumAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    // SingleOrDefault throws if there are several per-unit limit attributes or
                    // several entries for the default unit.
                    maximumAttribute =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().SingleOrDefault()
                            ?.ValueLimitsList.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;

                    if (UnitConverter != null && maximumAttribute != null && DefaultPhysicalUnitDefinition != null
                                                                             && !Equals(maximumAttribute.MaximumValue, GetTypeMaximumValueFromKnowledge(LegalPossibilities)))
                    {
                        return ConvertToOtherUnit(
                            UnitConverter,
                            PhysicalQuantityDefinition,
                            DefaultPhysicalUnitDefinition,
                            SelectedPhysicalUnitDefinition,
                            maximumAttribute.MaximumValue).Cast<TType>();
                    }
                }
            }

            return GetTypeMaximumValueFromKnowledge(LegalPossibilities);
        }

        private TType GetTypeMaximumValueFromKnowledge(IEnumerable possibilities)
        {
            if (Knowledge == null)
            {
                return default;
            }

            return Knowledge.GetTypeMaximumValue(
                possibilities);
        }

        /// <summary>
        /// Mirrors GetMaximum and reads MinimumValue from the same limits attributes.
        /// </summary>
        private TType GetMinimum()
        {
            IParameterAddress minimumValueParameterAddress = ParameterDefinition?.GetMinimumValueParameterAddress();

            if (minimumValueParameterAddress != null)
            {
                IParameter minimumValueParameter = GetParameterFromAddress?.Invoke(minimumValueParameterAddress);

                if (minimumValueParameter != null)
                {
                    TType parseResult = minimumValueParameter.GetAs<TType>();

                    if (parseResult != null)
                    {
                        return parseResult;
                    }
                }
            }

            IParameterDefinition definition = ParameterDefinition;

            if (definition == null)
            {
                return GetTypeMinimumValueFromKnowledge(AllPossibilities);
            }

            if (definition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                return GetTypeMinimumValueFromKnowledge(LegalPossibilities);
            }

            ScalarValueLimitsDefinitionAttribute minimumAttribute =
                ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (PhysicalQuantityDefinition == null)
            {
                object minimumValue = minimumAttribute?.MinimumValue;

                if (minimumValue != null)
                {
                    return minimumValue.Cast<TType>();
                }
            }
            else
            {
                var scalarQuantityLimitsAttribute =
                    ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault();

                //1. Versuche es mit der aktuell ausgewählte Einheit
                if (scalarQuantityLimitsAttribute?.ValueLimitsList != null &&
                    scalarQuantityLimitsAttribute.ValueLimitsList.Any(x => Equals(x.Key, SelectedPhysicalUnitDefinition)))
                {
                    ScalarValueLimitsDefinitionAttribute tempMinimumAttribute =
                        scalarQuantityLimitsAttribute.ValueLimitsList.FirstOrDefault(x => Equals(x.Key, SelectedPhysicalUnitDefinition)).Value;

                    // A per-unit minimum equal to the knowledge minimum counts as not set.
                    if (tempMinimumAttribute != null && !Equals(GetTypeMinimumValueFromKnowledge(LegalPossibilities), tempMinimumAttribute.MinimumValue))
                    {
                        return tempMinimumAttribute.MinimumValue.Cast<TType>();
                    }
                }

                //2. Versuche die Default Einheit
                if (minimumAttribute == null && DefaultPhysicalUnitDefinition != null)
                {
                    minimumAttribute =
                        ParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().SingleOrDefault()
                            ?.ValueLimitsList.SingleOrDefault(x => Equals(x.Key, DefaultPhysicalUnitDefinition)).Value;

                    if (UnitConverter != null && minimumAttribute != null && DefaultPhysicalUnitDefinition != null
                                                                             && !Equals(minimumAttribute.MinimumValue, GetTypeMinimumValueFromKnowledge(LegalPossibilities)))
                    {
                        return ConvertToOtherUnit(
                            UnitConverter,
                            PhysicalQuantityDefinition,
                            DefaultPhysicalUnitDefinition,
                            SelectedPhysicalUnitDefinition,
                            minimumAttribute.MinimumValue).Cast<TType>();
                    }
                }
            }

            return GetTypeMinimumValueFromKnowledge(LegalPossibilities);
        }

        private TType GetTypeMinimumValueFromKnowledge(IEnumerable possibilities)
        {
            if (Knowledge == null)
            {
                return default;
            }

            return Knowledge.GetTypeMinimumValue(
                possibilities);
        }

        /// <summary>
        /// Besides the base handling, a new value changes the remaining character budget and the
        /// comparison with the active values, so both are re-raised.
        /// </summary>
        protected override void OnValueChanged(TType oldValue, TType value)
        {
            base.OnValueChanged(oldValue, value);

            OnPropertyChanged(nameof(MaxCharactersLength));
            OnPropertyChanged(nameof(ActiveValueIsDifferent));
        }

        /// <summary>
        /// Same rules as CheckUserWritableForRole, applied to the read roles.
        /// </summary>
        private bool CheckUserReadableForRole(IRoleDefinition roleDefinition)
        {
            roleDefinition ??= ActiveRole;

            if (roleDefinition == null)
            {
                return true;
            }

            IEnumerable<IRoleDefinition> readRoles = ParameterDefinition?.GetReadRoles();

            if (readRoles == null)
            {
                return true;
            }

            return readRoles.Any(x => Equals(roleDefinition, x));
        }

        /// <summary>
        /// With runtime enum entries and a definition that does not say the parameter persists, the
        /// result is the valid entries (enum or numeric) plus the runtime entries. If there are no
        /// valid entries, all possibilities are returned, and for enums these already include the
        /// runtime entries. Otherwise enums use their valid entries, falling back to all entries,
        /// and other types use the valid numeric values, which may be null.
        /// </summary>
        protected override IEnumerable GetContainerLegalPossibilities()
        {
            if (_additionalLegalPossibilities != null && _additionalLegalPossibilities.Any())
            {
                if (ParameterDefinition?.GetDoNotPersist() != false)
                {
                    var additionalValues = new List<TType>();
                    List<TType> activeEnumEntries = ActiveEnumDataTypeDefinition != null
                        ? ParameterDefinition?.GetValidEnumEntries()?.Cast<TType>().ToList()
                        : ParameterDefinition?.GetValidNumericValues()?.Cast<TType>().ToList();

                    if (activeEnumEntries == null || !activeEnumEntries.Any())
                    {
                        return GetContainerAllPossibilities()?.Cast<TType>();
                    }

                    additionalValues.AddRange(activeEnumEntries);

                    additionalValues.AddRange(_additionalLegalPossibilities.Select(x => x.Item2));

                    return additionalValues;
                }
            }

            if (ActiveEnumDataTypeDefinition != null)
            {
                IEnumerable<EnumEntry> activeEnumEntries = ParameterDefinition?.GetValidEnumEntries();

                return activeEnumEntries ?? GetContainerAllPossibilities();
            }

            return ParameterDefinition?.GetValidNumericValues();
        }

        /// <summary>
        /// Only enum types have a full list: the defined entries plus any runtime entries when the
        /// definition does not say the parameter persists. Every other type returns null.
        /// </summary>
        protected override IEnumerable GetContainerAllPossibilities()
        {
            if (DataTypeDefinition is IEnumDataTypeDefinition enumDefinition)
            {
                if (_additionalLegalPossibilities != null && _additionalLegalPossibilities.Any())
                {
                    if (ParameterDefinition?.GetDoNotPersist() != false)
                    {
                        var additionalValues = new List<TType>();
                        List<TType> enumEntries = enumDefinition.EnumEntries?.Cast<TType>().ToList();

                        if (enumEntries != null && enumEntries.Any())
                        {
                            additionalValues.AddRange(enumEntries);
                        }

                        additionalValues.AddRange(_additionalLegalPossibilities.Select(x => x.Item2));

                        return additionalValues;
                    }
                }

                return enumDefinition.EnumEntries;
            }

            return null;
        }

        /// <summary>
        /// Keeps the base result and adds the max-characters issue at most once. It is raised when
        /// the text is longer than the computed limit, or when a union with string selected gets
        /// more than one character. The first flag is set to true only when this method adds the
        /// issue, not when the issue was already present.
        /// </summary>
        protected override (bool, bool) CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            (bool returnValueCorrect, bool invalidCharactersChars) = base.CheckBindableValueForImplementationSpecifics(bindableValueText);
            
            if (bindableValueText?.Length > GetMaxCharactersLength(bindableValueText))
            {
                if (!ParseErrors.Any(x => Equals(x, IssueCause.ValueForMaxCharactersError)))
                {
                    ParseErrors.Add(IssueCause.ValueForMaxCharactersError);

                    returnValueCorrect = true;
                }
            }

            if (ParameterDefinition?.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                if (SelectedUnionDataTypeDefinition?.Type == typeof(string) && bindableValueText?.Length > 1)
                {
                    if (!ParseErrors.Any(x => Equals(x, IssueCause.ValueForMaxCharactersError)))
                    {
                        ParseErrors.Add(IssueCause.ValueForMaxCharactersError);

                        returnValueCorrect = true;
                    }
                }
            }

            return (returnValueCorrect, invalidCharactersChars);
        }

        /// <summary>
        /// The search text is not used. Only the regex is matched against the component's path
        /// value and against its string form. The result is false when either the regex or the
        /// component address is null.
        /// </summary>
        protected override bool SearchText(string searchText, Regex regex)
        {
            IComponentAddress componentAddress = ComponentAddress;

            if (regex != null && componentAddress != null)
            {
                if (regex.IsMatch(componentAddress.GetPath().Value))
                {
                    return true;
                }

                if (regex.IsMatch(componentAddress.ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A null or blank name means all properties changed and includes Value, so listeners are
        /// told in that case too. The callbacks run while the lock is held and before the base
        /// raises the event.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (string.IsNullOrWhiteSpace(propertyName) || propertyName == nameof(Value))
            {
                lock (_valueChangedCallbacksLock)
                {
                    _valueChangedCallbacks?.ForEach(x => { x?.ReferencedParameterValueChanged(ParameterAddress); });
                }
            }

            base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Clears the address delegates after the base disposal. Later lookups then yield null or
        /// fall back to the attribute and knowledge values.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            GetParameterFromAddress = null;
            GetParameterContainerFromAddress = null;
        }
    }
}
