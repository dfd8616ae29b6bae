/*
 * Parameter<TType> wraps up to three value containers, for the project, online and saved states,
 * and sends almost every read and write to the one that DataState selects. In getters, any state
 * other than Online or Saved falls to the project container. Settings that must hold in every
 * state are pushed to all containers that are present: name and unit overrides, units, roles,
 * validation regexes, warning possibilities and additional extrema. The private container setters
 * subscribe to each container's PropertyChanged. The three handlers always raise the
 * state-specific names, such as ProjectValue or OnlineBindableValueText, but forward the shared
 * names only for the active container. OnPropertyChanged also notifies registered dependent
 * containers whenever Value or all properties change, and the Copy methods move values between
 * states, copying union values as a selected member type plus raw bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueContainer;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Parameters.Parameter
{
    /// <summary>
    /// This Type has the ability to:
    /// <para />*) Store a value,
    /// <para />*) Access the value as IsEditedByUser or not,
    /// <para />*) "Calculate" the BindableValueText,
    /// <para />*) Set the value via a parsed string (if it was set as IsEditedByUser).
    /// <para />
    /// <para />When the ProjectValue is changed without calling ResetValueToDefault or ApplyBindableValueText,
    /// <para />it will be set as IsEditedByUser = true.
    /// <para />
    /// <para />Check this by:
    /// <para />IParameter<byte> parameter;
    /// <para />Assert.IsFalse(parameter.IsEditedByUser);parameter.Value = 10;
    /// <para />Assert.IsTrue(parameter.IsEditedByUser);
    /// <para />
    /// <para />Define the range of value with IParameterValueRelation
    /// <para />the value can then only be set in this range.
    /// <para />
    /// </summary>
    /// <typeparam name="TType">The Type of the values contained. (byte, sbyte, ushort ...)</typeparam>
    [DebuggerDisplay("{ParameterAddress}, {Name.Value}: ObjectValue = {ObjectValue}")]
    public class Parameter<TType> : ObservableBase, IParameter<TType>
    {
        /// <summary>
        /// Containers that get ReferencedParameterValueChanged with this parameter's address
        /// whenever OnPropertyChanged is raised for Value or for all properties. SetDataState
        /// raises that broadcast from a thread-pool task, so adding, removing and iterating can
        /// happen on different threads and all of them go through the lock below.
        /// </summary>
        private readonly List<IParameterValueContainer> _valueChangedCallbacks = new List<IParameterValueContainer>();
        /// <summary>
        /// Lock object held for every add, every remove and the whole notification loop over the
        /// callback list.
        /// </summary>
        private readonly object _valueChangedCallbacksLock = new object();

        /// <summary>
        /// IsUIWritable is the logical AND of this flag, which only the internal setter changes,
        /// and the override below. Both start true, so a new parameter is UI-writable until one of
        /// them is cleared.
        /// </summary>
        private bool _isUiWritable = true;
        /// <summary>
        /// Override flag set by SetUIWritableOverride and put back to true by
        /// ResetUIWritableOverride. It is kept apart from _isUiWritable so that clearing the
        /// override never loses the internally set value.
        /// </summary>
        private bool _isUiWritableOverride = true;

        /// <summary>
        /// Container for the online state. The three-argument constructor never sets it, so it may
        /// be null; members that use it without a null check require it to exist whenever DataState
        /// is Online.
        /// </summary>
        private IParameterValueContainer<TType> _onlineItem;
        /// <summary>
        /// Project container. Besides holding the project value it supplies identity and metadata
        /// for every state: address, name, description, parameter definition, type knowledge and
        /// writability flags.
        /// </summary>
        private IParameterValueContainer<TType> _projectItem;
        /// <summary>
        /// Container for the saved state; like the online container it may be null, and members
        /// that use it without a null check require it whenever DataState is Saved.
        /// </summary>
        private IParameterValueContainer<TType> _savedItem;

        /// <summary>
        /// Creates an instance with only a value stored.
        /// </summary>
        public Parameter(Func<IParameterAddress, IParameter> referencedParameterRequest, IParameterValueContainer<TType> projectItem, DataState dataState)
        {
            // DataState is set before ProjectItem because the ProjectItem setter reads DataState
            // to decide whether to raise Value, ObjectValue, ValueInHexText and BindableValueText
            // as well.
            DataState = dataState;
            // Resolver that turns an address into another parameter; ActiveValueParameters and
            // PreparedValueParameter use it, and it may be null.
            ReferencedParameterRequest = referencedParameterRequest;
            // Assigned through the private setter so that the container's PropertyChanged is
            // subscribed and the project notifications fire. A value that is not an
            // IParameterValueContainer<TType> is stored as null by the setter's as-cast.
            ProjectItem = projectItem;
        }

        /// <summary>
        /// Creates an instance with only a value and valueRelation Stored.
        /// </summary>
        public Parameter(Func<IParameterAddress, IParameter> referencedParameterRequest, IParameterValueContainer<TType> projectItem, IParameterValueContainer<TType> onlineItem, IParameterValueContainer<TType> savedItem, DataState dataState) : this(referencedParameterRequest, projectItem, dataState)
        {
            // Both go through their private setters, which subscribe to the container events; the
            // chained constructor has already set DataState and the project container by this
            // point.
            OnlineItem = onlineItem;
            SavedItem = savedItem;
        }

        /// <summary>
        /// Parsing, comparison and type-range helpers, always taken from the project container and
        /// null when there is none. AreProjectAndOnlineValueEqual checks for null first; the range
        /// checks and IsValueEquivalentTo expect a project container to be present.
        /// </summary>
        private IDataTypeKnowledge<TType> Knowledge => _projectItem?.Knowledge;
        
        /// <summary>
        /// ProjectBindableValueText
        /// </summary>
        public string ProjectBindableValueText
        {
            // Reads null when there is no project container, and the setter then drops the text
            // without notice. The online and saved variants below behave the same way for their
            // own containers.
            get => _projectItem?.BindableValueText;
            set
            {
                if (_projectItem == null)
                {
                    return;
                }
                _projectItem.BindableValueText = value;
            }
        }

        /// <summary>
        /// OnlineBindableValueText
        /// </summary>
        public string OnlineBindableValueText
        {
            // The online text is read and written even when DataState is not Online;
            // CopyProjectToOnlineValue relies on this to carry the project text across.
            get => _onlineItem?.BindableValueText;
            set
            {
                if (_onlineItem == null)
                {
                    return;
                }
                _onlineItem.BindableValueText = value;
            }
        }

        /// <summary>
        /// SavedBindableValueText
        /// </summary>
        public string SavedBindableValueText
        {
            // LastSavedValueText and CopySavedToObjectValue read the saved text through this
            // property whatever the current state.
            get => _savedItem?.BindableValueText;
            set
            {
                if (_savedItem == null)
                {
                    return;
                }
                _savedItem.BindableValueText = value;
            }
        }

        /// <summary>
        /// Set once in the constructor and never replaced. If it is null, ActiveValueParameters
        /// fills its list with null entries and PreparedValueParameter returns null.
        /// </summary>
        private Func<IParameterAddress, IParameter> ReferencedParameterRequest { get; }

        protected IEnumDataTypeDefinition ActiveEnumDataTypeDefinition
        {
            get
            {
                // For a union type the enum definition comes from the currently selected member
                // type, through an extension method on this parameter; otherwise the data type
                // itself is used. The result is null whenever the effective type is not an enum,
                // which makes the Maximum and Minimum type checks use the plain type range.
                return (DataTypeDefinition is IUnionDataTypeDefinition) ? this.GetGlobalSelectedDataTypeDefinitionAttribute().SelectedDataTypeDefinition as IEnumDataTypeDefinition : DataTypeDefinition as IEnumDataTypeDefinition;
            }
        }

        /// <inheritdoc />
        public IMessenger Messenger { get; set; }

        /// <inheritdoc />
        public IEnumerable<TType> CommonValues => _projectItem?.CommonValues;

        /// <inheritdoc />
        public IEnumerable<IParameter> ActiveValueParameters
        {
            get
            {
                // A new list is built on every read, so callers get a snapshot and the parameters
                // are looked up through the resolver again each time.
                var activeValueParameters = new List<IParameter>();
                // With no parameter definition the address list is empty rather than null, so the
                // result is an empty list.
                var addresses = ParameterDefinition?.GetActiveValueParameterAddress() ?? new List<IParameterAddress>();
                foreach (var address in addresses)
                {
                    // One entry is added per address even when the resolver is null or finds
                    // nothing, so the list length always equals the address count and entries may
                    // be null; CopyActiveParameterValueToObjectValue takes the first entry.
                    activeValueParameters.Add(ReferencedParameterRequest?.Invoke(address));
                }
                return activeValueParameters;
            }
        }

        /// <inheritdoc />
        public IParameter PreparedValueParameter => ReferencedParameterRequest?.Invoke(ParameterDefinition?.GetPreparedValueParameterAddress());

        /// <inheritdoc />
        public Color OverlayIconColor
        {
            get
            {
                // All the overlay icon getters and setters pick their container by DataState.
                // Project is the default branch, so any state other than Online and Saved reads
                // and writes the project container.
                switch (DataState)
                {
                    case DataState.Online:
                        // An absent container yields default(Color) instead of failing.
                        return _onlineItem?.OverlayIconColor ?? default(Color);
                    case DataState.Saved:
                        return _savedItem?.OverlayIconColor ?? default(Color);
                    default:
                        return _projectItem?.OverlayIconColor ?? default(Color);
                }
            }
            set
            {
                // Setters do nothing when the active container is absent; the other two containers
                // are never touched, so each state keeps its own icon.
                switch (DataState)
                {
                    case DataState.Online:
                        if (_onlineItem != null)
                        {
                            _onlineItem.OverlayIconColor = value;
                        }
                        break;
                    case DataState.Saved:
                        if (_savedItem != null)
                        {
                            _savedItem.OverlayIconColor = value;
                        }
                        break;
                    default:
                        if (_projectItem != null)
                        {
                            _projectItem.OverlayIconColor = value;
                        }
                        break;
                }
            }
        }

        /// <inheritdoc />
        public string OverlayIconKey
        {
            get
            {
                // Returns null when the active container is missing.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem?.OverlayIconKey;
                    case DataState.Saved:
                        return _savedItem?.OverlayIconKey;
                    default:
                        return _projectItem?.OverlayIconKey;
                }
            }
            set
            {
                // Like the colour setter, only the active container receives the key.
                switch (DataState)
                {
                    case DataState.Online:
                        if (_onlineItem != null)
                        {
                            _onlineItem.OverlayIconKey = value;
                        }
                        break;
                    case DataState.Saved:
                        if (_savedItem != null)
                        {
                            _savedItem.OverlayIconKey = value;
                        }
                        break;
                    default:
                        if (_projectItem != null)
                        {
                            _projectItem.OverlayIconKey = value;
                        }
                        break;
                }
            }
        }

        /// <inheritdoc />
        public string OverlayIconInfoText
        {
            get
            {
                // Same state routing as the other overlay members; null for a missing container.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem?.OverlayIconInfoText;
                    case DataState.Saved:
                        return _savedItem?.OverlayIconInfoText;
                    default:
                        return _projectItem?.OverlayIconInfoText;
                }
            }
            set
            {
                // Writes only the active container's info text.
                switch (DataState)
                {
                    case DataState.Online:
                        if (_onlineItem != null)
                        {
                            _onlineItem.OverlayIconInfoText = value;
                        }
                        break;
                    case DataState.Saved:
                        if (_savedItem != null)
                        {
                            _savedItem.OverlayIconInfoText = value;
                        }
                        break;
                    default:
                        if (_projectItem != null)
                        {
                            _projectItem.OverlayIconInfoText = value;
                        }
                        break;
                }
            }
        }

        /// <inheritdoc />
        public string ActiveParameterValueText
        {
            get
            {
                // Read-only text supplied by the active container; it has no setter here.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem?.ActiveParameterValueText;
                    case DataState.Saved:
                        return _savedItem?.ActiveParameterValueText;
                    default:
                        return _projectItem?.ActiveParameterValueText;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectActiveParameterValue
        {
            get
            {
                // Boxed value from the active container, or null when that container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem?.ObjectActiveParameterValue;
                    case DataState.Saved:
                        return _savedItem?.ObjectActiveParameterValue;
                    default:
                        return _projectItem?.ObjectActiveParameterValue;
                }
            }
        }

        /// <summary>
        /// Raised by the online container handler each time that container reports a Value change,
        /// in every DataState, after the related property notifications.
        /// </summary>
        public event EventHandler OnlineValueChanged;
        /// <summary>
        /// Raised for every project Value change, independent of which state is active.
        /// </summary>
        public event EventHandler ProjectValueChanged;
        /// <summary>
        /// Raised for saved Value changes in every state, after SavedValue and LastSavedValueText
        /// have been announced.
        /// </summary>
        public event EventHandler SavedValueChanged;

        /// <inheritdoc />
        public IParameterAddress ParameterAddress => ProjectItem?.ParameterAddress;

        /// <inheritdoc />
        public IParameterArrayAddress ParameterArrayAddress => ProjectItem?.ParameterArrayAddress;

        /// <inheritdoc />
        public IComponentAddress ComponentAddress => ProjectItem?.ComponentAddress;

        /// <inheritdoc />
        public bool IsReadable => ProjectItem.IsReadable;

        /// <inheritdoc />
        public bool IsWritable => ProjectItem.IsWritable;

        /// <inheritdoc />
        public bool IsUserReadable => ProjectItem.IsUserReadable;

        /// <inheritdoc />
        public bool IsUserWritable => ProjectItem.IsUserWritable;

        /// <inheritdoc />
        public bool CheckUserWritableForRole(IRoleDefinition role)
        {
            // With no project container the role check returns false instead of failing; the check
            // always uses the project container, whatever the DataState.
            return ProjectItem?.CheckUserWritableForRole(role) ?? false;
        }

        /// <inheritdoc />
        public bool IsEditedByUser
        {
            get
            {
                // Reads the state-specific flag, and those return false for an absent container,
                // so a parameter in Online state with no online container reads as not edited.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineIsEditedByUser;
                    case DataState.Saved:
                        return SavedIsEditedByUser;
                    default:
                        return ProjectIsEditedByUser;
                }
            }
            set
            {
                // Only the active container's flag changes; the other two states keep their own
                // edit markers.
                switch (DataState)
                {
                    case DataState.Online:
                        OnlineIsEditedByUser = value;
                        break;
                    case DataState.Saved:
                        SavedIsEditedByUser = value;
                        break;
                    default:
                        ProjectIsEditedByUser = value;
                        break;
                }
            }
        }

        /// <inheritdoc />
        public bool ProjectIsEditedByUser
        {
            // False when there is no project container; writes are dropped in that case.
            get => _projectItem?.IsEditedByUser ?? false;
            set
            {
                if (_projectItem == null)
                {
                    return;
                }
                _projectItem.IsEditedByUser = value;
            }
        }

        /// <inheritdoc />
        public bool OnlineIsEditedByUser
        {
            // Online edit marker; false without an online container.
            get => _onlineItem?.IsEditedByUser ?? false;
            set
            {
                if (_onlineItem == null)
                {
                    return;
                }
                _onlineItem.IsEditedByUser = value;
            }
        }

        /// <inheritdoc />
        public bool SavedIsEditedByUser
        {
            // Saved edit marker; false without a saved container.
            get => _savedItem?.IsEditedByUser ?? false;
            set
            {
                if (_savedItem == null)
                {
                    return;
                }
                _savedItem.IsEditedByUser = value;
            }
        }

        /// <summary>
        /// This indicates whether the UI is allowed to change the value of this parameter.
        /// </summary>
        public bool IsUIWritable
        {
            // There is no stored combined value: the getter recomputes the AND each time, e.g.
            // internal true with override false gives false.
            get => _isUiWritable && _isUiWritableOverride;
            internal set
            {
                // Only a real change of the internal flag raises PropertyChanged, while the two
                // override methods below raise it even when nothing changed.
                if (value == _isUiWritable) { return; }

                _isUiWritable = value;
                // Announced under the combined name because there is no public property for the
                // internal flag alone.
                OnPropertyChanged(nameof(IsUIWritable));
            }
        }

        /// <summary>
        /// This method sets isUiWritableOverride to isUiWritableOverride.
        /// </summary>
        /// <param name="isUiWritableOverride">Value that should be applied as IsUiWritableOverride.</param>
        public void SetUIWritableOverride(bool isUiWritableOverride)
        {
            // Notification is raised even if the override already had this value.
            _isUiWritableOverride = isUiWritableOverride;
            OnPropertyChanged(nameof(IsUIWritable));
        }

        /// <summary>
        /// This method resets isUiWritableOverride to its default.
        /// </summary>
        public void ResetUIWritableOverride()
        {
            // Back to true, so IsUIWritable again depends only on the internal flag.
            _isUiWritableOverride = true;
            OnPropertyChanged(nameof(IsUIWritable));
        }

        /// <inheritdoc />
        public IPhysicalUnitDefinition AdditionalExtremaPhysicalUnitDefinition
        {
            get
            {
                // The object-typed range members read through the public item properties with null
                // propagation, so a missing active container gives null rather than failing.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalExtremaPhysicalUnitDefinition;
                    case DataState.Saved:
                        return SavedItem?.AdditionalExtremaPhysicalUnitDefinition;
                    default:
                        return ProjectItem?.AdditionalExtremaPhysicalUnitDefinition;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectDefault
        {
            get
            {
                // Boxed default of the active container; null when that container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ObjectDefault;
                    case DataState.Saved:
                        return SavedItem?.ObjectDefault;
                    default:
                        return ProjectItem?.ObjectDefault;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectMinimum
        {
            get
            {
                // Boxed minimum of the active container; null when absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ObjectMinimum;
                    case DataState.Saved:
                        return SavedItem?.ObjectMinimum;
                    default:
                        return ProjectItem?.ObjectMinimum;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectMaximum
        {
            get
            {
                // Boxed maximum of the active container; null when absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ObjectMaximum;
                    case DataState.Saved:
                        return SavedItem?.ObjectMaximum;
                    default:
                        return ProjectItem?.ObjectMaximum;
                }
            }
        }

        /// <inheritdoc />
        public uint? MaxStringLength => _projectItem?.MaxStringLength;

        /// <inheritdoc />
        public IEnumerable LegalPossibilities => _projectItem?.LegalPossibilities;

        /// <inheritdoc />
        public IEnumerable<Tuple<object, object, IAdditionalAction>> WarningPossibilities => _projectItem?.WarningPossibilities;

        /// <inheritdoc />
        public IEnumerable<Tuple<object, object, IAdditionalAction>> ConflictingWarningPossibilities
        {
            get
            {
                // Follows DataState, while WarningPossibilities and AdditionalActions are always
                // taken from the project container.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ConflictingWarningPossibilities;
                    case DataState.Saved:
                        return SavedItem?.ConflictingWarningPossibilities;
                    default:
                        return ProjectItem?.ConflictingWarningPossibilities;
                }
            }
        }

        /// <inheritdoc />
        public IEnumerable<Tuple<object, IAdditionalAction>> AdditionalActions => _projectItem?.AdditionalActions;

        /// <inheritdoc />
        public bool HasCommonBindableValues => _projectItem?.HasCommonBindableValues ?? false;
        /// <inheritdoc />
        public IEnumerable<(object, string, LocalizedString)> CommonBindableValues => _projectItem?.CommonBindableValues;

        /// <inheritdoc />
        public TType AdditionalMaximum
        {
            get
            {
                // The typed additional extrema and default use the active container without a null
                // check, so reading them in Online or Saved state requires that container to
                // exist.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem.AdditionalMaximum;
                    case DataState.Saved:
                        return _savedItem.AdditionalMaximum;
                    default:
                        return _projectItem.AdditionalMaximum;
                }
            }
        }

        /// <inheritdoc />
        public TType AdditionalMinimum
        {
            get
            {
                // Same routing and precondition as AdditionalMaximum.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem.AdditionalMinimum;
                    case DataState.Saved:
                        return _savedItem.AdditionalMinimum;
                    default:
                        return _projectItem.AdditionalMinimum;
                }
            }
        }

        /// <inheritdoc />
        public TType AdditionalDefault
        {
            get
            {
                // Same routing and precondition as AdditionalMaximum.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem.AdditionalDefault;
                    case DataState.Saved:
                        return _savedItem.AdditionalDefault;
                    default:
                        return _projectItem.AdditionalDefault;
                }
            }
        }

        /// <inheritdoc />
        public IParameterDefinition ParameterDefinition => ProjectItem.ParameterDefinition;

        /// <inheritdoc />
        public TType Default
        {
            get
            {
                // Typed default of the active container; unlike ObjectDefault there is no null
                // fallback.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem.Default;
                    case DataState.Saved:
                        return _savedItem.Default;
                    default:
                        return _projectItem.Default;
                }
            }
        }

        /// <inheritdoc />
        public TType Minimum
        {
            get
            {
                // Typed minimum of the active container; the container must exist.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem.Minimum;
                    case DataState.Saved:
                        return _savedItem.Minimum;
                    default:
                        return _projectItem.Minimum;
                }
            }
        }

        /// <inheritdoc />
        public TType Maximum
        {
            get
            {
                // Typed maximum of the active container; the container must exist.
                switch (DataState)
                {
                    case DataState.Online:
                        return _onlineItem.Maximum;
                    case DataState.Saved:
                        return _savedItem.Maximum;
                    default:
                        return _projectItem.Maximum;
                }
            }
        }

        /// <inheritdoc />
        public LocalizedString Description => ProjectItem.Description;

        /// <inheritdoc />
        public TType Value
        {
            get
            {
                // The boxed value of the active container is cast to TType. A null boxed value,
                // such as one from a missing container, casts to null for reference or nullable
                // TType but cannot be unboxed to a non-nullable value type, so the container must
                // exist in that case.
                switch (DataState)
                {
                    case DataState.Online:
                        return (TType)OnlineValue;
                    case DataState.Saved:
                        return (TType)SavedValue;
                    default:
                        return (TType)ProjectValue;
                }
            }
            set
            {
                // The setter names the three states explicitly and has no default branch, so a
                // write under any other DataState value is ignored.
                switch (DataState)
                {
                    case DataState.Project:
                        // Equals on the boxed values skips the assignment, and with it everything
                        // the container does on assignment, when nothing changed; for example
                        // writing 10 when the project value is already 10 leaves the container
                        // untouched.
                        if (!(Equals(ProjectValue, value)))
                        {
                            ProjectValue = value;
                        }
                      break;
                    case DataState.Online:
                        // Same unchanged-value guard for the online container; the property itself
                        // ignores the write if that container is absent.
                        if (!(Equals(OnlineValue, value)))
                        {
                            OnlineValue = value;
                        }
                        break;
                    case DataState.Saved:
                        // Same guard for the saved container.
                        if (!(Equals(SavedValue, value)))
                        {
                            SavedValue = value;
                        }
                        break;
                }
            }
        }

        /// <inheritdoc />
        public string BindableValueText
        {
            get
            {
                // Returns the active container's display text, or null if that container is
                // absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineBindableValueText;
                    case DataState.Saved:
                        return SavedBindableValueText;
                    default:
                        return ProjectBindableValueText;
                }
            }
            set
            {
                // As with Value, only the three named states are handled and other states drop the
                // text. Setting the text does not parse it; ApplyBindableValueText does that.
                switch (DataState)
                {
                    case DataState.Project:
                        ProjectBindableValueText = value;
                        break;
                    case DataState.Online:
                        OnlineBindableValueText = value;
                        break;
                    case DataState.Saved:
                        SavedBindableValueText = value;
                        break;
                }
            }
        }

        /// <inheritdoc />
        public string DefaultText
        {
            get
            {
                // The text forms of the range values follow DataState and are null for a missing
                // active container.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.DefaultText;
                    case DataState.Saved:
                        return SavedItem?.DefaultText;
                    default:
                        return ProjectItem?.DefaultText;
                }
            }
        }

        /// <inheritdoc />
        public string MaximumText
        {
            get
            {
                // Maximum text of the active container, null when absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.MaximumText;
                    case DataState.Saved:
                        return SavedItem?.MaximumText;
                    default:
                        return ProjectItem?.MaximumText;
                }
            }
        }

        /// <inheritdoc />
        public string MinimumText
        {
            get
            {
                // Minimum text of the active container, null when absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.MinimumText;
                    case DataState.Saved:
                        return SavedItem?.MinimumText;
                    default:
                        return ProjectItem?.MinimumText;
                }
            }
        }

        /// <inheritdoc />
        public string AdditionalDefaultText
        {
            get
            {
                // Text of the additional default, null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalDefaultText;
                    case DataState.Saved:
                        return SavedItem?.AdditionalDefaultText;
                    default:
                        return ProjectItem?.AdditionalDefaultText;
                }
            }
        }

        /// <inheritdoc />
        public string AdditionalMaximumText
        {
            get
            {
                // Text of the additional maximum, null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalMaximumText;
                    case DataState.Saved:
                        return SavedItem?.AdditionalMaximumText;
                    default:
                        return ProjectItem?.AdditionalMaximumText;
                }
            }
        }

        /// <inheritdoc />
        public string AdditionalMinimumText
        {
            get
            {
                // Text of the additional minimum, null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalMinimumText;
                    case DataState.Saved:
                        return SavedItem?.AdditionalMinimumText;
                    default:
                        return ProjectItem?.AdditionalMinimumText;
                }
            }
        }

        /// <inheritdoc />
        public bool AdditionalMaximumExists
        {
            get
            {
                // Reports false both when the active container has no additional maximum and when
                // the container itself is missing.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalMaximumExists ?? false;
                    case DataState.Saved:
                        return SavedItem?.AdditionalMaximumExists ?? false;
                    default:
                        return ProjectItem?.AdditionalMaximumExists ?? false;
                }
            }
        }

        /// <inheritdoc />
        public bool AdditionalMinimumExists
        {
            get
            {
                // False for no additional minimum or no active container.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalMinimumExists ?? false;
                    case DataState.Saved:
                        return SavedItem?.AdditionalMinimumExists ?? false;
                    default:
                        return ProjectItem?.AdditionalMinimumExists ?? false;
                }
            }
        }

        /// <inheritdoc />
        public bool AdditionalDefaultExists
        {
            get
            {
                // False for no additional default or no active container;
                // ResetObjectValueToCurrentDefaultValue branches on this.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.AdditionalDefaultExists ?? false;
                    case DataState.Saved:
                        return SavedItem?.AdditionalDefaultExists ?? false;
                    default:
                        return ProjectItem?.AdditionalDefaultExists ?? false;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectAdditionalDefault
        {
            get
            {
                // Boxed additional default, null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ObjectAdditionalDefault;
                    case DataState.Saved:
                        return SavedItem?.ObjectAdditionalDefault;
                    default:
                        return ProjectItem?.ObjectAdditionalDefault;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectAdditionalMinimum
        {
            get
            {
                // Boxed additional minimum, null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ObjectAdditionalMinimum;
                    case DataState.Saved:
                        return SavedItem?.ObjectAdditionalMinimum;
                    default:
                        return ProjectItem?.ObjectAdditionalMinimum;
                }
            }
        }

        /// <inheritdoc />
        public object ObjectAdditionalMaximum
        {
            get
            {
                // Boxed additional maximum, null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ObjectAdditionalMaximum;
                    case DataState.Saved:
                        return SavedItem?.ObjectAdditionalMaximum;
                    default:
                        return ProjectItem?.ObjectAdditionalMaximum;
                }
            }
        }
        /// <inheritdoc />
        public IRoleDefinition ActiveRole
        {
            // The getter reads only the project container, because the setter below keeps all
            // three in step; it requires a project container.
            get { return ProjectItem.ActiveRole; }
            set
            {
                // The role is pushed to every present container, not just the active one, so
                // switching DataState keeps the same role in effect.
                if (ProjectItem != null)
                {
                    ProjectItem.ActiveRole = value;
                }

                // Absent containers are skipped rather than treated as an error.
                if (OnlineItem != null)
                {
                    OnlineItem.ActiveRole = value;
                }

                // Saved container gets the same role.
                if (SavedItem != null)
                {
                    SavedItem.ActiveRole = value;
                }
            }
        }

        /// <inheritdoc />
        public Type ValueType
        {
            get
            {
                // Runtime value type reported by the active container; null when that container is
                // absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ValueType;
                    case DataState.Saved:
                        return SavedItem?.ValueType;
                    default:
                        return ProjectItem?.ValueType;
                }
            }
        }

        /// <inheritdoc />
        public bool HasWarnings  
        {
            get
            {
                // With no containers at all the parameter reports warnings as true, while IsValid
                // reports false for the same case, so an empty parameter is flagged by both
                // properties.
                if (ProjectItem == null && OnlineItem == null && SavedItem == null)
                {
                    return true;
                }

                // Starts false and can only be switched on by the active container below.
                bool ret = false;

                // All three containers are queried, but only the result that belongs to the
                // current DataState is folded into the answer.
                var projectValid = ProjectItem?.HasWarnings;
                var onlineValid = OnlineItem?.HasWarnings;
                var savedValid = SavedItem?.HasWarnings;

                // A null result from an absent active container contributes nothing. For example,
                // in Online state with no online container the result is false even if the project
                // container has warnings.
                if (DataState.Equals(DataState.Project) && projectValid.HasValue)
                {
                    ret |= projectValid.Value;
                }

                // Online warnings count only while DataState is Online.
                if (DataState.Equals(DataState.Online) && onlineValid.HasValue)
                {
                    ret |= onlineValid.Value;
                }

                // Saved warnings count only while DataState is Saved.
                if (DataState.Equals(DataState.Saved) && savedValid.HasValue)
                {
                    ret |= savedValid.Value;
                }

                return ret;
            }
        }
        
        /// <inheritdoc />
        public string ValueInHexText
        {
            get
            {
                // Hex text of the active container's value; null when that container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ValueInHexText;
                    case DataState.Saved:
                        return SavedItem?.ValueInHexText;
                    default:
                        return ProjectItem?.ValueInHexText;
                }
            }
        }

        /// <inheritdoc />
        public IDataTypeDefinition DataTypeDefinition
        {
            get
            {
                // For a union this is the union definition itself; the selected member type is
                // read separately through SelectedUnionDataTypeDefinition.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.DataTypeDefinition;
                    case DataState.Saved:
                        return SavedItem?.DataTypeDefinition;
                    default:
                        return ProjectItem?.DataTypeDefinition;
                }
            }
        }

        /// <inheritdoc />
        public bool IsValid
        {
            get
            {
                // No containers at all counts as invalid.
                if (ProjectItem == null && OnlineItem == null && SavedItem == null) { return false; }

                // Starts true and is cleared only if the active container reports errors. An
                // absent active container leaves the result true, e.g. Saved state with no saved
                // container is valid even when the project container has errors.
                bool ret = true;

                // These locals hold HasErrors values despite their names, which is why the checks
                // below negate them.
                var projectValid = ProjectItem?.HasErrors;
                var onlineValid = OnlineItem?.HasErrors;
                var savedValid = SavedItem?.HasErrors;

                // Only the active container's error flag is taken into account.
                if (DataState.Equals(DataState.Project) && projectValid.HasValue)
                {
                    ret &= !projectValid.Value;
                }

                if (DataState.Equals(DataState.Online) && onlineValid.HasValue)
                {
                    ret &= !onlineValid.Value;
                }

                if (DataState.Equals(DataState.Saved) && savedValid.HasValue)
                {
                    ret &= !savedValid.Value;
                }

                return ret;
            }
        }

        /// <inheritdoc />
        public bool? ActiveValueIsDifferent
        {
            get
            {
                // Nullable result from the active container; null when that container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ActiveValueIsDifferent;
                    case DataState.Saved:
                        return SavedItem?.ActiveValueIsDifferent;
                    default:
                        return ProjectItem?.ActiveValueIsDifferent;
                }
            }
        }

        public IEnumerable<IssueCause> Errors
        {
            get
            {
                // The errors are copied into a new list, so callers hold a snapshot that later
                // changes to the container do not affect; the active container must exist.
                var errors = new List<IssueCause>();
                // Same state routing as elsewhere, with Project as the fallback.
                switch (DataState)
                {
                    case DataState.Online:
                        errors.AddRange(OnlineItem.Errors);
                        break;
                    case DataState.Saved:
                        errors.AddRange(SavedItem.Errors);
                        break;
                    default:
                        errors.AddRange(ProjectItem.Errors);
                        break;
                }
                // An empty list, never null, when the container has no errors.
                return errors;
            }
        }

        /// <inheritdoc />
        public IEnumerable<IssueCause> Warnings
        {
            get
            {
                // Snapshot copy of the active container's warnings; the container must exist.
                var warnings = new List<IssueCause>();
                switch (DataState)
                {
                    case DataState.Online:
                        warnings.AddRange(OnlineItem.Warnings);
                        break;
                    case DataState.Saved:
                        warnings.AddRange(SavedItem.Warnings);
                        break;
                    default:
                        warnings.AddRange(ProjectItem.Warnings);
                        break;
                }
                return warnings;
            }
        }
        

        /// <inheritdoc />
        public string Unit => _projectItem?.Unit;

        /// <summary>
        /// ProjectValue
        /// </summary>
        public object ProjectValue
        {
            // The project value as stored by the container, independent of DataState; null without
            // a project container.
            get => _projectItem?.ObjectValue;
            set
            {
                // Writes without a project container are dropped.
                if (_projectItem == null)
                {
                    return;
                }
                _projectItem.ObjectValue = value;
            }
        }

        /// <summary>
        /// OnlineValue
        /// </summary>
        public object OnlineValue 
        {
            // Online value regardless of DataState; null without an online container.
            get => _onlineItem?.ObjectValue;
            set
            {
                if (_onlineItem == null)
                {
                    return;
                }
                _onlineItem.ObjectValue = value;
            }
        }

        /// <summary>
        /// OnlineValueTimestamp
        /// </summary>
        public DateTime OnlineValueTimestamp { get; set; }

        /// <summary>
        /// SavedValue
        /// </summary>
        public object SavedValue 
        {
            // Saved value regardless of DataState; LastSavedValueText formats it.
            get => _savedItem?.ObjectValue;
            set
            {
                if (_savedItem == null)
                {
                    return;
                }
                _savedItem.ObjectValue = value;
            }
        }

        /// <summary>
        /// SelectedUnionProjectDataTypeDefinition
        /// </summary>
        public IDataTypeDefinition SelectedUnionProjectDataTypeDefinition
        {
            // Only union containers carry a selected member type; for any other container the
            // getter returns null and the setter does nothing.
            get => (ProjectItem as UnionDefinitionParameterValueContainer)?.SelectedUnionDataTypeDefinition;
            set
            {
                // The pattern match also rejects a null container.
                if (ProjectItem is UnionDefinitionParameterValueContainer item)
                {
                    item.SelectedUnionDataTypeDefinition = value;
                }
            }
        }

        /// <summary>
        /// SelectedUnionOnlineDataTypeDefinition
        /// </summary>
        public IDataTypeDefinition SelectedUnionOnlineDataTypeDefinition
        {
            // Online selection, null unless the online container is a union container.
            get => (OnlineItem as UnionDefinitionParameterValueContainer)?.SelectedUnionDataTypeDefinition;
            set
            {
                if (OnlineItem is UnionDefinitionParameterValueContainer item)
                {
                    item.SelectedUnionDataTypeDefinition = value;
                }
            }
        }

        /// <summary>
        /// SelectedUnionSavedDataTypeDefinition
        /// </summary>
        public IDataTypeDefinition SelectedUnionSavedDataTypeDefinition
        {
            // Saved selection, null unless the saved container is a union container.
            get => (SavedItem as UnionDefinitionParameterValueContainer)?.SelectedUnionDataTypeDefinition;
            set
            {
                if (SavedItem is UnionDefinitionParameterValueContainer item)
                {
                    item.SelectedUnionDataTypeDefinition = value;
                }
            }
        }

        /// <summary>
        /// SelectedUnionDataTypeDefinition
        /// </summary>
        public IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get
            {
                // Reading follows DataState like every other state-routed getter.
                switch (DataState)
                {
                    case DataState.Online:
                        return SelectedUnionOnlineDataTypeDefinition;
                    case DataState.Saved:
                        return SelectedUnionSavedDataTypeDefinition;
                    default:
                        return SelectedUnionProjectDataTypeDefinition;
                }
            }
            set
            {
                // Writing sets the selection on all three containers so they agree whatever the
                // state; the per-state setters skip containers that are absent or not union
                // containers.
                SelectedUnionProjectDataTypeDefinition = value;
                SelectedUnionOnlineDataTypeDefinition = value;
                SelectedUnionSavedDataTypeDefinition = value;
            }
        }

        /// <summary>
        /// UnionDataTypeDefinitions
        /// </summary>
        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions
        {
            get
            {
                // The union container for the active state; the as-casts leave it null when that
                // container is absent or not a union, and the method then returns null.
                UnionDefinitionParameterValueContainer unionDefinitionParameterValueContainer;
                switch (DataState)
                {
                    case DataState.Online:
                        unionDefinitionParameterValueContainer = OnlineItem as UnionDefinitionParameterValueContainer;
                        break;
                    case DataState.Saved:
                        unionDefinitionParameterValueContainer = SavedItem as UnionDefinitionParameterValueContainer;
                        break;
                    default:
                        unionDefinitionParameterValueContainer = ProjectItem as UnionDefinitionParameterValueContainer;
                        break;
                }

                return unionDefinitionParameterValueContainer?.UnionDataTypeDefinitions;
            }
        }

        /// <inheritdoc />
        public IPhysicalUnitDefinition SelectedPhysicalUnitDefinition
        {
            get
            {
                // Unit currently selected in the active container; null when absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.SelectedPhysicalUnitDefinition;
                    case DataState.Saved:
                        return SavedItem?.SelectedPhysicalUnitDefinition;
                    default:
                        return ProjectItem?.SelectedPhysicalUnitDefinition;
                }
            }
        }

        /// <inheritdoc />
        public IPhysicalQuantityDefinition PhysicalQuantityDefinition => _projectItem.PhysicalQuantityDefinition;

        /// <inheritdoc />
        public IUnitConverter UnitConverter
        {
            // The getter requires a project container. The setter writes the project container
            // unconditionally and then the online and saved containers if they are present, so all
            // three convert with the same converter.
            get => _projectItem.UnitConverter;
            set
            {
                // The project container is written without a null check, so setting the converter
                // also requires a project container.
                _projectItem.UnitConverter = value;
                // Optional containers get the same converter.
                if (_onlineItem != null)
                {
                    _onlineItem.UnitConverter = value;
                }
                if (_savedItem != null)
                {
                    _savedItem.UnitConverter = value;
                }
            }
        }

        /// <inheritdoc />
        public uint DataStorageId => _projectItem.DataStorageId;

        /// <inheritdoc />
        public bool HasExternalMapping => ProjectItem?.HasExternalMapping ?? false;

        /// <inheritdoc />
        public IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings => ProjectItem?.ExternalMappings;

        /// <inheritdoc />
        public void ResetObjectValueToCurrentDefaultValue(bool isEditedByUser = false)
        {
            // The additional default takes precedence: when one exists for the active state, the
            // value is reset to it; otherwise it is reset to the regular default. Both resets act
            // only on the active container.
            if (AdditionalDefaultExists)
            {
                ResetValueToAdditionalDefault(isEditedByUser);
                return;
            }

            // Regular default, reached only when no additional default exists.
            ResetValueToDefault(isEditedByUser);
        }

        /// <inheritdoc />
        public void ResetProjectValueToDefaultValue(bool isEditedByUser = false)
        {
            // Unlike ResetValueToDefault, these three methods target a fixed container regardless
            // of DataState and do nothing when it is absent.
            _projectItem?.ResetValueToDefault(isEditedByUser);
        }

        /// <inheritdoc />
        public void ResetOnlineValueToDefaultValue(bool isEditedByUser = false)
        {
            // Resets the online container even while another state is active.
            _onlineItem?.ResetValueToDefault(isEditedByUser);
        }

        /// <inheritdoc />
        public void ResetSavedValueToDefaultValue(bool isEditedByUser = false)
        {
            // Resets the saved container even while another state is active.
            _savedItem?.ResetValueToDefault(isEditedByUser);
        }

        /// <inheritdoc />
        public void CopyProjectToOnlineValue()
        {
            // Union values are copied as the selected member type plus the raw bytes rather than
            // through ObjectValue. The selection is copied before the bytes, so the target already
            // has the source's member type when the bytes arrive.
            if (ProjectItem is UnionDefinitionParameterValueContainer projectUnionItem)
            {
                // The online container must also be a union container, since it is cast directly
                // on the next line.
                SelectedUnionOnlineDataTypeDefinition = SelectedUnionProjectDataTypeDefinition;
                ((UnionDefinitionParameterValueContainer)OnlineItem).ValueBytes = projectUnionItem.ValueBytes;
                // Announced here because no branch of CommonOnPropertyChanged forwards this name
                // from a container.
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
            else
            {
                // For non-union types the boxed value is copied; both containers must exist.
                OnlineItem.ObjectValue = ProjectItem.ObjectValue;
            }

            // The display text is copied as well, so the online text matches the project text
            // after the copy.
            OnlineBindableValueText = ProjectBindableValueText;
        }

        /// <inheritdoc />
        public void CopyOnlineToProjectValue()
        {
            // Whether to take the union path depends on the project container's type; the online
            // container is then cast and must be a union container too.
            if (ProjectItem is UnionDefinitionParameterValueContainer projectUnionItem)
            {
                // Selection first, then bytes, the same order as the opposite copy.
                SelectedUnionProjectDataTypeDefinition = SelectedUnionOnlineDataTypeDefinition;
                // The bytes are assigned straight from the online container's value bytes.
                projectUnionItem.ValueBytes = ((UnionDefinitionParameterValueContainer)OnlineItem).ValueBytes;
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
            else
            {
                ProjectItem.ObjectValue = OnlineItem.ObjectValue;
            }

            ProjectBindableValueText = OnlineBindableValueText;
        }

        /// <inheritdoc />
        public void CopyProjectToSavedValue()
        {
            // Same union handling as the online copy, with the saved container as the target.
            if (ProjectItem is UnionDefinitionParameterValueContainer projectUnionItem)
            {
                // Saved selection is taken from the project selection before the bytes are copied.
                SelectedUnionSavedDataTypeDefinition = SelectedUnionProjectDataTypeDefinition;
                ((UnionDefinitionParameterValueContainer)SavedItem).ValueBytes = projectUnionItem.ValueBytes;
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
            else
            {
                SavedItem.ObjectValue = ProjectItem.ObjectValue;
            }

            SavedBindableValueText = ProjectBindableValueText;
        }

        /// <inheritdoc />
        public void CopySavedToProjectValue()
        {
            // Restores project data from the saved container: selection and bytes for unions, the
            // boxed value otherwise, then the text.
            if (ProjectItem is UnionDefinitionParameterValueContainer projectUnionItem)
            {
                SelectedUnionProjectDataTypeDefinition = SelectedUnionSavedDataTypeDefinition;
                projectUnionItem.ValueBytes = ((UnionDefinitionParameterValueContainer)SavedItem).ValueBytes;
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
            }
            else
            {
                ProjectItem.ObjectValue = SavedItem.ObjectValue;
            }

            ProjectBindableValueText = SavedBindableValueText;
        }

        /// <inheritdoc />
        public LocalizedString Name => ProjectItem?.Name ?? default(LocalizedString);

        /// <inheritdoc />
        public LocalizedString ShortName => ProjectItem?.ShortName ?? default(LocalizedString);

        /// <summary>
        /// Used to access the ProjectItem
        /// </summary>
        public IParameterValueContainer ProjectItem
        {
            // Exposed as the non-generic interface, though the field always holds the generic form
            // or null.
            get => _projectItem;
            private set
            {
                // Assigning the same instance does nothing, so there is no double subscription and
                // no extra notifications.
                if (_projectItem == value)
                {
                    return;
                }

                // The previous container is unsubscribed first so it no longer drives this
                // parameter's notifications.
                if (_projectItem != null)
                {
                    ((INotifyPropertyChanged)_projectItem).PropertyChanged -= OnProjectItemOnPropertyChanged;
                }
                
                // Stored through an as-cast, so a container of another value type ends up as null.
                // The equality check above compares the incoming value, not the converted one.
                _projectItem = value as IParameterValueContainer<TType>;
                
                // Only a non-null container is subscribed.
                if (_projectItem != null)
                {
                    ((INotifyPropertyChanged)_projectItem).PropertyChanged += OnProjectItemOnPropertyChanged;
                }

                // The state-specific names are always raised; the generic names below only when
                // the project container is the active one.
                OnPropertyChanged(nameof(ProjectItem));
                OnPropertyChanged(nameof(ProjectValue));
                OnPropertyChanged(nameof(ProjectBindableValueText));

                // Other states keep showing their own container, so their generic values did not
                // change.
                if (DataState != DataState.Project)
                {
                    return;
                }
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(ValueInHexText));
                OnPropertyChanged(nameof(BindableValueText));
            }
        }

        /// <summary>
        /// Used to access the OnlineItem
        /// </summary>
        public IParameterValueContainer OnlineItem
        {
            // Same pattern as ProjectItem, with the online handler and names.
            get => _onlineItem;
            private set
            {
                // Same instance, no work.
                if (_onlineItem == value)
                {
                    return;
                }

                // Detach the handler from the old online container.
                if (_onlineItem != null)
                {
                    ((INotifyPropertyChanged)_onlineItem).PropertyChanged -= OnOnlineItemOnPropertyChanged;
                }

                // Non-matching container types become null.
                _onlineItem = value as IParameterValueContainer<TType>;

                if (_onlineItem != null)
                {
                    ((INotifyPropertyChanged)_onlineItem).PropertyChanged += OnOnlineItemOnPropertyChanged;
                }

                // State-specific online names are always raised.
                OnPropertyChanged(nameof(OnlineItem));
                OnPropertyChanged(nameof(OnlineValue));
                OnPropertyChanged(nameof(OnlineBindableValueText));

                // Generic names only while Online is active.
                if (DataState != DataState.Online)
                {
                    return;
                }
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(ValueInHexText));
                OnPropertyChanged(nameof(BindableValueText));
            }
        }


        /// <summary>
        /// Used to access the SavedItem
        /// </summary>
        public IParameterValueContainer SavedItem
        {
            // Same pattern as ProjectItem, with the saved handler and names.
            get => _savedItem;
            private set
            {
                if (_savedItem == value)
                {
                    return;
                }

                if (_savedItem != null)
                {
                    ((INotifyPropertyChanged)_savedItem).PropertyChanged -= OnSavedItemOnPropertyChanged;
                }

                // Non-matching container types become null.
                _savedItem = value as IParameterValueContainer<TType>;

                if (_savedItem != null)
                {
                    ((INotifyPropertyChanged)_savedItem).PropertyChanged += OnSavedItemOnPropertyChanged;
                }

                OnPropertyChanged(nameof(SavedItem));
                OnPropertyChanged(nameof(SavedValue));
                OnPropertyChanged(nameof(SavedBindableValueText));

                // Generic names only while Saved is active.
                if (DataState != DataState.Saved)
                {
                    return;
                }
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(ValueInHexText));
                OnPropertyChanged(nameof(BindableValueText));

            }
        }

        /// <inheritdoc />
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // A null search text matches every parameter.
            if (searchText == null)
            {
                return true;
            }

            // The wildcard pattern is matched case-insensitively and has no start anchor, so it
            // may match anywhere in the text; for example "temp" matches "MotorTemperature".
            var regex = new Regex(WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            // Full name or short name, depending on the flag.
            var name = useFullNameSearch ? Name.Value : ShortName.Value;
            if (name != null && regex.IsMatch(name))
            {
                return true;
            }

            // Without a definition only the name can match.
            if (ParameterDefinition == null)
            {
                return false;
            }

            // The definition is searched with full-name search switched off; the cast requires the
            // definition to implement ISearchable.
            if (((ISearchable) ParameterDefinition).ContainsText(searchText, false))
            {
                return true;
            }

            // Bitmask types skip matching the display text and go straight on to the numeric
            // comparison.
            if (DataTypeDefinition?.GetSpecialTypeFormat() != SpecialTypeFormat.Bitmask)
            {
                {
                    var bindableValueText = BindableValueText;
                    // A null text is logged as an error and treated as empty, so the search
                    // carries on instead of Regex.IsMatch throwing on null.
                    if (bindableValueText == null)
                    {
                        bindableValueText = string.Empty;
                        Messenger?.Logger?.Error($"{ParameterAddress}: {nameof(BindableValueText)} is null");
                    }

                    if (regex.IsMatch(bindableValueText))
                    {
                        return true;
                    }
                }
            }

            // Only possible for reference or nullable TType; such a parameter cannot match
            // numerically.
            if (Value == null)
            {
                return false;
            }

            // A culture derived from the current one by an extension method is passed to the
            // double parser below.
            var floatSearchCultureInfo = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            // The stored value with offset, read as double, is compared with the search text
            // parsed as double using this parameter's converter, unit, type and legal
            // possibilities. For example a value of 12.5 matches the search "12.5", since the
            // difference 0 is below 0.0001, while "12.6" does not.
            double knownValue = GetAsWithOffset<double>();
            double searchValue = 0;
            // A text that does not parse as a number gives false here.
            return DataTypeKnowledgeFactory.GetKnowledge<double>().TryParse(searchText, ref searchValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, ParameterDefinition?.AdditionalPropertyDefinitionAttributes, LegalPossibilities, floatSearchCultureInfo) &&
                         Math.Abs(knownValue - searchValue) < 0.0001;
        }

        /// <inheritdoc />
        public void SetDataState(DataState dataState)
        {
            // No-op when the state is unchanged, so no broadcast is raised.
            if (DataState == dataState)
            {
                return;
            }

            // The state changes synchronously, so reads right after the call already go to the new
            // container.
            DataState = dataState;

            // An all-properties notification is raised on a thread-pool task, so bindings and the
            // value-changed callbacks run off the caller's thread, possibly after SetDataState has
            // returned.
            Task.Run(() =>
            {
                // The empty name means all properties changed, and OnPropertyChanged treats it as
                // a value change too, notifying the callback containers.
                OnPropertyChanged(string.Empty);
            }).ContinueWith(t =>
            {
                // The continuation runs only when the task faulted and rethrows its
                // AggregateException inside the continuation task.
                if (t.IsFaulted && t.Exception != null)
                {
                    throw t.Exception;
                }

            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <inheritdoc />
        public DataState DataState { get; private set; }

        /// <inheritdoc />
        public object ObjectValue
        {
            // Value boxed, so it follows DataState as well.
            get => Value;
            set
            {
                // Null for a Nullable<T> TType becomes default(TType), that is, an empty nullable.
                if (value == null && Nullable.GetUnderlyingType(typeof(TType)) != null)
                {
                    Value = default(TType);
                    return;
                }

                // Values whose runtime type is assignable to TType are cast and set. Null for any
                // other TType makes IsAssignableFrom return false, so that write and values of
                // other types, such as an int for a Parameter<byte>, are ignored without error.
                if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo()))
                {
                    Value = (TType)value;
                }
            }
        }

        /// <inheritdoc />
        public void ApplyBindableValueText(bool doNotChangeIsEditedByUser = false)
        {
            // Parses the active container's text into its value through the helper below, which
            // reports failures only for the online state.
            switch (DataState)
            {
                case DataState.Online:
                    ApplyBindableValueTextInternal(Messenger, _onlineItem, DataState, doNotChangeIsEditedByUser);
                    break;
                case DataState.Saved:
                    ApplyBindableValueTextInternal(Messenger, _savedItem, DataState, doNotChangeIsEditedByUser);
                    break;
                default:
                    ApplyBindableValueTextInternal(Messenger, _projectItem, DataState, doNotChangeIsEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public TTarget GetAs<TTarget>()
        {
            // Conversion is done by the container for the active state, which must exist.
            switch (DataState)
            {
                case DataState.Online:
                    return OnlineItem.GetAs<TTarget>();
                case DataState.Saved:
                    return SavedItem.GetAs<TTarget>();
                default:
                    return ProjectItem.GetAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public bool SetAs<TValue>(TValue value)
        {
            // Returns the active container's success flag; the other containers are not touched.
            switch (DataState)
            {
                case DataState.Online:
                    return OnlineItem.SetAs(value);
                case DataState.Saved:
                    return SavedItem.SetAs(value);
                default:
                    return ProjectItem.SetAs(value);
            }
        }

        /// <inheritdoc />
        public string LastSavedValueText => ObjectValueToString(SavedValue, true);

        /// <inheritdoc />
        public bool IsConfigurationForExternalSources {
            get
            {
                // False both when the active container is absent and when it reports false.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.IsConfigurationForExternalSources ?? false;
                    case DataState.Saved:
                        return SavedItem?.IsConfigurationForExternalSources ?? false;
                    default:
                        return ProjectItem?.IsConfigurationForExternalSources ?? false;
                }
            }
        }

        /// <inheritdoc />
        public IEnumerable<string> ConfigurationForExternalSourceKeys
        {
            get
            {
                // Null when the active container is absent.
                switch (DataState)
                {
                    case DataState.Online:
                        return OnlineItem?.ConfigurationForExternalSourceKeys;
                    case DataState.Saved:
                        return SavedItem?.ConfigurationForExternalSourceKeys;
                    default:
                        return ProjectItem?.ConfigurationForExternalSourceKeys;
                }
            }
        }

        /// <inheritdoc />
        public bool MaximumIsDataTypeMaximum => (Maximum != null) ? Equals(Maximum, (ActiveEnumDataTypeDefinition != null) ? Knowledge.GetTypeMaximumValue(LegalPossibilities) : Knowledge.GetTypeMaximumValue()) : true;

        /// <inheritdoc />
        public bool MinimumIsDataTypeMinimum => (Minimum != null) ? Equals(Minimum, (ActiveEnumDataTypeDefinition != null) ? Knowledge.GetTypeMinimumValue(LegalPossibilities) : Knowledge.GetTypeMinimumValue()) : true;

        /// <inheritdoc />
        public bool IsValueEquivalentTo(object equivalentValue)
        {
            // Dispatches on the argument's runtime type. A TType is compared directly with the
            // type knowledge; other primitive types go through the private generic overload, which
            // reads this parameter's value as that type first.
            switch (equivalentValue)
            {
                // The TType case comes first, so for a Parameter<int> an int argument uses
                // Knowledge rather than the int overload.
                case TType typeValue:
                    return Knowledge.AreValuesEqual(Value, typeValue);
                case bool boolValue:
                    // With a bool argument, overload resolution picks the private generic
                    // IsValueEquivalentTo<bool> over this object-typed method, because an identity
                    // conversion beats boxing, so this does not recurse.
                    return this.IsValueEquivalentTo(boolValue);
                case byte byteValue:
                    return this.IsValueEquivalentTo(byteValue);
                case sbyte sbyteValue:
                    return this.IsValueEquivalentTo(sbyteValue);
                case short shortValue:
                    return this.IsValueEquivalentTo(shortValue);
                case ushort ushortValue:
                    return this.IsValueEquivalentTo(ushortValue);
                case int intValue:
                    return this.IsValueEquivalentTo(intValue);
                case uint uintValue:
                    return this.IsValueEquivalentTo(uintValue);
                case long longValue:
                    return this.IsValueEquivalentTo(longValue);
                case ulong ulongValue:
                    return this.IsValueEquivalentTo(ulongValue);
                case float floatValue:
                    return this.IsValueEquivalentTo(floatValue);
                case double doubleValue:
                    return this.IsValueEquivalentTo(doubleValue);
            }

            // Strings are parsed as TType with this parameter's unit context and all possibilities
            // of the project container, then compared. A string that does not parse counts as not
            // equivalent.
            if (equivalentValue is string stringValue)
            {
                var typeValue = default(TType);
                // Parsing writes into typeValue by ref; it keeps default(TType) only until a
                // successful parse.
                if (Knowledge.TryParse(stringValue, ref typeValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, ParameterDefinition?.AdditionalPropertyDefinitionAttributes, ProjectItem?.AllPossibilities))
                {
                    return Knowledge.AreValuesEqual(Value, typeValue);
                }
            }

            // Null and any unlisted type, e.g. decimal, are never equivalent.
            return false;
        }

        /// <inheritdoc />
        public TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Same as GetAs, with the result converted to the given unit.
            switch (DataState)
            {
                case DataState.Online:
                    return OnlineItem.GetAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return SavedItem.GetAs<TTarget>(targetUnitDefinition);
                default:
                    return ProjectItem.GetAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public bool SetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            // The value is taken to be in the given unit; the active container converts it.
            switch (DataState)
            {
                case DataState.Online:
                    return OnlineItem.SetAs(value, valueUnitDefinition);
                case DataState.Saved:
                    return SavedItem.SetAs(value, valueUnitDefinition);
                default:
                    return ProjectItem.SetAs(value, valueUnitDefinition);
            }
        }

        /// <inheritdoc />
        public TTarget GetAsWithOffset<TTarget>() 
        {
            // The offset variants use the private fields directly, so the active container must
            // exist.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAsWithOffset<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAsWithOffset<TTarget>();
                default:
                    return _projectItem.GetAsWithOffset<TTarget>();
            }
        }

        /// <inheritdoc />
        public bool SetAsWithOffset<TValue>(TValue value) 
        {
            // Writes only the active container and returns its success flag.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.SetAsWithOffset(value);
                case DataState.Saved:
                    return _savedItem.SetAsWithOffset(value);
                default:
                    return _projectItem.SetAsWithOffset(value);
            }
        }

        /// <inheritdoc />
        public bool SetValueOf(ICalculable calculable)
        {
            // Only the active container takes the calculated value.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.SetValueOf(calculable);
                case DataState.Saved:
                    return _savedItem.SetValueOf(calculable);
                default:
                    return _projectItem.SetValueOf(calculable);
            }
        }

        /// <inheritdoc />
        public TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetUnitDefinition) 
        {
            // Offset read converted to the target unit from the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAsWithOffset<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetAsWithOffset<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetAsWithOffset<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public bool SetAsWithOffset<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition) 
        {
            // Offset write with a source unit, routed to the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.SetAsWithOffset(value, valueUnitDefinition);
                case DataState.Saved:
                    return _savedItem.SetAsWithOffset(value, valueUnitDefinition);
                default:
                    return _projectItem.SetAsWithOffset(value, valueUnitDefinition);
            }
        }

        /// <inheritdoc />
        public string ObjectValueToString(object value, bool exponentialAllowed)
        {
            // Formatting always uses the active container, even for values from another state;
            // LastSavedValueText passes SavedValue here.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.ObjectValueToString(value, exponentialAllowed);
                case DataState.Saved:
                    return _savedItem.ObjectValueToString(value, exponentialAllowed);
                default:
                    return _projectItem.ObjectValueToString(value, exponentialAllowed);
            }
        }

        /// <inheritdoc />
        public void SetUnitOverride(string unitOverride)
        {
            // Display overrides go to all present containers so the parameter looks the same in
            // every state.
            _projectItem?.SetUnitOverride(unitOverride);
            _onlineItem?.SetUnitOverride(unitOverride);
            _savedItem?.SetUnitOverride(unitOverride);
        }

        /// <inheritdoc />
        public void SetNameOverride(string nameOverride)
        {
            // Name override for all present containers.
            _projectItem?.SetNameOverride(nameOverride);
            _onlineItem?.SetNameOverride(nameOverride);
            _savedItem?.SetNameOverride(nameOverride);
        }

        /// <inheritdoc />
        public void SetDescriptionOverride(string descriptionOverride)
        {
            // Description override for all present containers.
            _projectItem?.SetDescriptionOverride(descriptionOverride);
            _onlineItem?.SetDescriptionOverride(descriptionOverride);
            _savedItem?.SetDescriptionOverride(descriptionOverride);
        }

        /// <inheritdoc />
        public void ResetUnitOverride()
        {
            // Reset on every present container, mirroring SetUnitOverride.
            _projectItem?.ResetUnitOverride();
            _onlineItem?.ResetUnitOverride();
            _savedItem?.ResetUnitOverride();
        }

        /// <inheritdoc />
        public void ResetNameOverride()
        {
            // Reset on every present container, mirroring SetNameOverride.
            _projectItem?.ResetNameOverride();
            _onlineItem?.ResetNameOverride();
            _savedItem?.ResetNameOverride();
        }

        /// <inheritdoc />
        public void ResetDescriptionOverride()
        {
            // Reset on every present container, mirroring SetDescriptionOverride.
            _projectItem?.ResetDescriptionOverride();
            _onlineItem?.ResetDescriptionOverride();
            _savedItem?.ResetDescriptionOverride();
        }

        /// <inheritdoc />
        public void SetValueToMinimum(bool isEditedByUser = false)
        {
            // Changing the value affects only the active container; a missing container makes this
            // a no-op.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem?.SetValueToMinimum(isEditedByUser);
                    break;
                case DataState.Saved:
                    _savedItem?.SetValueToMinimum(isEditedByUser);
                    break;
                default:
                    _projectItem?.SetValueToMinimum(isEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public void SetValueToMaximum(bool isEditedByUser = false)
        {
            // Maximum for the active container only.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem?.SetValueToMaximum(isEditedByUser);
                    break;
                case DataState.Saved:
                    _savedItem?.SetValueToMaximum(isEditedByUser);
                    break;
                default:
                    _projectItem?.SetValueToMaximum(isEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public void ResetValueToDefault(bool isEditedByUser = false)
        {
            // Default for the active container only; ResetObjectValueToCurrentDefaultValue falls
            // back to this.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem?.ResetValueToDefault(isEditedByUser);
                    break;
                case DataState.Saved:
                    _savedItem?.ResetValueToDefault(isEditedByUser);
                    break;
                default:
                    _projectItem?.ResetValueToDefault(isEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public void SetValueToAdditionalMinimum(bool isEditedByUser = false)
        {
            // Additional minimum for the active container only.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem?.SetValueToAdditionalMinimum(isEditedByUser);
                    break;
                case DataState.Saved:
                    _savedItem?.SetValueToAdditionalMinimum(isEditedByUser);
                    break;
                default:
                    _projectItem?.SetValueToAdditionalMinimum(isEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public void SetValueToAdditionalMaximum(bool isEditedByUser = false)
        {
            // Additional maximum for the active container only.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem?.SetValueToAdditionalMaximum(isEditedByUser);
                    break;
                case DataState.Saved:
                    _savedItem?.SetValueToAdditionalMaximum(isEditedByUser);
                    break;
                default:
                    _projectItem?.SetValueToAdditionalMaximum(isEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public void ResetValueToAdditionalDefault(bool isEditedByUser = false)
        {
            // Additional default for the active container only.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem?.ResetValueToAdditionalDefault(isEditedByUser);
                    break;
                case DataState.Saved:
                    _savedItem?.ResetValueToAdditionalDefault(isEditedByUser);
                    break;
                default:
                    _projectItem?.ResetValueToAdditionalDefault(isEditedByUser);
                    break;
            }
        }

        /// <inheritdoc />
        public bool AddWarningPossibility(object warnedValue, object owner, IAdditionalAction additionalAction)
        {
            // The non-short-circuit & makes all three calls run even after a failure. An absent
            // container counts as false, so the result is true only when all three containers
            // exist and all succeed.
            return (_projectItem?.AddWarningPossibility(warnedValue, owner, additionalAction) ?? false) &
                   (_onlineItem?.AddWarningPossibility(warnedValue, owner, additionalAction) ?? false) &
                   (_savedItem?.AddWarningPossibility(warnedValue, owner, additionalAction) ?? false);
        }

        /// <inheritdoc />
        public bool RemoveWarningPossibility(object owner)
        {
            // Same all-or-false rule: every present container is asked, and a missing one makes
            // the result false.
            return (_projectItem?.RemoveWarningPossibility(owner) ?? false) &
                   (_onlineItem?.RemoveWarningPossibility(owner) ?? false) &
                   (_savedItem?.RemoveWarningPossibility(owner) ?? false);
        }

        /// <inheritdoc />
        public bool AddAdditionalAction(object owner, IAdditionalAction additionalAction)
        {
            // Every present container gets the action; true only if all three exist and accept it.
            return (_projectItem?.AddAdditionalAction(owner, additionalAction) ?? false) &
                   (_onlineItem?.AddAdditionalAction(owner, additionalAction) ?? false) &
                   (_savedItem?.AddAdditionalAction(owner, additionalAction) ?? false);
        }

        /// <inheritdoc />
        public bool RemoveAdditionalAction(object owner)
        {
            // Removal is attempted on every present container before the flags are combined.
            return (_projectItem?.RemoveAdditionalAction(owner) ?? false) &
                   (_onlineItem?.RemoveAdditionalAction(owner) ?? false) &
                   (_savedItem?.RemoveAdditionalAction(owner) ?? false);
        }

        /// <inheritdoc />
        public bool UpdateCommonValues(object owner, IReadOnlyCollection<(object owner, LocalizedString commonValue, IPhysicalUnitDefinition physicalUnit)> list)
        {
            // The same list is given to each present container; an absent one makes the result
            // false.
            return (_projectItem?.UpdateCommonValues(owner, list) ?? false) &
                   (_onlineItem?.UpdateCommonValues(owner, list) ?? false) &
                   (_savedItem?.UpdateCommonValues(owner, list) ?? false);
        }

        /// <inheritdoc />
        public bool RemoveCommonValues(object owner)
        {
            // Removes the owner's common values everywhere; true only when all three report
            // success.
            return (_projectItem?.RemoveCommonValues(owner) ?? false) &
                   (_onlineItem?.RemoveCommonValues(owner) ?? false) &
                   (_savedItem?.RemoveCommonValues(owner) ?? false);
        }

        /// <inheritdoc />
        public void AddErrorRegex(IValidationRegex validationRegex)
        {
            // Validation regexes are shared by all present containers so errors are judged alike
            // in every state.
            _projectItem?.AddErrorRegex(validationRegex);
            _onlineItem?.AddErrorRegex(validationRegex);
            _savedItem?.AddErrorRegex(validationRegex);
        }

        /// <inheritdoc />
        public void RemoveErrorRegex(string keyText)
        {
            // Removal by key from every present container.
            _projectItem?.RemoveErrorRegex(keyText);
            _onlineItem?.RemoveErrorRegex(keyText);
            _savedItem?.RemoveErrorRegex(keyText);
        }

        /// <inheritdoc />
        public void AddWarningRegex(IValidationRegex validationRegex)
        {
            // Warning regexes go to every present container.
            _projectItem?.AddWarningRegex(validationRegex);
            _onlineItem?.AddWarningRegex(validationRegex);
            _savedItem?.AddWarningRegex(validationRegex);
        }

        /// <inheritdoc />
        public void RemoveWarningRegex(string keyText)
        {
            // Removal by key from every present container.
            _projectItem?.RemoveWarningRegex(keyText);
            _onlineItem?.RemoveWarningRegex(keyText);
            _savedItem?.RemoveWarningRegex(keyText);
        }

        /// <inheritdoc />
        public EnumEntry AddVariableEnum(object owner, string key, string translatedName, BigInteger? entryIndex = null)
        {
            // The project container is called first, without a null check, and decides the index.
            // When entryIndex is null, the index it assigns is handed to the other two so that all
            // three containers store the key under the same index.
            var enumEntry = _projectItem.AddVariableEnum(owner, key, translatedName, entryIndex);
            // If the project container refuses the entry, the online and saved containers are left
            // unchanged.
            if (enumEntry == null)
            {
                return null;
            }

            // The index comes from the project's entry, not from the entryIndex argument.
            _onlineItem?.AddVariableEnum(owner, key, translatedName, enumEntry.Index);
            _savedItem?.AddVariableEnum(owner, key, translatedName, enumEntry.Index);

            return enumEntry;
        }

        /// <inheritdoc />
        public void RemoveVariableEnum(object owner, string key)
        {
            // Removal also requires a project container; the optional containers follow.
            _projectItem.RemoveVariableEnum(owner, key);
            _onlineItem?.RemoveVariableEnum(owner, key);
            _savedItem?.RemoveVariableEnum(owner, key);
        }

        /// <summary>
        /// This method gets the DecimalPointShift for the actual selected physical unit.
        /// </summary>
        /// <returns>Returns the current decimal point for this parameter.</returns>
        public uint GetDecimalPointShift()
        {
            // Zero when there is no unit converter; otherwise the converter computes the shift for
            // the active unit and type.
            return UnitConverter?.GetPointShiftingFor(SelectedPhysicalUnitDefinition, DataTypeDefinition, ParameterDefinition?.AdditionalPropertyDefinitionAttributes) ?? 0;
        }


        /// <inheritdoc />
        public void CopySavedToObjectValue(bool isEditedByUser = false)
        {
            // Union path: the saved selection is applied to all containers through the combined
            // setter, then the saved bytes are copied into the active container.
            if (SavedItem is UnionDefinitionParameterValueContainer savedUnionItem)
            {
                // Goes through the combined setter, so the project, online and saved selections
                // all change together.
                SelectedUnionDataTypeDefinition = SelectedUnionSavedDataTypeDefinition;
                // The Saved state falls through to the default branch, where only the selection
                // and the text are applied, because the saved container is the source itself.
                switch (DataState)
                {
                    case DataState.Project:
                        // The edit flag is set before the bytes are written.
                        IsEditedByUser = isEditedByUser;
                        ((UnionDefinitionParameterValueContainer)ProjectItem).ValueBytes = savedUnionItem.ValueBytes;
                        break;
                    case DataState.Online:
                        IsEditedByUser = isEditedByUser;
                        ((UnionDefinitionParameterValueContainer)OnlineItem).ValueBytes = savedUnionItem.ValueBytes;
                        break;
                    // Saved, and any other state, copies no bytes.
                    default:
                        break;
                }
                // The text is assigned and the container is then told it was applied, instead of
                // reparsing it through ApplyBindableValueText.
                BindableValueText = SavedBindableValueText;
                // Completes the text assignment for the active container.
                OnBindableValueTextIsApplied();
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
                return;
            }

            // For non-union types nothing happens in the Saved state, since the saved value would
            // be copied onto itself.
            if (DataState != DataState.Saved)
            {
                IsEditedByUser = isEditedByUser;
                // The ObjectValue setter ignores values of an incompatible type, so a saved value
                // of another type leaves the value unchanged.
                ObjectValue = SavedValue;
                BindableValueText = SavedBindableValueText;
                OnBindableValueTextIsApplied();
            }
        }

        /// <inheritdoc />
        public void CopyActiveParameterValueToObjectValue(bool isEditedByUser = false)
        {
            // Only the first active-value parameter is used. An empty list gives null and the
            // method does nothing; a null first entry, possible when the resolver finds nothing,
            // does the same.
            var activeValueParameter = ActiveValueParameters?.FirstOrDefault();
            // Union source: the source's container for the current state must be a union
            // container, and so must this parameter's own container for that state.
            if (activeValueParameter?.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                // The edit flag is set first, as in CopySavedToObjectValue.
                IsEditedByUser = isEditedByUser;
                switch (DataState)
                {
                    case DataState.Project:
                        // The cast requires the source parameter's project container to be a union
                        // container.
                        var projectItem = (UnionDefinitionParameterValueContainer)activeValueParameter.ProjectItem;
                        SelectedUnionDataTypeDefinition = projectItem.SelectedUnionDataTypeDefinition;
                        ((UnionDefinitionParameterValueContainer)ProjectItem).ValueBytes = projectItem.ValueBytes;
                        break;
                    case DataState.Online:
                        var onlineItem = (UnionDefinitionParameterValueContainer)activeValueParameter.OnlineItem;
                        SelectedUnionDataTypeDefinition = onlineItem.SelectedUnionDataTypeDefinition;
                        ((UnionDefinitionParameterValueContainer)OnlineItem).ValueBytes = onlineItem.ValueBytes;
                        break;
                    case DataState.Saved:
                        var savedItem = (UnionDefinitionParameterValueContainer)activeValueParameter.SavedItem;
                        SelectedUnionDataTypeDefinition = savedItem.SelectedUnionDataTypeDefinition;
                        ((UnionDefinitionParameterValueContainer)SavedItem).ValueBytes = savedItem.ValueBytes;
                        break;
                    default:
                        break;
                }
                // Takes the source's display text for its current state and marks it applied
                // without reparsing.
                BindableValueText = activeValueParameter.BindableValueText;
                OnBindableValueTextIsApplied();
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
                return;
            }

            // Non-union source: copy the boxed value and the text.
            if (activeValueParameter != null)
            {
                IsEditedByUser = isEditedByUser;
                // ObjectValue reads the source in its own DataState, which may differ from this
                // parameter's state.
                ObjectValue = activeValueParameter.ObjectValue;
                BindableValueText = activeValueParameter.BindableValueText;
                OnBindableValueTextIsApplied();
            }
        }

        /// <summary>
        /// This method copies "only" the Data from the old parameter!!!
        /// The oldObject will stay as it is. No new registering and deregistering will be done.
        /// </summary>
        /// <param name="oldObject"></param>
        public void SetDataFromOldItem(IParameter oldObject)
        {
            // A null old object is ignored.
            if (oldObject is null)
            {
                return;
            }
            // Converter, state and unit are taken over first, so the value copies below run with
            // the same conversion context as the old object.
            UnitConverter = oldObject.UnitConverter;

            // SetDataState raises its all-properties notification from a background task.
            SetDataState(oldObject.DataState);

            // The unit is only taken over when the old object has one.
            if (oldObject.SelectedPhysicalUnitDefinition != null)
            {
                SetSelectedPhysicalUnitDefinitionWithOutCalculation(oldObject.SelectedPhysicalUnitDefinition);
            }

            // For unions, the matching member type from this parameter's own list is preferred,
            // matched with Equals; if none matches, the old object's instance is used.
            if (ParameterDefinition.DataTypeDefinition is IUnionDataTypeDefinition)
            {
                // UnionDataTypeDefinitions must not be null here, which requires the active
                // container to be a union container.
                var tempDataTypeDefinition = UnionDataTypeDefinitions.FirstOrDefault(x => x.Equals(oldObject.SelectedUnionDataTypeDefinition));
                if (tempDataTypeDefinition == null)
                {
                    tempDataTypeDefinition = oldObject.SelectedUnionDataTypeDefinition;
                }

                // The combined setter applies the choice to all three containers.
                SelectedUnionDataTypeDefinition = tempDataTypeDefinition;
            }


            // All three containers are required here, and the old object must have all three as
            // well.
            SavedItem.SetValueOf(oldObject.SavedItem);
            OnlineItem.SetValueOf(oldObject.OnlineItem);
            ProjectItem.SetValueOf(oldObject.ProjectItem);

            // Texts are copied only for types that are neither enum nor bool, including a union
            // whose selected member is neither; for enum and bool types the texts are left as
            // SetValueOf produced them.
            if (!(DataTypeDefinition is IEnumDataTypeDefinition) && ValueType != typeof(bool))
            {
                // For a union, the selected member must be set, since its Type is read.
                if (!(DataTypeDefinition is IUnionDataTypeDefinition) || 
                    (!(SelectedUnionDataTypeDefinition is IEnumDataTypeDefinition) && SelectedUnionDataTypeDefinition.Type != typeof(bool)))
                {
                    // Saved text first, then online, then project, the same order as the value
                    // copies above.
                    SavedItem.BindableValueText = oldObject.SavedItem.BindableValueText;
                    OnlineItem.BindableValueText = oldObject.OnlineItem.BindableValueText;
                    ProjectItem.BindableValueText = oldObject.ProjectItem.BindableValueText;
                }
            }

            (SavedItem as IParameterValueContainer<TType>)?.IllegalPossibilities?.Cast<object>().ToList().ForEach(x => SavedItem.RemoveIllegalPossibility(x));
            (OnlineItem as IParameterValueContainer<TType>)?.IllegalPossibilities?.Cast<object>().ToList().ForEach(x => OnlineItem.RemoveIllegalPossibility(x));
            (ProjectItem as IParameterValueContainer<TType>)?.IllegalPossibilities?.Cast<object>().ToList().ForEach(x => ProjectItem.RemoveIllegalPossibility(x));

            (oldObject.SavedItem as IParameterValueContainer<TType>)?.IllegalPossibilities?.Cast<object>().ToList().ForEach(x => SavedItem.AddIllegalPossibility(x));
            (oldObject.OnlineItem as IParameterValueContainer<TType>)?.IllegalPossibilities?.Cast<object>().ToList().ForEach(x => OnlineItem.AddIllegalPossibility(x));
            (oldObject.ProjectItem as IParameterValueContainer<TType>)?.IllegalPossibilities?.Cast<object>().ToList().ForEach(x => ProjectItem.AddIllegalPossibility(x));
        }
        
        /// <inheritdoc />
        public string GetBindableValueShortText()
        {
            // Short text from the active container, which must exist.
            switch (DataState)
            {
                case DataState.Online:
                    return OnlineItem.GetBindableValueShortText();
                case DataState.Saved:
                    return SavedItem.GetBindableValueShortText();
                default:
                    return ProjectItem.GetBindableValueShortText();
            }
        }

        /// <summary>
        /// Converts the current raw value to a bit string. Takes thr current bit length of the value into account.
        /// </summary>
        /// <returns></returns>
        public string GetObjectValueAsBitString()
        {
            // Bit string of the active container's value; the container must exist.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetObjectValueAsBitString();
                case DataState.Saved:
                    return _savedItem.GetObjectValueAsBitString();
                default:
                    return _projectItem.GetObjectValueAsBitString();
            }
        }
        
        /// <summary>
        /// This method changes the Unit of the value.
        /// For example: the unit is written in meter and then secondUnit will be in centimeter.
        /// In this case there will be a recalculation of the value.
        /// </summary>
        /// <param name="newSelectedPhysicalUnitDefinition">The description of the new Unit</param>
        public void SetSelectedPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            // Each present container converts its own value to the new unit, so all three states
            // stay in the same unit.
            _projectItem?.SetSelectedPhysicalUnitDefinitionWithCalculation(newSelectedPhysicalUnitDefinition);
            _onlineItem?.SetSelectedPhysicalUnitDefinitionWithCalculation(newSelectedPhysicalUnitDefinition);
            _savedItem?.SetSelectedPhysicalUnitDefinitionWithCalculation(newSelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// This method changes the Unit of the value.
        /// For example: the unit is written in meter and then secondUnit will be in centimeter.
        /// In this case there is no recalculation of the value.
        /// </summary>
        /// <param name="newSelectedPhysicalUnitDefinition">The description of the new Unit</param>
        public void SetSelectedPhysicalUnitDefinitionWithOutCalculation(IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            // Changes the unit in every present container but keeps the numbers as they are.
            _projectItem?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(newSelectedPhysicalUnitDefinition);
            _onlineItem?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(newSelectedPhysicalUnitDefinition);
            _savedItem?.SetSelectedPhysicalUnitDefinitionWithOutCalculation(newSelectedPhysicalUnitDefinition);
        }

        /// <inheritdoc />
        public void SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            // Applies the new unit of the additional extrema to every present container,
            // recalculating them.
            _projectItem?.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(newAdditionalExtremaPhysicalUnitDefinition);
            _onlineItem?.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(newAdditionalExtremaPhysicalUnitDefinition);
            _savedItem?.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(newAdditionalExtremaPhysicalUnitDefinition);
        }

        /// <inheritdoc />
        public void SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(IPhysicalUnitDefinition newAdditionalExtremaPhysicalUnitDefinition)
        {
            // Sets the extrema unit in every present container without recalculation.
            _projectItem?.SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(newAdditionalExtremaPhysicalUnitDefinition);
            _onlineItem?.SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(newAdditionalExtremaPhysicalUnitDefinition);
            _savedItem?.SetAdditionalExtremaPhysicalUnitDefinitionWithOutCalculation(newAdditionalExtremaPhysicalUnitDefinition);
        }

        /// <inheritdoc />
        public bool AddIllegalPossibility<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition = null)
        {
            // The nested ifs short-circuit: the online container is asked only after the project
            // container succeeded, and the saved one only after the online one did. A failure
            // part-way leaves earlier containers already changed, and a missing online or saved
            // container makes the result false.
            if (_projectItem?.AddIllegalPossibility(value, valueUnitDefinition) == true)
            {
                // Reached only after the project container accepted the value.
                if (_onlineItem?.AddIllegalPossibility(value, valueUnitDefinition) == true)
                {
                    return _savedItem?.AddIllegalPossibility(value, valueUnitDefinition) == true;
                }
            }
            return false;
        }

        /// <inheritdoc />
        public bool RemoveIllegalPossibility<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition = null)
        {
            // Same chained order as AddIllegalPossibility.
            if (_projectItem?.RemoveIllegalPossibility(value, valueUnitDefinition) == true)
            {
                if (_onlineItem?.RemoveIllegalPossibility(value, valueUnitDefinition) == true)
                {
                    return _savedItem?.RemoveIllegalPossibility(value, valueUnitDefinition) == true;
                }
            }
            return false;
        }

        /// <inheritdoc />
        public bool SetAdditionalMinimumAs<TTarget>(TTarget value)
        {
            // Here a missing online or saved container counts as success (true) and only a missing
            // project container fails; & still runs every call.
            return (_projectItem?.SetAdditionalMinimumAs(value) ?? false) &
                   (_onlineItem?.SetAdditionalMinimumAs(value) ?? true) &
                   (_savedItem?.SetAdditionalMinimumAs(value) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalMaximumAs<TTarget>(TTarget value)
        {
            // Same rule: false only when the project container is missing or any present container
            // fails.
            return (_projectItem?.SetAdditionalMaximumAs(value) ?? false) &
                   (_onlineItem?.SetAdditionalMaximumAs(value) ?? true) &
                   (_savedItem?.SetAdditionalMaximumAs(value) ?? true);
        }

        /// <inheritdoc />
        public void RemoveAdditionalMaximum()
        {
            // Removed from every present container.
            _projectItem?.RemoveAdditionalMaximum();
            _onlineItem?.RemoveAdditionalMaximum();
            _savedItem?.RemoveAdditionalMaximum();
        }

        /// <inheritdoc />
        public void RemoveAdditionalMinimum()
        {
            _projectItem?.RemoveAdditionalMinimum();
            _onlineItem?.RemoveAdditionalMinimum();
            _savedItem?.RemoveAdditionalMinimum();
        }

        /// <inheritdoc />
        public void RemoveAdditionalDefault()
        {
            _projectItem?.RemoveAdditionalDefault();
            _onlineItem?.RemoveAdditionalDefault();
            _savedItem?.RemoveAdditionalDefault();
        }

        /// <inheritdoc />
        public bool SetAdditionalMinimumWithOffsetAs<TTarget>(TTarget value)
        {
            // Same project-required, others-optional rule as SetAdditionalMinimumAs, using offset
            // values.
            return (_projectItem?.SetAdditionalMinimumWithOffsetAs(value) ?? false) &
                   (_onlineItem?.SetAdditionalMinimumWithOffsetAs(value) ?? true) &
                   (_savedItem?.SetAdditionalMinimumWithOffsetAs(value) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalMaximumWithOffsetAs<TTarget>(TTarget value)
        {
            return (_projectItem?.SetAdditionalMaximumWithOffsetAs(value) ?? false) &
                   (_onlineItem?.SetAdditionalMaximumWithOffsetAs(value) ?? true) &
                   (_savedItem?.SetAdditionalMaximumWithOffsetAs(value) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value)
        {
            // The offset variant of SetAdditionalDefaultAs, with the same success rule.
            return (_projectItem?.SetAdditionalDefaultWithOffsetAs(value) ?? false) &
                   (_onlineItem?.SetAdditionalDefaultWithOffsetAs(value) ?? true) &
                   (_savedItem?.SetAdditionalDefaultWithOffsetAs(value) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalDefaultWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            // Unit-aware offset variant with the same success rule.
            return (_projectItem?.SetAdditionalDefaultWithOffsetAs(value, valueUnitDefinition) ?? false) &
                   (_onlineItem?.SetAdditionalDefaultWithOffsetAs(value, valueUnitDefinition) ?? true) &
                   (_savedItem?.SetAdditionalDefaultWithOffsetAs(value, valueUnitDefinition) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalDefaultAs<TValue>(TValue value)
        {
            // Optional containers count as successful when absent.
            return (_projectItem?.SetAdditionalDefaultAs(value) ?? false) &
                   (_onlineItem?.SetAdditionalDefaultAs(value) ?? true) &
                   (_savedItem?.SetAdditionalDefaultAs(value) ?? true);
        }

        /// <inheritdoc />
        public TTarget GetAdditionalDefaultAs<TTarget>() 
        {
            // Additional default converted by the active container, which must exist.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAdditionalDefaultAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAdditionalDefaultAs<TTarget>();
                default:
                    return _projectItem.GetAdditionalDefaultAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public bool SetAdditionalDefaultOf(IHasAdditionalDefault hasAdditionalDefault)
        {
            // Unlike the SetAdditional...As methods, this writes only the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.SetAdditionalDefaultOf(hasAdditionalDefault);
                case DataState.Saved:
                    return _savedItem.SetAdditionalDefaultOf(hasAdditionalDefault);
                default:
                    return _projectItem.SetAdditionalDefaultOf(hasAdditionalDefault);
            }
        }

        /// <inheritdoc />
        public TTarget GetAdditionalMinimumAs<TTarget>()
        {
            // Additional minimum converted by the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAdditionalMinimumAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAdditionalMinimumAs<TTarget>();
                default:
                    return _projectItem.GetAdditionalMinimumAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetAdditionalMinimumWithOffsetAs<TTarget>()
        {
            // Offset form of the additional minimum from the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAdditionalMinimumWithOffsetAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAdditionalMinimumWithOffsetAs<TTarget>();
                default:
                    return _projectItem.GetAdditionalMinimumWithOffsetAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetAdditionalMaximumAs<TTarget>()
        {
            // Additional maximum converted by the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAdditionalMaximumAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAdditionalMaximumAs<TTarget>();
                default:
                    return _projectItem.GetAdditionalMaximumAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetAdditionalMaximumWithOffsetAs<TTarget>()
        {
            // Offset form of the additional maximum from the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAdditionalMaximumWithOffsetAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAdditionalMaximumWithOffsetAs<TTarget>();
                default:
                    return _projectItem.GetAdditionalMaximumWithOffsetAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public bool SetAdditionalMinimumToValueOf(ICalculable calculable)
        {
            // Project required, online and saved optional; all present containers take the
            // calculated minimum.
            return (_projectItem?.SetAdditionalMinimumToValueOf(calculable) ?? false) &
                   (_onlineItem?.SetAdditionalMinimumToValueOf(calculable) ?? true) &
                   (_savedItem?.SetAdditionalMinimumToValueOf(calculable) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalMaximumToValueOf(ICalculable calculable)
        {
            // Same success rule for the calculated maximum.
            return (_projectItem?.SetAdditionalMaximumToValueOf(calculable) ?? false) &
                   (_onlineItem?.SetAdditionalMaximumToValueOf(calculable) ?? true) &
                   (_savedItem?.SetAdditionalMaximumToValueOf(calculable) ?? true);
        }

        /// <inheritdoc />
        public bool SetAdditionalDefaultToValueOf(ICalculable calculable)
        {
            // Same success rule for the calculated default.
            return (_projectItem?.SetAdditionalDefaultToValueOf(calculable) ?? false) &
                   (_onlineItem?.SetAdditionalDefaultToValueOf(calculable) ?? true) &
                   (_savedItem?.SetAdditionalDefaultToValueOf(calculable) ?? true);
        }

        /// <inheritdoc />
        public TTarget GetDefaultAs<TTarget>()
        {
            // Default converted by the active container, which must exist.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetDefaultAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetDefaultAs<TTarget>();
                default:
                    return _projectItem.GetDefaultAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetDefaultWithOffsetAs<TTarget>()
        {
            // Offset form of the default from the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetDefaultWithOffsetAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetDefaultWithOffsetAs<TTarget>();
                default:
                    return _projectItem.GetDefaultWithOffsetAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetMinimumAs<TTarget>()
        {
            // Minimum converted by the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMinimumAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetMinimumAs<TTarget>();
                default:
                    return _projectItem.GetMinimumAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetMinimumWithOffsetAs<TTarget>()
        {
            // Offset form of the minimum.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMinimumWithOffsetAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetMinimumWithOffsetAs<TTarget>();
                default:
                    return _projectItem.GetMinimumWithOffsetAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetMaximumAs<TTarget>()
        {
            // Maximum converted by the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMaximumAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetMaximumAs<TTarget>();
                default:
                    return _projectItem.GetMaximumAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetMaximumWithOffsetAs<TTarget>()
        {
            // Offset form of the maximum.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMaximumWithOffsetAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetMaximumWithOffsetAs<TTarget>();
                default:
                    return _projectItem.GetMaximumWithOffsetAs<TTarget>();
            }
        }

        /// <inheritdoc />
        public TTarget GetDefaultAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Default converted to the target unit by the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetDefaultAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetDefaultAs<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetDefaultAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public TTarget GetDefaultWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Offset default in the target unit.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetDefaultWithOffsetAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetDefaultWithOffsetAs<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetDefaultWithOffsetAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public TTarget GetMinimumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Minimum in the target unit.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMinimumAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetMinimumAs<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetMinimumAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public TTarget GetMinimumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Offset minimum in the target unit.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMinimumWithOffsetAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetMinimumWithOffsetAs<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetMinimumWithOffsetAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public TTarget GetMaximumAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Maximum in the target unit.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMaximumAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetMaximumAs<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetMaximumAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public TTarget GetMaximumWithOffsetAs<TTarget>(IPhysicalUnitDefinition targetUnitDefinition)
        {
            // Offset maximum in the target unit.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetMaximumWithOffsetAs<TTarget>(targetUnitDefinition);
                case DataState.Saved:
                    return _savedItem.GetMaximumWithOffsetAs<TTarget>(targetUnitDefinition);
                default:
                    return _projectItem.GetMaximumWithOffsetAs<TTarget>(targetUnitDefinition);
            }
        }

        /// <inheritdoc />
        public bool AreProjectAndOnlineValueEqual()
        {
            // False without type knowledge, that is, without a project container.
            if (Knowledge == null)
            {
                return false;
            }

            // Both values must be actual TType instances; a null boxed value, such as one from a
            // missing online container, makes the pair unequal.
            if (!(ProjectValue is TType))
            {
                return false;
            }

            // Same type test for the online value.
            if (!(OnlineValue is TType))
            {
                return false;
            }

            // Compared with the unit context of the current state, so the knowledge can take
            // converter, unit and definition into account.
            return Knowledge.AreValuesEqual((TType)ProjectValue, (TType)OnlineValue, UnitConverter, SelectedPhysicalUnitDefinition, DataTypeDefinition, ParameterDefinition?.AdditionalPropertyDefinitionAttributes);
        }

        /// <inheritdoc />
        public string GetRawValueText()
        {
            // Raw text from the active container, which must exist.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetRawValueText();
                case DataState.Saved:
                    return _savedItem.GetRawValueText();
                default:
                    return _projectItem.GetRawValueText();
            }
        }

        /// <inheritdoc />
        public void SetRawValueText(string rawValueText)
        {
            // Writes the raw text only to the active container.
            switch (DataState)
            {
                case DataState.Online:
                    _onlineItem.SetRawValueText(rawValueText);
                    break;
                case DataState.Saved:
                    _savedItem.SetRawValueText(rawValueText);
                    break;
                default:
                    _projectItem.SetRawValueText(rawValueText);
                    break;
            }
        }

        /// <inheritdoc />
        public void AddValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer)
        {
            // Null is ignored. Duplicates are allowed, so a container added twice is notified
            // twice and needs two removals.
            if (parameterValueContainer == null) { return; }
            // Same lock as the notification loop, so adding never overlaps an iteration on another
            // thread.
            lock (_valueChangedCallbacksLock)
            {
                _valueChangedCallbacks?.Add(parameterValueContainer);
            }
        }

        /// <inheritdoc />
        public void RemoveValueChangedCallbackHandler(IParameterValueContainer parameterValueContainer)
        {
            if (parameterValueContainer == null) { return; }
            // List.Remove drops only the first occurrence of the container.
            lock (_valueChangedCallbacksLock)
            {
                _valueChangedCallbacks?.Remove(parameterValueContainer);
            }
        }

        /// <inheritdoc />
        public void RegisterValueChanged()
        {
            // Registers on every present container.
            ProjectItem?.RegisterValueChanged();
            OnlineItem?.RegisterValueChanged();
            SavedItem?.RegisterValueChanged();
        }

        /// <inheritdoc />
        public void DeregisterValueChanged()
        {
            // Deregisters on every present container.
            ProjectItem?.DeregisterValueChanged();
            OnlineItem?.DeregisterValueChanged();
            SavedItem?.DeregisterValueChanged();
        }

        /// <inheritdoc />
        public Guid DataModelId => ((IHaveDataModelId) ProjectItem)?.DataModelId ?? Guid.Empty;

        /// <inheritdoc />
        public bool HasConflict => ((IMergeResult) ProjectItem)?.HasConflict ?? false;

        /// <inheritdoc />
        public bool IsOnlyInHighestPriorityDefinition => ((IMergeResult)ProjectItem)?.IsOnlyInHighestPriorityDefinition ?? false;

        /// <inheritdoc />
        public bool IsNotInHighestPriorityDefinition => ((IMergeResult) ProjectItem)?.IsNotInHighestPriorityDefinition ?? false;

        /// <inheritdoc />
        public TTarget GetAdditionalDefaultWithOffsetAs<TTarget>() 
        {
            // Offset additional default from the active container.
            switch (DataState)
            {
                case DataState.Online:
                    return _onlineItem.GetAdditionalDefaultWithOffsetAs<TTarget>();
                case DataState.Saved:
                    return _savedItem.GetAdditionalDefaultWithOffsetAs<TTarget>();
                default:
                    return _projectItem.GetAdditionalDefaultWithOffsetAs<TTarget>();
            }
        }

        /// <summary>
        /// Generic helper that the object-typed overload uses for primitive arguments.
        /// </summary>
        private bool IsValueEquivalentTo<TValue>(TValue equivalentValue)
        {
            // This parameter's value is read as the argument's type through GetAs in the active
            // state; for an int argument that is GetAs<int>().
            var currentValue = GetAs<TValue>();
            // Compared with the knowledge for the argument's type, not for TType.
            return DataTypeKnowledgeFactory.GetKnowledge<TValue>().AreValuesEqual(equivalentValue, currentValue);
        }

        /// <inheritdoc />
        protected void OnBindableValueTextIsApplied()
        {
            // Tells the active container that its text was applied. The cast requires the
            // container to be a ParameterValueContainer<TType>; a null container passes the cast
            // and is skipped by the null-conditional call.
            switch (DataState)
            {
                case DataState.Online:
                    ((ParameterValueContainer<TType>)_onlineItem)?.OnBindableValueTextIsApplied();
                    break;
                case DataState.Saved:
                    ((ParameterValueContainer<TType>)_savedItem)?.OnBindableValueTextIsApplied();
                    break;
                default:
                    ((ParameterValueContainer<TType>)_projectItem)?.OnBindableValueTextIsApplied();
                    break;
            }
        }

        /// <summary>
        /// Escapes first, then turns the escaped * and ? back into .* and .; for example "a*b?"
        /// becomes "a.*b..*", which matches any text that has an a, later a b, and then one more
        /// character.
        /// </summary>
        public static string WildcardToRegex(string pattern) => Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + ".*";

        /// <inheritdoc />
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Normal property-change notification comes first, then the dependent containers.
            base.OnPropertyChanged(propertyName);

            // Both the empty name from SetDataState and a Value change notify dependent
            // containers; ObjectValue alone does not.
            if (string.IsNullOrWhiteSpace(propertyName) || propertyName == nameof(Value))
            {
                // A callback must not add or remove handlers on this parameter: the lock is
                // re-entrant on the same thread, so the list would change during ForEach, which
                // List<T>.ForEach rejects with InvalidOperationException.
                lock (_valueChangedCallbacksLock)
                {
                    // Every callback receives this parameter's address.
                    _valueChangedCallbacks?.ForEach(x => { x?.ReferencedParameterValueChanged(ParameterAddress); });
                }
            }
        }

        /// <summary>
        /// Forwards a container's property names to this object's same-named members. It is called
        /// only for the active container, so a change in an inactive state never reaches the shared
        /// names.
        /// </summary>
        private void CommonOnPropertyChanged(PropertyChangedEventArgs args)
        {
            // An empty name means all properties changed and is passed on unchanged.
            if (string.IsNullOrEmpty(args.PropertyName))
            {
                OnPropertyChanged(string.Empty);
                return;
            }

            // Each recognised name is re-raised and the method returns, so at most one branch runs
            // per event.
            if (args.PropertyName.Equals(nameof(Unit)))
            {
                OnPropertyChanged(nameof(Unit));
                return;
            }

            if (args.PropertyName.Equals(nameof(Name)))
            {
                OnPropertyChanged(nameof(Name));
                return;
            }

            if (args.PropertyName.Equals(nameof(ShortName)))
            {
                OnPropertyChanged(nameof(ShortName));
                return;
            }

            if (args.PropertyName.Equals(nameof(Description)))
            {
                OnPropertyChanged(nameof(Description));
                return;
            }

            if (args.PropertyName.Equals(nameof(SelectedPhysicalUnitDefinition)))
            {
                OnPropertyChanged(nameof(SelectedPhysicalUnitDefinition));
                return;
            }

            if (args.PropertyName.Equals(nameof(UnitConverter)))
            {
                OnPropertyChanged(nameof(UnitConverter));
                return;
            }

            if (args.PropertyName.Equals(nameof(BindableValueText)))
            {
                OnPropertyChanged(nameof(BindableValueText));
                return;
            }

            if (args.PropertyName.Equals(nameof(ActiveRole)))
            {
                OnPropertyChanged(nameof(ActiveRole));
                return;
            }

            if (args.PropertyName.Equals(nameof(IsReadable)))
            {
                OnPropertyChanged(nameof(IsReadable));
                return;
            }

            if (args.PropertyName.Equals(nameof(IsWritable)))
            {
                OnPropertyChanged(nameof(IsWritable));
                return;
            }

            if (args.PropertyName.Equals(nameof(IsUserReadable)))
            {
                OnPropertyChanged(nameof(IsUserReadable));
                return;
            }

            if (args.PropertyName.Equals(nameof(IsUserWritable)))
            {
                OnPropertyChanged(nameof(IsUserWritable));
                return;
            }

            // A change of an extremum or default is re-raised under its object, typed and text
            // names, since all three come from the same container value.
            if (args.PropertyName.Equals(nameof(Minimum)))
            {
                OnPropertyChanged(nameof(ObjectMinimum));
                OnPropertyChanged(nameof(Minimum));
                OnPropertyChanged(nameof(MinimumText));
                return;
            }

            if (args.PropertyName.Equals(nameof(Maximum)))
            {
                OnPropertyChanged(nameof(ObjectMaximum));
                OnPropertyChanged(nameof(Maximum));
                OnPropertyChanged(nameof(MaximumText));
                return;
            }

            if (args.PropertyName.Equals(nameof(Default)))
            {
                OnPropertyChanged(nameof(ObjectDefault));
                OnPropertyChanged(nameof(Default));
                OnPropertyChanged(nameof(DefaultText));
                return;
            }

            if (args.PropertyName.Equals(nameof(AdditionalMinimum)))
            {
                OnPropertyChanged(nameof(ObjectAdditionalMinimum));
                OnPropertyChanged(nameof(AdditionalMinimum));
                OnPropertyChanged(nameof(AdditionalMinimumText));
                return;
            }

            if (args.PropertyName.Equals(nameof(AdditionalMaximum)))
            {
                OnPropertyChanged(nameof(ObjectAdditionalMaximum));
                OnPropertyChanged(nameof(AdditionalMaximum));
                OnPropertyChanged(nameof(AdditionalMaximumText));
                return;
            }

            if (args.PropertyName.Equals(nameof(AdditionalDefault)))
            {
                OnPropertyChanged(nameof(ObjectAdditionalDefault));
                OnPropertyChanged(nameof(AdditionalDefault));
                OnPropertyChanged(nameof(AdditionalDefaultText));
                return;
            }

            // Only the combined flag is raised here; the state-specific flags are raised by the
            // per-container handlers.
            if (args.PropertyName.Equals(nameof(IsEditedByUser)))
            {
                OnPropertyChanged(nameof(IsEditedByUser));
                return;
            }

            // The container's error flag is matched by literal name, since this class exposes
            // IsValid and Errors instead of HasErrors.
            if (args.PropertyName.Equals("HasErrors"))
            {
                OnPropertyChanged(nameof(Errors));
                OnPropertyChanged(nameof(IsValid));

                // Error changes are also broadcast through the messenger at data logging level.
                Messenger?.Send(DataModelMessageTypeDefines.ParameterErrorsChanged, this, new DataMessageArgs<IParameter>(this, LoggingLevel.Data, nameof(DataModelMessageTypeDefines.ParameterErrorsChanged)));
                return;
            }

            // Warnings get the same pair of notifications plus a messenger broadcast.
            if (args.PropertyName.Equals(nameof(HasWarnings)))
            {
                OnPropertyChanged(nameof(Warnings));
                OnPropertyChanged(nameof(HasWarnings));

                Messenger?.Send(DataModelMessageTypeDefines.ParameterWarningsChanged, this, new DataMessageArgs<IParameter>(this, LoggingLevel.Data, nameof(DataModelMessageTypeDefines.ParameterWarningsChanged)));
                return;
            }

            if (args.PropertyName.Equals(nameof(ConflictingWarningPossibilities)))
            {
                OnPropertyChanged(nameof(ConflictingWarningPossibilities));
                return;
            }

            if (args.PropertyName.Equals(nameof(WarningPossibilities)))
            {
                OnPropertyChanged(nameof(WarningPossibilities));
                return;
            }

            if (args.PropertyName.Equals(nameof(AdditionalActions)))
            {
                OnPropertyChanged(nameof(AdditionalActions));
                return;
            }

            // Both the list and its has-values flag change together.
            if (args.PropertyName.Equals(nameof(CommonBindableValues)))
            {
                OnPropertyChanged(nameof(CommonBindableValues));
                OnPropertyChanged(nameof(HasCommonBindableValues));
                return;
            }

            if (args.PropertyName.Equals(nameof(CommonValues)))
            {
                OnPropertyChanged(nameof(CommonValues));
                return;
            }

            if (args.PropertyName.Equals(nameof(LegalPossibilities)))
            {
                OnPropertyChanged(nameof(LegalPossibilities));
                return;
            }

            if (args.PropertyName.Equals(nameof(OverlayIconColor)))
            {
                OnPropertyChanged(nameof(OverlayIconColor));
                return;
            }

            if (args.PropertyName.Equals(nameof(OverlayIconKey)))
            {
                OnPropertyChanged(nameof(OverlayIconKey));
                return;
            }
            
            if (args.PropertyName.Equals(nameof(OverlayIconInfoText)))
            {
                OnPropertyChanged(nameof(OverlayIconInfoText));
                return;
            }
            
            // The container's name differs from this class's: it maps to ActiveValueParameters,
            // which resolves again through the resolver on the next read.
            if (args.PropertyName.Equals("ActiveParameterValueContainers"))
            {
                OnPropertyChanged(nameof(ActiveValueParameters));
                return;
            }

            if (args.PropertyName.Equals(nameof(ComponentAddress)))
            {
                OnPropertyChanged(nameof(ComponentAddress));
                return;
            }

            // Also broadcast, so listeners outside the binding system learn of the change.
            if (args.PropertyName.Equals(nameof(ActiveValueIsDifferent)))
            {
                OnPropertyChanged(nameof(ActiveValueIsDifferent));
                Messenger?.Send(DataModelMessageTypeDefines.ParameterActiveValueIsDifferentChanged, this, new DataMessageArgs<IParameter>(this, LoggingLevel.Data, nameof(DataModelMessageTypeDefines.ParameterActiveValueIsDifferentChanged)));
                return;
            }

            if (args.PropertyName.Equals(nameof(ObjectActiveParameterValue)))
            {
                OnPropertyChanged(nameof(ObjectActiveParameterValue));
                return;
            }

            // Last branch, so it needs no return.
            if (args.PropertyName.Equals(nameof(ActiveParameterValueText)))
            {
                OnPropertyChanged(nameof(ActiveParameterValueText));
            }
        }

        /// <summary>
        /// The shared forwarding applies only while Project is active, but ProjectValue,
        /// ProjectIsEditedByUser, ProjectBindableValueText and ProjectValueChanged are raised in
        /// every state.
        /// </summary>
        private void OnProjectItemOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Shared names are forwarded first, then the state-specific ones.
            if (DataState == DataState.Project)
            {
                CommonOnPropertyChanged(args);
            }

            // Matches the container's Value name. The IsEditedByUser test is an else branch, so
            // one event triggers at most one of them, while BindableValueText is checked
            // separately below.
            if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.Value)))
            {
                OnPropertyChanged(nameof(ProjectValue));
                if (DataState == DataState.Project)
                {
                    OnPropertyChanged(nameof(Value));
                    OnPropertyChanged(nameof(ObjectValue));
                    OnPropertyChanged(nameof(ValueInHexText));
                }
                // The event comes after the property notifications, so handlers already see the
                // new values.
                ProjectValueChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.IsEditedByUser)))
            {
                OnPropertyChanged((nameof(ProjectIsEditedByUser)));
            }

            // Also raised when the active-state forwarding has raised BindableValueText.
            if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.BindableValueText)))
            {
                OnPropertyChanged(nameof(ProjectBindableValueText));
            }
        }

        /// <summary>
        /// Online counterpart of the project handler; a value change also sends a messenger
        /// message.
        /// </summary>
        private void OnOnlineItemOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (DataState == DataState.Online)
            {
                CommonOnPropertyChanged(args);
            }

            // Online value changes are announced under OnlineValue in every state.
            if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.Value)))
            {
                OnPropertyChanged(nameof(OnlineValue));
                if (DataState == DataState.Online)
                {
                    OnPropertyChanged(nameof(Value));
                    OnPropertyChanged(nameof(ObjectValue));
                    OnPropertyChanged(nameof(ValueInHexText));
                }
                // Raised in every state, not only while Online is active.
                OnlineValueChanged?.Invoke(this, EventArgs.Empty);

                // Verbose messenger message with the new value and writability. Value here is the
                // active state's value, so it shows the online value only when DataState is
                // Online.
                Messenger?.Send(DataModelMessageTypeDefines.OnlineParameterValueChanged, this, new DataMessageArgs<IParameter>(this, LoggingLevel.Verbose, $"{GetType().Name}: {ParameterAddress} {Name} Changed. New value: {Value} (IsWritable=" + IsWritable + ", IsUSerWritable=" + IsUserWritable + ")"));
            }
            else if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.IsEditedByUser)))
            {
                OnPropertyChanged((nameof(OnlineIsEditedByUser)));
            }

            if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.BindableValueText)))
            {
                OnPropertyChanged(nameof(OnlineBindableValueText));
            }
        }

        /// <summary>
        /// Saved counterpart; a value change also refreshes LastSavedValueText.
        /// </summary>
        private void OnSavedItemOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (DataState == DataState.Saved)
            {
                CommonOnPropertyChanged(args);
            }

            // Uses this class's own nameof(Value), which is the same string "Value" the other
            // handlers compare against.
            if (args.PropertyName.Equals(nameof(Value)))
            {
                OnPropertyChanged(nameof(SavedValue));
                // LastSavedValueText formats SavedValue, so it is refreshed together with it.
                OnPropertyChanged(nameof(LastSavedValueText));
                if (DataState == DataState.Saved)
                {
                    OnPropertyChanged(nameof(Value));
                    OnPropertyChanged(nameof(ObjectValue));
                    OnPropertyChanged(nameof(ValueInHexText));
                }
                SavedValueChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.IsEditedByUser)))
            {
                OnPropertyChanged((nameof(SavedIsEditedByUser)));
            }

            if (args.PropertyName.Equals(nameof(ParameterValueContainer<TType>.BindableValueText)))
            {
                OnPropertyChanged(nameof(SavedBindableValueText));
            }

        }

        /// <summary>
        /// Applies a container's display text to its value and reports a failed apply.
        /// </summary>
        private void ApplyBindableValueTextInternal(IMessenger messenger, IParameterValueContainer<TType> container, DataState dataState, bool doNotChangeIsEditedByUser)
        {
            // The text is captured before applying, so the message can show what was entered even
            // after the container has reset it.
            var bindableValueText = container?.BindableValueText;
            // A missing container counts as a failure. Failures are reported only for the online
            // state and only when a messenger is set.
            if (!(container?.ApplyBindableValueTextToValue(dataState, doNotChangeIsEditedByUser) ?? false))
            {
                // Project and saved failures are not reported here.
                if (dataState == DataState.Online && messenger != null)
                {
                    // The message names the container's address, the rejected text and the text
                    // the container holds now.
                    messenger.Send(DataModelMessageTypeDefines.ParameterBindableValueTextCouldNotBeAppliedAndGotReset, this, new ParameterIdentifierAndInfoTextMessageArgs(container?.ParameterAddress, bindableValueText, LoggingLevel.Info, $"{typeof(Parameter<TType>).Name}: BindableValueText ({container?.ParameterAddress}): \"{bindableValueText}\" could not be applied and got reset to {container?.BindableValueText}"));
                }
            }            
        }


        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            // Base disposal first, then each present container; the casts require every container
            // to implement IDisposable.
            base.DisposeManaged();

            ((IDisposable) ProjectItem)?.Dispose();
            ((IDisposable) OnlineItem)?.Dispose();
            ((IDisposable) SavedItem)?.Dispose();
        }
    }
}
