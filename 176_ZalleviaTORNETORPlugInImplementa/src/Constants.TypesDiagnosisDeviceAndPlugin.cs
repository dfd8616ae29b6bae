/*
 * Typed wrappers here map a tree of named editor variables for device diagnosis, device state and
 * plug-in configuration, so that code can reach each variable through fields instead of string
 * names. Each constructor builds its whole subtree at once: every child gets the creating object
 * as parent and a fixed member name. The wrappers hold no values of their own. Every read, write,
 * copy or array operation looks up the variable by the wrapper's Fullname in a VariableCollection;
 * the IEditorServiceProvider overloads use that provider's GlobalVariables. Arrays add elements
 * through AddNew, address them by index, or enumerate them through a nested LocalEnumerable.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class Constants
    {
        public partial class Types
        {
            public partial class SyncListType : ArrayType
            {
                /// <summary>
                /// Passes the same collection as both target and source, so the copy happens inside
                /// one collection.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, SyncListType source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Resolves the target by this wrapper's Fullname and the source by the other
                /// wrapper's Fullname, possibly in different collections, and leaves the copy
                /// itself to the target variable's GetValueFrom.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, SyncListType source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Only forwards to ArrayType; this part of the class creates no child wrappers.
                /// </summary>
                public SyncListType(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Adapts the base ArrayType enumerator so that Current yields SyncListItem
                /// wrappers instead of raw Variable objects.
                /// </summary>
                public class LocalEnumerable : ArrayType.Enumerable
                {
                    public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                    public override object Current
                    {
                        get
                        {
                            // The base enumerator must yield Variable instances; anything else
                            // makes this cast throw InvalidCastException.
                            Variable variable = (Variable)enumerator.Current;
                            // A new wrapper is built on every read of Current, with the array as
                            // parent and the variable's own Name, so two reads give distinct
                            // objects that address the same variable.
                            return new SyncListItem(array, variable.Name);
                        }
                    }
                }
            }
            /// <summary>
            /// Wraps one diagnosis entry as a complex type with ten member wrappers, all created
            /// once in the constructor.
            /// </summary>
            public class DiagnosisItem : ComplexType
            {
                /// <summary>
                /// The fields are wrappers, not values: reading one still needs a
                /// VariableCollection and the member's Fullname.
                /// </summary>
                public SimpleTypeInt Id;
                public SimpleTypeInt Diagnosis;
                public SimpleTypeString DiagnosisText;
                public SimpleTypeInt FaultNumber;
                public SimpleTypeString FaultText;
                public SimpleTypeInt Timestamp;
                public SimpleTypeString TimestampText;
                public SimpleTypeUint AdditionalInformation;
                public SimpleTypeInt DaysSinceInitialStart;
                public SimpleTypeBool DisplayEnable;

                /// <summary>
                /// Convenience overload that reads and writes the provider's GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, DiagnosisItem source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                /// <summary>
                /// Target and source lie in the same collection here.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, DiagnosisItem source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// One call copies at the level of the whole item variable, rather than member by
                /// member over the ten fields.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, DiagnosisItem source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Each member gets this item as parent and a name equal to its field name;
                /// changing one of these strings changes which variable that field addresses.
                /// </summary>
                public DiagnosisItem(BaseType parent, string name) : base(parent, name)
                {
                    Id = new SimpleTypeInt(this, "Id");
                    Diagnosis = new SimpleTypeInt(this, "Diagnosis");
                    DiagnosisText = new SimpleTypeString(this, "DiagnosisText");
                    FaultNumber = new SimpleTypeInt(this, "FaultNumber");
                    FaultText = new SimpleTypeString(this, "FaultText");
                    Timestamp = new SimpleTypeInt(this, "Timestamp");
                    TimestampText = new SimpleTypeString(this, "TimestampText");
                    AdditionalInformation = new SimpleTypeUint(this, "AdditionalInformation");
                    DaysSinceInitialStart = new SimpleTypeInt(this, "DaysSinceInitialStart");
                    DisplayEnable = new SimpleTypeBool(this, "DisplayEnable");
                }
            }
            /// <summary>
            /// Array of DiagnosisItem elements; the wrapper itself stores no count or items, it
            /// only knows how to address them.
            /// </summary>
            public class DiagnosisList : ArrayType
            {
                /// <summary>
                /// Builds a fresh item named from the index, e.g. i = 2 gives "[2]". There is no
                /// bounds check and no collection is touched, so i = -1 simply yields a wrapper
                /// named "[-1]".
                /// </summary>
                public DiagnosisItem this[int i]
                {
                    get
                    {
                        DiagnosisItem item = new DiagnosisItem(this, "[" + i + "]");
                        ((IArrayElementMarker)item).IsArrayElement = true;
                        return item;
                    }
                }

                /// <summary>
                /// Appends to the array held in the provider's GlobalVariables.
                /// </summary>
                public DiagnosisItem AddNew(IEditorServiceProvider serviceProvider)
                {
                    return AddNew(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Adds a real element to the stored array variable and returns a wrapper bound to
                /// it.
                /// </summary>
                public DiagnosisItem AddNew(VariableCollection variableCollection)
                {
                    // The detour through object lets the compiler accept the conversion; if the
                    // variable at Fullname is not an ArrayVar, the cast throws
                    // InvalidCastException at run time.
                    Variable addedVariable = ((ArrayVar)(object)variableCollection[Fullname]).AddNew();
                    // The wrapper is named after the variable that AddNew returned, so it
                    // addresses exactly the new element and not a guessed index.
                    return new DiagnosisItem(this, addedVariable.Name);
                }

                /// <summary>
                /// Despite its name this returns an IEnumerable, so callers can use it directly in
                /// foreach over the GlobalVariables copy of the array.
                /// </summary>
                public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
                {
                    return GetEnumerator(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Ties the enumeration to the given collection; each element comes back typed as
                /// object and must be cast to DiagnosisItem.
                /// </summary>
                public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
                {
                    return new LocalEnumerable(variableCollection, this);
                }

                /// <summary>
                /// Copies the whole list within the provider's GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, DiagnosisList source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                public void GetValueFrom(VariableCollection variableCollection, DiagnosisList source)
                {
                    // Same collection serves as target and source.
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                public void GetValueFrom(VariableCollection targetVariableCollection, DiagnosisList source, VariableCollection sourceVariableCollection)
                {
                    // The copy is handed to the target array variable as one unit, without walking
                    // the elements here.
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Elements are not created here; they exist only as variables reached through the
                /// indexer, AddNew or the enumerator.
                /// </summary>
                public DiagnosisList(BaseType parent, string name) : base(parent, name) { }

                /// <summary>
                /// Separate class from the LocalEnumerable nested in SyncListType; only the element
                /// type it produces differs.
                /// </summary>
                public class LocalEnumerable : ArrayType.Enumerable
                {
                    public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                    public override object Current
                    {
                        get
                        {
                            // Relies on the base enumerator yielding Variable objects, as in
                            // SyncListType.
                            Variable variable = (Variable)enumerator.Current;
                            // Produces a DiagnosisItem whose parent is the array and whose name is
                            // the element variable's Name, so its members resolve under that
                            // element.
                            return new DiagnosisItem(array, variable.Name);
                        }
                    }
                }
            }
            /// <summary>
            /// Simple type that keeps an Enums.ModeOfOperationIndex value in the variable as an int
            /// and converts on each read and write.
            /// </summary>
            public class TypeModeOfOperationIndex : SimpleType
            {
                /// <summary>
                /// Reads from the provider's GlobalVariables.
                /// </summary>
                public Enums.ModeOfOperationIndex GetValue(IEditorServiceProvider serviceProvider)
                {
                    return GetValue(serviceProvider.GlobalVariables);
                }

                public Enums.ModeOfOperationIndex GetValue(VariableCollection variableCollection)
                {
                    // An enum cast in C# does not validate, so a stored number with no matching
                    // member is still returned, e.g. 99 comes back as (ModeOfOperationIndex)99.
                    return (Enums.ModeOfOperationIndex)(variableCollection[Fullname].Value.IntValue);
                }

                public void SetValue(IEditorServiceProvider serviceProvider, Enums.ModeOfOperationIndex value)
                {
                    SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Stores the enum's underlying number; the read path casts it back the same way.
                /// </summary>
                public void SetValue(VariableCollection variableCollection, Enums.ModeOfOperationIndex value)
                {
                    variableCollection[Fullname].Value = (int)value;
                }

                /// <summary>
                /// Writes through the suspend table instead of the collection: the entry that
                /// SuspendVariable returns for this Fullname receives the value.
                /// </summary>
                public void SetValue(SuspendedVariableTable suspendTable, Enums.ModeOfOperationIndex value)
                {
                    suspendTable.SuspendVariable(Fullname).Value = (int)value;
                }

                /// <summary>
                /// Copies within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeModeOfOperationIndex source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                public void GetValueFrom(VariableCollection variableCollection, TypeModeOfOperationIndex source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Copies one variable to another through the target's GetValueFrom; no enum
                /// conversion takes place.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypeModeOfOperationIndex source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Leaf type: it creates no children.
                /// </summary>
                public TypeModeOfOperationIndex(BaseType parent, string name) : base(parent, name) { }
            }
            /// <summary>
            /// Same int-backed enum pattern as TypeModeOfOperationIndex, for Enums.DeviceType.
            /// </summary>
            public class TypeDeviceType : SimpleType
            {
                public Enums.DeviceType GetValue(IEditorServiceProvider serviceProvider)
                {
                    return GetValue(serviceProvider.GlobalVariables);
                }

                /// <summary>
                /// Reads the stored int and casts it without range checking, so unknown numbers
                /// pass through as unnamed enum values.
                /// </summary>
                public Enums.DeviceType GetValue(VariableCollection variableCollection)
                {
                    return (Enums.DeviceType)(variableCollection[Fullname].Value.IntValue);
                }

                public void SetValue(IEditorServiceProvider serviceProvider, Enums.DeviceType value)
                {
                    SetValue(serviceProvider.GlobalVariables, value);
                }

                /// <summary>
                /// Stores the enum as its int value in the collection.
                /// </summary>
                public void SetValue(VariableCollection variableCollection, Enums.DeviceType value)
                {
                    variableCollection[Fullname].Value = (int)value;
                }

                /// <summary>
                /// Writes through the suspended entry for this Fullname instead of the live
                /// collection.
                /// </summary>
                public void SetValue(SuspendedVariableTable suspendTable, Enums.DeviceType value)
                {
                    suspendTable.SuspendVariable(Fullname).Value = (int)value;
                }

                public void GetValueFrom(IEditorServiceProvider serviceProvider, TypeDeviceType source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                public void GetValueFrom(VariableCollection variableCollection, TypeDeviceType source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// Copies the stored int from the source variable through the target's
                /// GetValueFrom.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, TypeDeviceType source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                public TypeDeviceType(BaseType parent, string name) : base(parent, name) { }
            }
            /// <summary>
            /// Root wrapper for one device, split into a Status branch and a Data branch.
            /// </summary>
            public class DeviceType : ComplexType
            {
                public InnerTypeStatus Status;
                public InnerTypeData Data;

                /// <summary>
                /// Copies the whole device subtree within GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, DeviceType source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                public void GetValueFrom(VariableCollection variableCollection, DeviceType source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// A single call covers both branches, since the copy is done at the device
                /// variable's level.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, DeviceType source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Creating a DeviceType builds its entire subtree: Status with its
                /// ConnectionState, and Data with Fhpp and DS402 below it.
                /// </summary>
                public DeviceType(BaseType parent, string name) : base(parent, name)
                {
                    Status = new InnerTypeStatus(this, "Status");
                    Data = new InnerTypeData(this, "Data");
                }

                /// <summary>
                /// Status flags, texts and the mode index of a device, all placed under the member
                /// name "Status".
                /// </summary>
                public class InnerTypeStatus : ComplexType
                {
                    public SimpleTypeBool TORNETORControl;
                    public SimpleTypeBool Online;
                    public SimpleTypeBool Offline;
                    public SimpleTypeBool EnableOperation;
                    public SimpleTypeBool TORNETORControlAndEnableOperation;
                    public SimpleTypeBool Ready;
                    public SimpleTypeBool Error;
                    public SimpleTypeString ErrorDescription;
                    public SimpleTypeBool Warning;
                    public SimpleTypeString WarningDescription;
                    /// <summary>
                    /// Typed enum wrapper, so callers get an Enums.ModeOfOperationIndex instead of
                    /// a raw int.
                    /// </summary>
                    public TypeModeOfOperationIndex ModeOfOperationIndex;
                    public SimpleTypeBool Acknowledge;
                    public SimpleTypeBool MotionComplete;
                    public SimpleTypeBool Start;
                    public SimpleTypeBool Stop;
                    /// <summary>
                    /// Nested complex member that holds a visibility flag and a text.
                    /// </summary>
                    public InnerTypeConnectionState ConnectionState;

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeStatus source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeStatus source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies the whole status block, including ConnectionState, in one call.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeStatus source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }

                    /// <summary>
                    /// Each member wrapper is named after its field and parented to this status
                    /// object.
                    /// </summary>
                    public InnerTypeStatus(BaseType parent, string name) : base(parent, name)
                    {
                        TORNETORControl = new SimpleTypeBool(this, "TORNETORControl");
                        Online = new SimpleTypeBool(this, "Online");
                        Offline = new SimpleTypeBool(this, "Offline");
                        EnableOperation = new SimpleTypeBool(this, "EnableOperation");
                        TORNETORControlAndEnableOperation = new SimpleTypeBool(this, "TORNETORControlAndEnableOperation");
                        Ready = new SimpleTypeBool(this, "Ready");
                        Error = new SimpleTypeBool(this, "Error");
                        ErrorDescription = new SimpleTypeString(this, "ErrorDescription");
                        Warning = new SimpleTypeBool(this, "Warning");
                        WarningDescription = new SimpleTypeString(this, "WarningDescription");
                        // Uses the enum wrapper type, so GetValue and SetValue on this member
                        // convert to and from the int stored in the variable.
                        ModeOfOperationIndex = new TypeModeOfOperationIndex(this, "ModeOfOperationIndex");
                        Acknowledge = new SimpleTypeBool(this, "Acknowledge");
                        MotionComplete = new SimpleTypeBool(this, "MotionComplete");
                        Start = new SimpleTypeBool(this, "Start");
                        Stop = new SimpleTypeBool(this, "Stop");
                        // Building ConnectionState creates its own Visible and Text members in
                        // turn.
                        ConnectionState = new InnerTypeConnectionState(this, "ConnectionState");
                    }

                    /// <summary>
                    /// Two-member complex type placed under the status object as "ConnectionState".
                    /// </summary>
                    public class InnerTypeConnectionState : ComplexType
                    {
                        public SimpleTypeBool Visible;
                        public SimpleTypeString Text;

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeConnectionState source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeConnectionState source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies both Visible and Text through the one variable-level call.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeConnectionState source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }

                        /// <summary>
                        /// Children are named "Visible" and "Text" under this object.
                        /// </summary>
                        public InnerTypeConnectionState(BaseType parent, string name) : base(parent, name)
                        {
                            Visible = new SimpleTypeBool(this, "Visible");
                            Text = new SimpleTypeString(this, "Text");
                        }
                    }
                }

                /// <summary>
                /// Numeric codes, I/O words, protocol-specific blocks and strings of a device,
                /// placed under the member name "Data".
                /// </summary>
                public class InnerTypeData : ComplexType
                {
                    public SimpleTypeInt ModeOfOperation;
                    public SimpleTypeInt ErrorCode;
                    public SimpleTypeInt WarningCode;
                    public SimpleTypeInt StatusCode;
                    public SimpleTypeInt IOControl;
                    public SimpleTypeInt DigitalInputs;
                    public SimpleTypeInt DigitalOutputs;
                    /// <summary>
                    /// Complex member with CPOS and SPOS integer children.
                    /// </summary>
                    public InnerTypeFhpp Fhpp;
                    /// <summary>
                    /// Complex member with Inputs and Outputs integer children.
                    /// </summary>
                    public InnerTypeDS402 DS402;
                    public SimpleTypeString TORNETORPassword;
                    public SimpleTypeString DeviceName;

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeData source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeData source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies the whole data block, including the Fhpp and DS402 sub-blocks.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeData source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }

                    /// <summary>
                    /// Creates the seven integer members first, then the two sub-blocks, then the
                    /// two strings; each child is named after its field.
                    /// </summary>
                    public InnerTypeData(BaseType parent, string name) : base(parent, name)
                    {
                        ModeOfOperation = new SimpleTypeInt(this, "ModeOfOperation");
                        ErrorCode = new SimpleTypeInt(this, "ErrorCode");
                        WarningCode = new SimpleTypeInt(this, "WarningCode");
                        StatusCode = new SimpleTypeInt(this, "StatusCode");
                        IOControl = new SimpleTypeInt(this, "IOControl");
                        DigitalInputs = new SimpleTypeInt(this, "DigitalInputs");
                        DigitalOutputs = new SimpleTypeInt(this, "DigitalOutputs");
                        Fhpp = new InnerTypeFhpp(this, "Fhpp");
                        DS402 = new InnerTypeDS402(this, "DS402");
                        TORNETORPassword = new SimpleTypeString(this, "TORNETORPassword");
                        DeviceName = new SimpleTypeString(this, "DeviceName");
                    }

                    /// <summary>
                    /// Two-integer block created under Data as "Fhpp".
                    /// </summary>
                    public class InnerTypeFhpp : ComplexType
                    {
                        public SimpleTypeInt CPOS;
                        public SimpleTypeInt SPOS;

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeFhpp source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeFhpp source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies CPOS and SPOS together through the block's variable.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeFhpp source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }

                        /// <summary>
                        /// Children are named "CPOS" and "SPOS" under this block.
                        /// </summary>
                        public InnerTypeFhpp(BaseType parent, string name) : base(parent, name)
                        {
                            CPOS = new SimpleTypeInt(this, "CPOS");
                            SPOS = new SimpleTypeInt(this, "SPOS");
                        }
                    }

                    /// <summary>
                    /// Two-integer block created under Data as "DS402".
                    /// </summary>
                    public class InnerTypeDS402 : ComplexType
                    {
                        public SimpleTypeInt Inputs;
                        public SimpleTypeInt Outputs;

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeDS402 source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeDS402 source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies Inputs and Outputs together through the block's variable.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeDS402 source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }

                        /// <summary>
                        /// Children are named "Inputs" and "Outputs" under this block.
                        /// </summary>
                        public InnerTypeDS402(BaseType parent, string name) : base(parent, name)
                        {
                            Inputs = new SimpleTypeInt(this, "Inputs");
                            Outputs = new SimpleTypeInt(this, "Outputs");
                        }
                    }
                }
            }
            public partial class PluginType : ComplexType
            {
                /// <summary>
                /// The three top-level branches of the plug-in tree, each built in the constructor
                /// below.
                /// </summary>
                public InnerTypeConfiguration Configuration;
                public InnerTypeStatus Status;
                public InnerTypeData Data;

                /// <summary>
                /// Copies the whole plug-in subtree within the provider's GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, PluginType source)
                {
                    GetValueFrom(serviceProvider.GlobalVariables, source);
                }

                public void GetValueFrom(VariableCollection variableCollection, PluginType source)
                {
                    GetValueFrom(variableCollection, source, variableCollection);
                }

                /// <summary>
                /// One call copies Configuration, Status and Data together, because the copy runs
                /// on the plug-in variable itself.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, PluginType source, VariableCollection sourceVariableCollection)
                {
                    targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                }

                /// <summary>
                /// Builds the three branches in turn, each with this plug-in object as parent;
                /// their own constructors build everything below them.
                /// </summary>
                public PluginType(BaseType parent, string name) : base(parent, name)
                {
                    Configuration = new InnerTypeConfiguration(this, "Configuration");
                    Status = new InnerTypeStatus(this, "Status");
                    Data = new InnerTypeData(this, "Data");
                }

                public partial class InnerTypeConfiguration : ComplexType
                {
                    /// <summary>
                    /// Field named DeviceType whose type is TypeDeviceType, so reads and writes
                    /// through it use Enums.DeviceType values.
                    /// </summary>
                    public TypeDeviceType DeviceType;
                    public SimpleTypeBool IsMultipol;
                    public SimpleTypeBool IsCan;
                    public SimpleTypeBool IsProfibus;
                    public SimpleTypeBool IsDeviceNet;
                    public SimpleTypeBool IsFieldbus;
                    public SimpleTypeBool UsesEthernet;
                    public SimpleTypeBool UsesRS232;
                    public SimpleTypeBool UsesStandardPassword;
                    public SimpleTypeString ActiveComport;
                    public SimpleTypeBool EnableOperationDesired;
                    /// <summary>
                    /// Array member; its elements exist only as variables and are reached through
                    /// its indexer, AddNew or enumerator.
                    /// </summary>
                    public InnerTypeDynamicDataConfiguration DynamicDataConfiguration;
                    /// <summary>
                    /// Complex member whose members are not built here; only this field and its
                    /// assignment refer to it.
                    /// </summary>
                    public InnerTypeAdditionalStatesConfiguration AdditionalStatesConfiguration;
                    public SimpleTypeBool WarningSupported;
                    public SimpleTypeBool EthernetPortChangeSupported;
                    public SimpleTypeBool EthernetScanSupported;

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeConfiguration source)
                    {
                        GetValueFrom(serviceProvider.GlobalVariables, source);
                    }

                    public void GetValueFrom(VariableCollection variableCollection, InnerTypeConfiguration source)
                    {
                        GetValueFrom(variableCollection, source, variableCollection);
                    }

                    /// <summary>
                    /// Copies the entire configuration block, including both nested configuration
                    /// members.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeConfiguration source, VariableCollection sourceVariableCollection)
                    {
                        targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                    }

                    /// <summary>
                    /// Every member is parented to this configuration object and named after its
                    /// field.
                    /// </summary>
                    public InnerTypeConfiguration(BaseType parent, string name) : base(parent, name)
                    {
                        // The qualifier makes the assignment target the field, not the
                        // Types.DeviceType class of the same name.
                        this.DeviceType = new TypeDeviceType(this, "DeviceType");
                        IsMultipol = new SimpleTypeBool(this, "IsMultipol");
                        IsCan = new SimpleTypeBool(this, "IsCan");
                        IsProfibus = new SimpleTypeBool(this, "IsProfibus");
                        IsDeviceNet = new SimpleTypeBool(this, "IsDeviceNet");
                        IsFieldbus = new SimpleTypeBool(this, "IsFieldbus");
                        UsesEthernet = new SimpleTypeBool(this, "UsesEthernet");
                        UsesRS232 = new SimpleTypeBool(this, "UsesRS232");
                        UsesStandardPassword = new SimpleTypeBool(this, "UsesStandardPassword");
                        ActiveComport = new SimpleTypeString(this, "ActiveComport");
                        EnableOperationDesired = new SimpleTypeBool(this, "EnableOperationDesired");
                        // Only the array wrapper is created here; no elements are added to the
                        // stored variable.
                        DynamicDataConfiguration = new InnerTypeDynamicDataConfiguration(this, "DynamicDataConfiguration");
                        AdditionalStatesConfiguration = new InnerTypeAdditionalStatesConfiguration(this, "AdditionalStatesConfiguration");
                        WarningSupported = new SimpleTypeBool(this, "WarningSupported");
                        EthernetPortChangeSupported = new SimpleTypeBool(this, "EthernetPortChangeSupported");
                        EthernetScanSupported = new SimpleTypeBool(this, "EthernetScanSupported");
                    }

                    /// <summary>
                    /// Array of boolean InnerTypeEnabled elements, following the same indexer,
                    /// AddNew and enumerator pattern as DiagnosisList.
                    /// </summary>
                    public class InnerTypeDynamicDataConfiguration : ArrayType
                    {
                        /// <summary>
                        /// Returns a new wrapper named from the index, e.g. i = 0 gives "[0]",
                        /// without checking bounds or touching any collection.
                        /// </summary>
                        public InnerTypeEnabled this[int i]
                        {
                            get
                            {
                                InnerTypeEnabled item = new InnerTypeEnabled(this, "[" + i + "]");
                                ((IArrayElementMarker)item).IsArrayElement = true;
                                return item;
                            }
                        }

                        /// <summary>
                        /// Appends to the array in the provider's GlobalVariables.
                        /// </summary>
                        public InnerTypeEnabled AddNew(IEditorServiceProvider serviceProvider)
                        {
                            return AddNew(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Throws InvalidCastException if the variable at Fullname is not an
                        /// ArrayVar; otherwise it wraps the element that AddNew created, named
                        /// after that new variable.
                        /// </summary>
                        public InnerTypeEnabled AddNew(VariableCollection variableCollection)
                        {
                            Variable addedVariable = ((ArrayVar)(object)variableCollection[Fullname]).AddNew();
                            return new InnerTypeEnabled(this, addedVariable.Name);
                        }

                        public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)
                        {
                            return GetEnumerator(serviceProvider.GlobalVariables);
                        }

                        /// <summary>
                        /// Returns an IEnumerable bound to the given collection; each element comes
                        /// back as an object that can be cast to InnerTypeEnabled.
                        /// </summary>
                        public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)
                        {
                            return new LocalEnumerable(variableCollection, this);
                        }

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeDynamicDataConfiguration source)
                        {
                            GetValueFrom(serviceProvider.GlobalVariables, source);
                        }

                        public void GetValueFrom(VariableCollection variableCollection, InnerTypeDynamicDataConfiguration source)
                        {
                            GetValueFrom(variableCollection, source, variableCollection);
                        }

                        /// <summary>
                        /// Copies the whole array variable, every element included, through one
                        /// call on the target.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeDynamicDataConfiguration source, VariableCollection sourceVariableCollection)
                        {
                            targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                        }

                        /// <summary>
                        /// Only forwards to ArrayType; elements are not created here.
                        /// </summary>
                        public InnerTypeDynamicDataConfiguration(BaseType parent, string name) : base(parent, name) { }

                        /// <summary>
                        /// Boolean element type; its GetValueFrom overloads accept only
                        /// InnerTypeEnabled sources.
                        /// </summary>
                        public class InnerTypeEnabled : SimpleTypeBool
                        {
                            public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeEnabled source)
                            {
                                GetValueFrom(serviceProvider.GlobalVariables, source);
                            }

                            /// <summary>
                            /// Same collection for target and source.
                            /// </summary>
                            public void GetValueFrom(VariableCollection variableCollection, InnerTypeEnabled source)
                            {
                                GetValueFrom(variableCollection, source, variableCollection);
                            }

                            /// <summary>
                            /// Copies one element variable to another by Fullname, possibly between
                            /// two collections.
                            /// </summary>
                            public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeEnabled source, VariableCollection sourceVariableCollection)
                            {
                                targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
                            }

                            /// <summary>
                            /// Parent is the array and the name is an index such as "[0]" or the
                            /// name of the added variable.
                            /// </summary>
                            public InnerTypeEnabled(BaseType parent, string name) : base(parent, name) { }
                        }

                        /// <summary>
                        /// Turns the base enumerator's Variable items into InnerTypeEnabled
                        /// wrappers.
                        /// </summary>
                        public class LocalEnumerable : ArrayType.Enumerable
                        {
                            public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }

                            public override object Current
                            {
                                get
                                {
                                    // The base enumerator must yield Variable objects, or this
                                    // cast throws.
                                    Variable variable = (Variable)enumerator.Current;
                                    // Each read of Current builds a new element wrapper parented
                                    // to the array and named after the variable.
                                    return new InnerTypeEnabled(array, variable.Name);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
