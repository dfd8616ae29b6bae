using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// This class encapsulates all operations to interact between UI an a Parameter with a ParameterAddress instead of each tool parameter.
    /// It provides an easy way to validate this Parameter independently from the UI registering EventHandler at the tool parameter.
    /// It adds the important address parameter:
    ///    1. axisId
    ///    2. Id
    ///    3. indexer
    ///    4. listIndexer
    /// It is provided with a name key and a description key for the UI and can read the translation via ITranslationContainer.
    /// Additionally, it provides the parameter info from the data definitions describing the parameter at this address.
    /// </summary>
    public class AddressToolParametersWrapper : ToolParameterWrapperBase
    {
        #region subelements
        private ToolParameterWrapper _axisId;
        private ToolParameterWrapper _id;
        private ToolParameterWrapper _indexer;
        private ToolParameterWrapper _listIndexer;

        private ToolParameterWrapper _enabled;
        #endregion subelements

        private bool _addressValid;

        /// <summary>
        /// Constructs a AddressToolParametersWrapper with given enabled, axisId, id, indexer and listIndexer tool parameter and a given translation container to
        /// display warnings in an GUI Element.
        /// </summary>
        /// <param name="nameKey">name key of this wrapper, used to retrieve a name to display in the GUI from a translation container</param>
        /// <param name="enabled">tool parameter defining whether the tool is enabled</param>
        /// <param name="axisId">tool parameter defining the axis id, e.g. 1</param>
        /// <param name="id">tool parameter defining the 32-bit id, e.g. 9048</param>
        /// <param name="indexer">tool parameter defining the 16-bit indexer, e.g. 10112</param>
        /// <param name="listIndexer">tool parameter defining the 16-bit list indexer, e.g. 0</param>
        /// <param name="descriptionKey">description key of this wrapper, used to retrieve a description to display in the GUI from a translation container</param>
        /// <param name="translationContainer">the translation container</param>
        public AddressToolParametersWrapper(  string nameKey, ToolParameterWrapper enabled, ToolParameterWrapper axisId, ToolParameterWrapper id, ToolParameterWrapper indexer, ToolParameterWrapper listIndexer, string descriptionKey, ITranslationContainer translationContainer) :
            base(null, translationContainer)
        {
            NameKey = nameKey;
            Enabled = enabled;
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
            ListIndexer = listIndexer;
            Description = descriptionKey;
            // Runs one validation pass at construction, so AddressValid, WarningText and
            // ParameterInfo hold a value before any sub-parameter changes. The sender is null and
            // the property name is empty.
            OnValueChanged(null, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
        }

        /// <summary>
        /// Contains the translation key to receive a translation of this wrapper from a translation container.
        /// </summary>
        public string NameKey { get; }

        public ToolParameterWrapper Enabled
        {
            get => _enabled;
            set
            {
                // Every setter unsubscribes the old wrapper before storing the new one. Without
                // that, a replaced wrapper would keep calling back into this instance and keep it
                // alive.
                if (_enabled != null)
                {
                    Deregister(_enabled);
                }

                _enabled = value;

                if (_enabled != null)
                {
                    Register(_enabled);
                }
                OnPropertyChanged(nameof(Enabled));
            }
        }

        /// <summary>
        /// Contains the axis id
        /// </summary>
        public ToolParameterWrapper AxisId
        {
            get => _axisId;
            private set
            {
                if (_axisId != null)
                {
                    Deregister(_axisId);
                }

                _axisId = value;

                if (_axisId != null)
                {
                    Register(_axisId);
                }
                OnPropertyChanged(nameof(AxisId));
            }
        }

        /// <summary>
        /// Contains the 32-bit address id
        /// </summary>
        public ToolParameterWrapper Id
        {
            get => _id;
            private set
            {
                if (_id != null)
                {
                    Deregister(_id);
                }

                _id = value;

                if (_id != null)
                {
                    Register(_id);
                }
                OnPropertyChanged(nameof(Id));
            }
        }

        /// <summary>
        /// Contains the 16-bit address indexer
        /// </summary>
        public ToolParameterWrapper Indexer
        {
            get => _indexer;
            private set
            {
                if (_indexer != null)
                {
                    Deregister(_indexer);
                }

                _indexer = value;

                if (_indexer != null)
                {
                    Register(_indexer);
                }
                OnPropertyChanged(nameof(Indexer));
            }
        }

        /// <summary>
        /// Contains the 16-bit address list indexer
        /// </summary>
        public ToolParameterWrapper ListIndexer
        {
            get => _listIndexer;
            private set
            {
                if (_listIndexer != null)
                {
                    Deregister(_listIndexer);
                }

                _listIndexer = value;

                if (_listIndexer != null)
                {
                    Register(_listIndexer);
                }
                OnPropertyChanged(nameof(ListIndexer));
            }
        }

        /// <summary>
        /// Flag whether the given axis id, id, indexer and list indexer are valid, i.e. this address describes a parameter of the data definitions.
        /// </summary>
        public bool AddressValid
        {
            get => _addressValid;
            set
            {
                _addressValid = value;
                OnPropertyChanged(nameof(AddressValid));

                // WarningText has a private setter and no change notification of its own, so it is
                // raised here together with AddressValid.
                if (AddressValid)
                {
                    WarningText = null;
                    OnPropertyChanged(nameof(WarningText));
                }
                else
                {
                    WarningText = Translation.AddressToolParametersWrapperWarningText;
                    OnPropertyChanged(nameof(WarningText));
                }

                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        /// <summary>
        /// A warning, if not <see cref="AddressValid"/>.
        /// </summary>
        public string WarningText
        {
            get;
            private set;
        }

        /// <summary>
        /// Contains a description key of this wrapper, used to retrieve a description to display in the GUI from a translation container
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Going online or offline does not trigger validation. Revalidation happens only through
        /// value changes of the subscribed parameters.
        /// </summary>
        protected override void OnlineStateChanged(bool isOnline)
        {

        }

        /// <summary>
        /// True, if warnings exist, i.e. invalid address or invalid logic connection between address and ToolParameter otherwise false.
        /// </summary>
        override public bool HasWarnings
        {
            get
            {
                // The Enabled flag is used only when it currently holds a bool. Otherwise an
                // invalid address is always a warning, whether or not the feature is switched on.
                if (Enabled?.ToolParameter?.ObjectValue is bool)
                {
                    // An invalid address counts as a warning only while Enabled is true. A
                    // disabled feature with a bad address shows no warning, although WarningText
                    // may still be set.
                    return !AddressValid && ((Enabled.ToolParameter as ICalculatable)?.ObjectValue as bool? == true);
                }
                else
                {
                    return !AddressValid;
                }
            }
        }

        /// <summary>
        /// True, if all sub elements are valid (i.e. AxisId, Id, Indexer and ListIndexer) and values have been received otherwise false.
        /// </summary>
        public override bool IsValid => (AxisId.ToolParameter == null) || (Id.ToolParameter == null) || (Indexer.ToolParameter == null) || (ListIndexer.ToolParameter == null) ||
                                        (AxisId.ToolParameter.IsValid && Id.ToolParameter.IsValid && Indexer.ToolParameter.IsValid && ListIndexer.ToolParameter.IsValid);

        /// <summary>
        /// Register on value changed event of the given wrapper
        /// </summary>
        /// <param name="wrapper">wrapper</param>
        private void Register(ToolParameterWrapper wrapper)
        {
            // A wrapper without a tool parameter is not subscribed at all, so it triggers neither
            // validation nor notification updates. Deregister uses the same check so it removes
            // exactly what was added.
            if (wrapper.ToolParameter != null)
            {
                wrapper.ToolParameter.PropertyChanged += OnValueChanged;
                wrapper.PropertyChanged += WrapperOnPropertyChanged;
            }
        }

        private void WrapperOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty property name means every property changed, so that case also recomputes
            // the combined notification.
            if (propertyChangedEventArgs.PropertyName == string.Empty || propertyChangedEventArgs.PropertyName == nameof(ShowNotification))
            {
                // The address shows a notification when any of its four parts does. Enabled is not
                // included here, though its wrapper is subscribed to this handler.
                ShowNotification = AxisId.ShowNotification || Id.ShowNotification || Indexer.ShowNotification || ListIndexer.ShowNotification;
            }
        }

        /// <summary>
        /// Deregister on value changed event of the given wrapper
        /// </summary>
        /// <param name="wrapper">wrapper</param>
        private void Deregister(ToolParameterWrapper wrapper)
        {
            if (wrapper.ToolParameter!= null)
            {
                wrapper.ToolParameter.PropertyChanged -= OnValueChanged;
                wrapper.PropertyChanged -= WrapperOnPropertyChanged;
            }
        }

        /// <summary>
        /// Determines whether this instance of the Wrapper has valid addresses and updates HasWarnings and IsValid accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (Messenger != null)
            {
                IEnumerable<IParameterInfo> parameters = null;
                Messenger.SendRequest(MessageTypeDefines.DataDefinitionsRequest, new RequestMessageArgs<IEnumerable<IParameterInfo>>(vars => parameters = vars, LoggingLevel.Off, GetType().Name + ": data definitions request"));

                if (parameters != null)
                {
                    // Validation runs only when all four address parts have exactly these value
                    // types (ushort, uint, ushort, ushort). If one type differs, AddressValid and
                    // ParameterInfo keep their previous values, although the change notifications
                    // below are still raised.
                    if (AxisId?.ToolParameter?.ValueType == typeof(ushort))
                    {
                        if (Id?.ToolParameter?.ValueType == typeof(uint))
                        {
                            if (Indexer?.ToolParameter?.ValueType == typeof(ushort))
                            {
                                if (ListIndexer?.ToolParameter?.ValueType == typeof(ushort))
                                {
                                    // The address matches only if a definition has the same axis,
                                    // id, indexer and list indexer. For example, axis 1, id 9048,
                                    // indexer 10112 and list indexer 0 must all match one entry.
                                    // The other identifier fields are passed as null.
                                    ParameterInfo = parameters.FirstOrDefault(x => x.ParameterIdentifier.Equals(new ParameterIdentifier(null,
                                       (ushort)(AxisId.ToolParameter as ICalculatable).ObjectValue,
                                          (uint)(Id.ToolParameter as ICalculatable).ObjectValue,
                                          (ushort)(Indexer.ToolParameter as ICalculatable).ObjectValue,
                                          (ushort)(ListIndexer.ToolParameter as ICalculatable).ObjectValue,
                                           null,
                                           null,
                                           null)));

                                    // Setting AddressValid also updates WarningText and raises
                                    // HasWarnings, so this assignment is what shows or clears the
                                    // warning in the UI.
                                    AddressValid = (ParameterInfo != null);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // If the messenger gives no definitions, the address is treated as invalid
                    // rather than left unchecked.
                    AddressValid = false;
                }
            }
            else
            {
                AddressValid = false;
            }

            // IsValid, HasWarnings and DataTypeLength are computed values, so the UI has to be
            // told to read them again after every pass. Reading DataTypeLength sends another
            // definitions request.
            OnPropertyChanged(nameof(IsValid));
            OnPropertyChanged(nameof(HasWarnings));
            OnPropertyChanged(nameof(DataTypeLength));
        }

        private IParameterInfo _parameterInfo;
        /// <summary>
        /// Gets the current parameter info from database
        /// </summary>
        public IParameterInfo ParameterInfo 
        {
            get { return _parameterInfo;}
            set 
            { 
                _parameterInfo = value;
                OnPropertyChanged(nameof(ParameterInfo));
            }
        }

        /// <summary>
        /// Returns the actual length in byte of the parameter at this address or 0 if no valid address has been provided.
        /// </summary>
        public uint DataTypeLength
        {
            get
            {
                if (Messenger != null)
                {
                    IEnumerable<IParameterInfo> parameters = null;
                    Messenger.SendRequest(MessageTypeDefines.DataDefinitionsRequest, new RequestMessageArgs<IEnumerable<IParameterInfo>>(vars => parameters = vars, LoggingLevel.Off, GetType().Name + ": data definitions request"));

                    // The same type checks as in OnValueChanged guard the casts below, so a part
                    // holding another value type gives 0 instead of an invalid cast.
                    if (parameters != null && AxisId?.ToolParameter?.ValueType == typeof(ushort) && Id?.ToolParameter?.ValueType == typeof(uint) && Indexer?.ToolParameter?.ValueType == typeof(ushort) && ListIndexer?.ToolParameter?.ValueType == typeof(ushort))
                    {
                        var parameterInfo = parameters.FirstOrDefault(x => x.ParameterIdentifier.Equals(new ParameterIdentifier(null,
                                            (ushort)(AxisId.ToolParameter as ICalculatable).ObjectValue,
                                            (uint)(Id.ToolParameter as ICalculatable).ObjectValue,
                                            (ushort)(Indexer.ToolParameter as ICalculatable).ObjectValue,
                                            (ushort)(ListIndexer.ToolParameter as ICalculatable).ObjectValue,
                                            null,
                                            null,
                                            null)));

                        // This getter also sets AddressValid. Binding to DataTypeLength therefore
                        // raises property change events and can replace the warning text as a side
                        // effect of a read.
                        AddressValid = (parameterInfo != null);
                        // String parameters always report 0, even when the address is valid, so
                        // callers cannot tell a string address from an invalid one by length
                        // alone.
                        if (parameterInfo != null && parameterInfo.ValueType != typeof(string)) //=> StringLength determination is unclear, parameter does not have to be byte array
                        {
                            return CommunicationHelper.GetValueLengthByDatatype(parameterInfo.ValueType, parameterInfo.ParameterIdentifier.EnumDefinition, parameterInfo.ParameterIdentifier.UnionDefinition);
                        }
                    }
                }

                // Returned when there is no messenger, no definitions, a type mismatch, an unknown
                // address or a string parameter.
                return 0U;
            }
        }
    }
}
