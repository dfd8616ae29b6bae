/*
 * Declares typed wrappers that address configuration and runtime variables inside a
 * VariableCollection, nesting complex groups, arrays and leaf values under Constants.Params. Each
 * wrapper is built from its parent and a name, and the code uses its Fullname as the key into
 * whatever collection a caller passes in, so one wrapper tree can address several collections.
 * Copying goes through a chain of GetValueFrom overloads: a service-provider overload picks
 * GlobalVariables, a one-collection overload uses that collection for both ends, and the
 * three-argument form looks up both variables and lets the target Variable do the copy. Array
 * wrappers add an indexer, an AddNew that grows the underlying ArrayVar, and an enumerable that
 * yields a fresh wrapper for each element variable.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using static Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;


    public partial class Constants
    {

        #region PROCESSDATA, CONSTANTS, PARAMS

        public partial class Params
        {
            #region InnerTypes
            public partial class InnerTypeCmxr : ComplexType
            {
                public partial class InnerTypeProgramList : ArrayType
                {
                    public partial class InnerTypeEntry : ComplexType
                    {
                        /// <summary>
                        /// Copies within one collection: the same collection serves as both source
                        /// and target, so this only makes sense when source and this have different
                        /// Fullnames. Unlike most wrappers in this file, this entry has no
                        /// IEditorServiceProvider overload, so callers must pass a collection
                        /// themselves.
                        /// </summary>
                        public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeCmxr.InnerTypeProgramList.InnerTypeEntry source) { GetValueFrom(variableCollection, source, variableCollection); }
                        /// <summary>
                        /// Resolves the target variable by this wrapper's Fullname and the source
                        /// variable by source.Fullname, each in its own collection, and hands the
                        /// copy to the target Variable. The source argument is used only for its
                        /// Fullname, which lets a wrapper from one collection's tree address
                        /// another collection.
                        /// </summary>
                        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeCmxr.InnerTypeProgramList.InnerTypeEntry source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                        /// <summary>
                        /// Builds the child wrappers with this entry as parent, so their Fullnames
                        /// are formed under the element's own name, for example an element named
                        /// "[2]" from the list indexer or enumerator.
                        /// </summary>
                        public InnerTypeEntry(BaseType parent, string name) : base(parent, name)
                        {
                            ProjectName = new SimpleTypeString(this, @"ProjectName");
                            ProgramName = new SimpleTypeString(this, @"ProgramName");
                        }
                    }

                            /// <summary>
                            /// Enumerable over the program list: the base class supplies the
                            /// underlying enumerator and the array wrapper. This class only turns
                            /// each raw element into a typed entry wrapper.
                            /// </summary>
                            public class LocalEnumerable : Enumerable
                            {
                                public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }
                                /// <summary>
                                /// Each read of Current builds a new wrapper object, so two reads
                                /// of the same position give equal-addressed but distinct
                                /// instances; compare wrappers by Fullname, not by reference.
                                /// </summary>
                                public override object Current
                                {
                                    get
                                    {
                                        // The underlying enumerator yields Variable objects from
                                        // the collection; the cast fails with an
                                        // InvalidCastException if any element is not a Variable.
                                        Variable variable = (Variable)this.enumerator.Current;
                                        // The element's variable name is reused as the wrapper's
                                        // name under the array, so the wrapper's Fullname points
                                        // back at that same element variable for later lookups.
                                        return new InnerTypeCmxr.InnerTypeProgramList.InnerTypeEntry(array, variable.Name);
                                    }
                                }
                            }
                }

            }

            /// <summary>
            /// Group of four string settings addressed as one complex variable; copying the group
            /// with GetValueFrom copies whatever the underlying Variable copies, not each field
            /// separately through these wrappers.
            /// </summary>
            public class InnerTypeDirectories : ComplexType
            {
                public SimpleTypeString UploadDownload;
                public SimpleTypeString CommunicationEndpoint;
                public SimpleTypeString FlashCard;
                public SimpleTypeString ImportExport;

                /// <summary>
                /// Convenience entry point that works on the editor's global variables, so source
                /// and target both live in GlobalVariables.
                /// </summary>
                public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeDirectories source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                /// <summary>
                /// Same-collection copy: target and source are resolved in variableCollection,
                /// which is only meaningful when source and this address different variables.
                /// </summary>
                public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeDirectories source) { GetValueFrom(variableCollection, source, variableCollection); }
                /// <summary>
                /// Indexer lookups on the collections fail or return whatever the collection
                /// returns for an unknown name if either Fullname is missing; this method adds no
                /// check of its own.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeDirectories source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                /// <summary>
                /// Each child gets this group as parent and a fixed name; the names passed here
                /// become part of the Fullnames used as lookup keys, so they must match the
                /// variable names in the collection.
                /// </summary>
                public InnerTypeDirectories(BaseType parent, string name) : base(parent, name)
                {
                    UploadDownload = new SimpleTypeString(this, @"UploadDownload");
                    CommunicationEndpoint = new SimpleTypeString(this, @"CommunicationEndpoint");
                    FlashCard = new SimpleTypeString(this, @"FlashCard");
                    ImportExport = new SimpleTypeString(this, @"ImportExport");
                }
            }


            /// <summary>
            /// Interface settings at the Params level. A second class with the same three fields
            /// exists inside InnerTypeGui; the two are distinct types, so their GetValueFrom
            /// overloads do not accept each other as source.
            /// </summary>
            public class InnerTypeInterfaceSettings : ComplexType
            {
                /// <summary>
                /// Held as a long-valued leaf rather than a string, so any text form of the address
                /// has to be converted by the code that reads or writes it.
                /// </summary>
                public SimpleTypeLong IpAddress;
                public SimpleTypeString User;
                public SimpleTypeString Password;

                public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeInterfaceSettings source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeInterfaceSettings source) { GetValueFrom(variableCollection, source, variableCollection); }
                /// <summary>
                /// Copies the whole settings group in one call to the target Variable, resolved by
                /// Fullname in the target collection from the source's Fullname in the source
                /// collection.
                /// </summary>
                public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeInterfaceSettings source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                public InnerTypeInterfaceSettings(BaseType parent, string name) : base(parent, name)
                {
                    IpAddress = new SimpleTypeLong(this, @"IpAddress");
                    User = new SimpleTypeString(this, @"User");
                    Password = new SimpleTypeString(this, @"Password");
                }
            }

            public partial class InnerTypeRuntime : ComplexType
            {
                /// <summary>
                /// Groups the GUI-facing runtime values: flags, an option card selection, its own
                /// interface settings, two axis offsets and two communication switches.
                /// </summary>
                public class InnerTypeGui : ComplexType
                {
                    public SimpleTypeBool EnableCompileButton;
                    public TypeOptionCardType OptionCardSelection;
                    public SimpleTypeBool AskUser;
                    public SimpleTypeBool UserAsksForReset;
                    /// <summary>
                    /// Typed as the nested InnerTypeGui.InnerTypeInterfaceSettings, not as
                    /// Params.InnerTypeInterfaceSettings, so this field addresses a variable under
                    /// Gui rather than the one directly under Params.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeGui.InnerTypeInterfaceSettings InterfaceSettings;
                    public SimpleTypeInt WristAxisOffset;
                    public SimpleTypeInt AuxiliaryAxisOffset;
                    public SimpleTypeBool CommunicateConfig;
                    public SimpleTypeBool CommunicatePrograms;

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeGui source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                    public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeGui source) { GetValueFrom(variableCollection, source, variableCollection); }
                    public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeGui source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                    /// <summary>
                    /// Creates all nine child wrappers with this group as parent; field order here
                    /// does not affect lookups, since each child is addressed by its own name.
                    /// </summary>
                    public InnerTypeGui(BaseType parent, string name) : base(parent, name)
                    {
                        EnableCompileButton = new SimpleTypeBool(this, @"EnableCompileButton");
                        OptionCardSelection = new TypeOptionCardType(this, @"OptionCardSelection");
                        AskUser = new SimpleTypeBool(this, @"AskUser");
                        UserAsksForReset = new SimpleTypeBool(this, @"UserAsksForReset");
                        // Qualified with InnerTypeGui so that the nested settings class is chosen
                        // over the same-named class at the Params level.
                        InterfaceSettings = new InnerTypeGui.InnerTypeInterfaceSettings(this, @"InterfaceSettings");
                        WristAxisOffset = new SimpleTypeInt(this, @"WristAxisOffset");
                        AuxiliaryAxisOffset = new SimpleTypeInt(this, @"AuxiliaryAxisOffset");
                        CommunicateConfig = new SimpleTypeBool(this, @"CommunicateConfig");
                        CommunicatePrograms = new SimpleTypeBool(this, @"CommunicatePrograms");
                    }

                    /// <summary>
                    /// Same shape as Params.InnerTypeInterfaceSettings but nested under Gui, so its
                    /// Fullname sits below the Gui group.
                    /// </summary>
                    public class InnerTypeInterfaceSettings : ComplexType
                    {
                        public SimpleTypeLong IpAddress;
                        public SimpleTypeString User;
                        public SimpleTypeString Password;

                        /// <summary>
                        /// Uses the editor's GlobalVariables for both ends of the copy.
                        /// </summary>
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeGui.InnerTypeInterfaceSettings source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                        public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeGui.InnerTypeInterfaceSettings source) { GetValueFrom(variableCollection, source, variableCollection); }
                        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeGui.InnerTypeInterfaceSettings source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                        public InnerTypeInterfaceSettings(BaseType parent, string name) : base(parent, name)
                        {
                            IpAddress = new SimpleTypeLong(this, @"IpAddress");
                            User = new SimpleTypeString(this, @"User");
                            Password = new SimpleTypeString(this, @"Password");
                        }
                    }
                }

                /// <summary>
                /// Six string leaves grouped as one complex variable; all of them are plain strings
                /// here, so any version comparison has to be done by the code that reads them.
                /// </summary>
                public class InnerTypeDeviceData : ComplexType
                {
                    public SimpleTypeString HardwareVersion;
                    public SimpleTypeString FirmwareVersion;
                    public SimpleTypeString FirmwareVersionSYN;
                    public SimpleTypeString SerialNumber;
                    public SimpleTypeString MinimumVersion;
                    public SimpleTypeString RecommendedVersion;

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeDeviceData source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                    public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeDeviceData source) { GetValueFrom(variableCollection, source, variableCollection); }
                    /// <summary>
                    /// Copies the device data group as a whole through the target Variable, using
                    /// the two Fullnames as keys.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeDeviceData source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                    public InnerTypeDeviceData(BaseType parent, string name) : base(parent, name)
                    {
                        HardwareVersion = new SimpleTypeString(this, @"HardwareVersion");
                        FirmwareVersion = new SimpleTypeString(this, @"FirmwareVersion");
                        FirmwareVersionSYN = new SimpleTypeString(this, @"FirmwareVersionSYN");
                        SerialNumber = new SimpleTypeString(this, @"SerialNumber");
                        MinimumVersion = new SimpleTypeString(this, @"MinimumVersion");
                        RecommendedVersion = new SimpleTypeString(this, @"RecommendedVersion");
                    }
                }

                /// <summary>
                /// Array of string identifiers; element wrappers are created on demand by the
                /// indexer, by AddNew or by enumeration, and none of them is stored in this object.
                /// </summary>
                public class InnerTypeReservedIdentifiers : ArrayType
                {
                    /// <summary>
                    /// Element type of the array: a string leaf with the usual GetValueFrom chain
                    /// and no fields of its own.
                    /// </summary>
                    public class InnerTypeIdentifier : SimpleTypeString
                    {
                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                        public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier source) { GetValueFrom(variableCollection, source, variableCollection); }
                        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                        public InnerTypeIdentifier(BaseType parent, string name) : base(parent, name) { }
                    }

                    /// <summary>
                    /// Builds a new element wrapper named "[i]" on every call without touching any
                    /// collection, so no bounds check happens here; for i = 3 the name is "[3]",
                    /// and for i = -1 it is "[-1]". Whether that element exists is only found out
                    /// when the wrapper is used for a lookup. The instance is marked through
                    /// IArrayElementMarker before it is returned.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier this[int i] { get { var instance = new Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier(this, @"[" + i + @"]"); ((IArrayElementMarker)instance).IsArrayElement = true; return instance; } }

                    public Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier AddNew(IEditorServiceProvider serviceProvider) { return AddNew(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Adds an element to the array variable in the given collection and returns a
                    /// wrapper that addresses it.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers.InnerTypeIdentifier AddNew(VariableCollection variableCollection)
                    {
                        // The variable at this Fullname must be an ArrayVar; otherwise the cast
                        // throws InvalidCastException. The new element's name comes from
                        // ArrayVar.AddNew, not from a counter here.
                        Variable newEntry = ((ArrayVar)variableCollection[Fullname]).AddNew();
                        // Wraps the new element under this array using the name the collection
                        // assigned, so the wrapper addresses exactly the element just created.
                        return new InnerTypeIdentifier(this, newEntry.Name);
                    }

                    /// <summary>
                    /// Despite its name, this returns an IEnumerable rather than an IEnumerator, so
                    /// it can be used directly in a foreach over the global variables.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) { return GetEnumerator(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Each call creates a new enumerable bound to the given collection; items are
                    /// element wrappers of type InnerTypeIdentifier, typed as object by the
                    /// non-generic interface.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) { return new LocalEnumerable(variableCollection, this); }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                    public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers source) { GetValueFrom(variableCollection, source, variableCollection); }
                    public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

                    public InnerTypeReservedIdentifiers(BaseType parent, string name) : base(parent, name) { }

                            /// <summary>
                            /// Enumerable over the identifier array: the base class drives
                            /// iteration, and Current turns each element variable into a typed
                            /// identifier wrapper.
                            /// </summary>
                            public class LocalEnumerable : Enumerable
                            {
                                public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }
                                public override object Current
                                {
                                    get
                                    {
                                        Variable variable = (Variable)this.enumerator.Current;
                                        // The variable name becomes the wrapper's name under the
                                        // array, so the yielded wrapper addresses the element it
                                        // was read from; a new wrapper is created on each read of
                                        // Current.
                                        return new InnerTypeIdentifier(array, variable.Name);
                                    }
                                }
                            }
                }

                /// <summary>
                /// Array of program index entries, each holding a project name, a program name and
                /// a comment.
                /// </summary>
                public class InnerTypeProgramIndexDefault : ArrayType
                {
                    /// <summary>
                    /// Entry type shared by this array's indexer, AddNew and enumerator; the
                    /// Profibus array declares its own entry class with the same fields, and the
                    /// two are not interchangeable as GetValueFrom sources.
                    /// </summary>
                    public class InnerTypeEntry : ComplexType
                    {
                        public TypeProjectNames ProjectName;
                        public TypeProgramNames ProgramName;
                        public SimpleTypeString Comment;

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                        public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry source) { GetValueFrom(variableCollection, source, variableCollection); }
                        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                        public InnerTypeEntry(BaseType parent, string name) : base(parent, name)
                        {
                            ProjectName = new TypeProjectNames(this, @"ProjectName");
                            ProgramName = new TypeProgramNames(this, @"ProgramName");
                            Comment = new SimpleTypeString(this, @"Comment");
                        }
                    }

                    /// <summary>
                    /// Creates a fresh entry wrapper named "[i]", for example "[0]" for the first
                    /// slot, and marks it as an array element; nothing checks that i is within the
                    /// array's current length.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry this[int i] { get { var instance = new Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry(this, @"[" + i + @"]"); ((IArrayElementMarker)instance).IsArrayElement = true; return instance; } }

                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider) { return AddNew(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Grows the underlying ArrayVar in the given collection and returns an entry
                    /// wrapper for the new element; the variable at Fullname must be an ArrayVar or
                    /// the cast throws.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault.InnerTypeEntry AddNew(VariableCollection variableCollection)
                    {
                        Variable newEntry = ((ArrayVar)variableCollection[Fullname]).AddNew();
                        return new InnerTypeEntry(this, newEntry.Name);
                    }

                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) { return GetEnumerator(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Yields a new InnerTypeEntry wrapper for each element variable of this array
                    /// in the given collection.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) { return new LocalEnumerable(variableCollection, this); }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                    public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault source) { GetValueFrom(variableCollection, source, variableCollection); }
                    public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

                    public InnerTypeProgramIndexDefault(BaseType parent, string name) : base(parent, name) { }

                            /// <summary>
                            /// Converts each element variable met during enumeration into an
                            /// InnerTypeEntry of this array, named after the variable.
                            /// </summary>
                            public class LocalEnumerable : Enumerable
                            {
                                public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }
                                public override object Current
                                {
                                    get
                                    {
                                        Variable variable = (Variable)this.enumerator.Current;
                                        return new InnerTypeEntry(array, variable.Name);
                                    }
                                }
                            }
                }

                /// <summary>
                /// Second program index array with the same entry shape as the default index, kept
                /// as a separate variable under Runtime.
                /// </summary>
                public class InnerTypeProgramIndexProfibus : ArrayType
                {
                    public class InnerTypeEntry : ComplexType
                    {
                        public TypeProjectNames ProjectName;
                        public TypeProgramNames ProgramName;
                        public SimpleTypeString Comment;

                        public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                        public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry source) { GetValueFrom(variableCollection, source, variableCollection); }
                        public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                        public InnerTypeEntry(BaseType parent, string name) : base(parent, name)
                        {
                            ProjectName = new TypeProjectNames(this, @"ProjectName");
                            ProgramName = new TypeProgramNames(this, @"ProgramName");
                            Comment = new SimpleTypeString(this, @"Comment");
                        }
                    }

                    /// <summary>
                    /// Builds an entry wrapper named "[i]" each time it is read and marks it as an
                    /// array element; the existence of element i is only checked when the wrapper
                    /// is used for a lookup.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry this[int i] { get { var instance = new Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry(this, @"[" + i + @"]"); ((IArrayElementMarker)instance).IsArrayElement = true; return instance; } }

                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider) { return AddNew(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Same growth path as the default index: cast to ArrayVar, add an element
                    /// there, and wrap the returned element's name.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus.InnerTypeEntry AddNew(VariableCollection variableCollection)
                    {
                        Variable newEntry = ((ArrayVar)variableCollection[Fullname]).AddNew();
                        return new InnerTypeEntry(this, newEntry.Name);
                    }

                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) { return GetEnumerator(serviceProvider.GlobalVariables); }
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) { return new LocalEnumerable(variableCollection, this); }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                    public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus source) { GetValueFrom(variableCollection, source, variableCollection); }
                    public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

                    public InnerTypeProgramIndexProfibus(BaseType parent, string name) : base(parent, name) { }

                            /// <summary>
                            /// Enumerable that turns each element variable of the Profibus index
                            /// into an InnerTypeEntry of this array.
                            /// </summary>
                            public class LocalEnumerable : Enumerable
                            {
                                public LocalEnumerable(VariableCollection variableCollection, ArrayType array) : base(variableCollection, array) { }
                                public override object Current
                                {
                                    get
                                    {
                                        Variable variable = (Variable)this.enumerator.Current;
                                        return new InnerTypeEntry(array, variable.Name);
                                    }
                                }
                            }
                }

                public partial class InnerTypeProgramActiveList : ArrayType
                {
                    /// <summary>
                    /// Returns a new entry wrapper named "[i]" for this active list and marks it as
                    /// an array element; like the other indexers, it builds the address only and
                    /// does not read the collection.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry this[int i] { get { var instance = new Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry(this, @"[" + i + @"]"); ((IArrayElementMarker)instance).IsArrayElement = true; return instance; } }

                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry AddNew(IEditorServiceProvider serviceProvider) { return AddNew(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Adds an element to the active list's ArrayVar and returns a wrapper named
                    /// after it; the variable at Fullname must be an ArrayVar.
                    /// </summary>
                    public Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList.InnerTypeEntry AddNew(VariableCollection variableCollection)
                    {
                        Variable newEntry = ((ArrayVar)variableCollection[Fullname]).AddNew();
                        return new InnerTypeEntry(this, newEntry.Name);
                    }

                    public System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider) { return GetEnumerator(serviceProvider.GlobalVariables); }
                    /// <summary>
                    /// Enumerates the active list in the given collection through its
                    /// LocalEnumerable, yielding one entry wrapper per element variable.
                    /// </summary>
                    public System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection) { return new LocalEnumerable(variableCollection, this); }

                    public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                    public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList source) { GetValueFrom(variableCollection, source, variableCollection); }
                    /// <summary>
                    /// Copies the whole active list from the variable at source.Fullname into the
                    /// one at this.Fullname, leaving how elements are merged or replaced to the
                    /// target Variable.
                    /// </summary>
                    public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                }

                /// <summary>
                /// Child groups and leaves of the runtime group; each is assigned once in the
                /// constructor and addresses a variable named after the field.
                /// </summary>
                public Constants.Params.InnerTypeRuntime.InnerTypeGui Gui;
                public Constants.Params.InnerTypeRuntime.InnerTypeDeviceData DeviceData;
                public SimpleTypeBool DownloadProjectsOnly;
                public SimpleTypeBool UploadDownloadSyncRunning;
                public SimpleTypeBool ReInitializeEditorNecessary;
                public SimpleTypeBool IPAddressChanged;
                public SimpleTypeString FirmwareVersionLocal;
                public Constants.Params.InnerTypeRuntime.InnerTypeReservedIdentifiers ReservedIdentifiers;
                public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexDefault ProgramIndexDefault;
                public Constants.Params.InnerTypeRuntime.InnerTypeProgramIndexProfibus ProgramIndexProfibus;
                public SimpleTypeBool ProgramTableChanged;
                public SimpleTypeBool ProgramTableSelected;
                /// <summary>
                /// Plain integer leaf; nothing in this file ties it to the length of either program
                /// index array, so whatever reads or writes it keeps the two in step.
                /// </summary>
                public SimpleTypeInt ProgramTableCount;
                /// <summary>
                /// Active program list, addressed like the other arrays under Runtime; its element
                /// type is InnerTypeProgramActiveList.InnerTypeEntry.
                /// </summary>
                public Constants.Params.InnerTypeRuntime.InnerTypeProgramActiveList ProgramActiveList;
                public SimpleTypeInt NumberOfOptionCards;
                public Constants.Params.InnerTypeRuntime.InnerTypeGearRatioTexts GearRatioTexts;
                public SimpleTypeString Dummy;

                public void GetValueFrom(IEditorServiceProvider serviceProvider, Constants.Params.InnerTypeRuntime source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
                public void GetValueFrom(VariableCollection variableCollection, Constants.Params.InnerTypeRuntime source) { GetValueFrom(variableCollection, source, variableCollection); }
                public void GetValueFrom(VariableCollection targetVariableCollection, Constants.Params.InnerTypeRuntime source, VariableCollection sourceVariableCollection) { targetVariableCollection[this.Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }
                /// <summary>
                /// Builds the full runtime subtree: every child wrapper gets this group as parent
                /// and a fixed name, so their Fullnames all lie below this group's own name.
                /// </summary>
                public InnerTypeRuntime(BaseType parent, string name) : base(parent, name)
                {
                    // Nested groups such as Gui build their own children in their constructors, so
                    // creating the runtime group creates the whole wrapper tree beneath it at
                    // once.
                    Gui = new InnerTypeRuntime.InnerTypeGui(this, @"Gui");
                    DeviceData = new InnerTypeRuntime.InnerTypeDeviceData(this, @"DeviceData");
                    DownloadProjectsOnly = new SimpleTypeBool(this, @"DownloadProjectsOnly");
                    UploadDownloadSyncRunning = new SimpleTypeBool(this, @"UploadDownloadSyncRunning");
                    ReInitializeEditorNecessary = new SimpleTypeBool(this, @"ReInitializeEditorNecessary");
                    IPAddressChanged = new SimpleTypeBool(this, @"IPAddressChanged");
                    FirmwareVersionLocal = new SimpleTypeString(this, @"FirmwareVersionLocal");
                    ReservedIdentifiers = new InnerTypeRuntime.InnerTypeReservedIdentifiers(this, @"ReservedIdentifiers");
                    ProgramIndexDefault = new InnerTypeRuntime.InnerTypeProgramIndexDefault(this, @"ProgramIndexDefault");
                    ProgramIndexProfibus = new InnerTypeRuntime.InnerTypeProgramIndexProfibus(this, @"ProgramIndexProfibus");
                    ProgramTableChanged = new SimpleTypeBool(this, @"ProgramTableChanged");
                    ProgramTableSelected = new SimpleTypeBool(this, @"ProgramTableSelected");
                    ProgramTableCount = new SimpleTypeInt(this, @"ProgramTableCount");
                    ProgramActiveList = new InnerTypeRuntime.InnerTypeProgramActiveList(this, @"ProgramActiveList");
                    NumberOfOptionCards = new SimpleTypeInt(this, @"NumberOfOptionCards");
                    // Built like the other children with this group as parent; the name given here
                    // is what the field's Fullname lookups rely on.
                    GearRatioTexts = new InnerTypeRuntime.InnerTypeGearRatioTexts(this, @"GearRatioTexts");
                    Dummy = new SimpleTypeString(this, @"Dummy");
                }
            }
            #endregion

        }
        #endregion
    }
}
