/*
 * Builds part of a typed configuration tree for an option card and its device-list entries, out of
 * variables derived from GenBaseComplexVar and GenBaseArrayVar. Each complex type's
 * name-and-factory constructor creates its child variables, adds them under fixed member names and
 * then marks itself Fixed. The cloning constructors instead let the base copy the members, then
 * rebind the private fields by looking up those same names in Members. DoInit, run with a
 * CalculatorFactory, attaches expression-based validators to name, comment and address values.
 * Callers reach members only through explicit interface implementations, and GetVar on each
 * interface returns the concrete variable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Tools;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        #region types
        #region type TypeDeviceListEntryT

        public partial class TypeDeviceListEntryT : GenBaseComplexVar, ITypeDeviceListEntryT
        {
            /// <summary>
            /// Read-only view of the cyclic IO group: an IOCount value plus the IO and IODummy
            /// lists.
            /// </summary>
            public interface ICyclicIOsT
            {
                new CyclicIOsT GetVar();
                TypePeripheralIOCountT IOCount { get; }
                CyclicIOsT.IIOT IO { get; }
                CyclicIOsT.IIODummyT IODummy { get; }
            }
            public partial class CyclicIOsT : GenBaseComplexVar, ICyclicIOsT
            {
                #region type IODummy

                /// <summary>
                /// List contract over the dummy IO items: elements are read by position, counted
                /// with GetCount, and enumerated through IEnumerable.
                /// </summary>
                public interface IIODummyT : System.Collections.IEnumerable
                {
                    new IODummyT GetVar();
                    IODummyT.IItemT this[int index] { get; }
                    int GetCount();
                }
                public partial class IODummyT : GenBaseArrayVar, IIODummyT
                {
                    /// <summary>
                    /// Each dummy IO item exposes an integer IOAttribute and two strings, Name and
                    /// Comment.
                    /// </summary>
                    public interface IItemT
                    {
                        new ItemT GetVar();
                        IntVar IOAttribute { get; }
                        StringVar Name { get; }
                        StringVar Comment { get; }
                    }
                    public partial class ItemT : GenBaseComplexVar, IItemT
                    {
                        #region constructors

                        /// <summary>
                        /// Adds no validators of its own; only the base initialisation runs.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Rebinds the private fields to the members stored under these keys. The
                        /// keys must match the names the members were added with, and a member of
                        /// another type under a key makes the cast throw.
                        /// </summary>
                        private void SetFields()
                        {
                            this.iOAttribute = (IntVar)this.Members["IOAttribute"];
                            this.name = (StringVar)this.Members["Name"];
                            this.comment = (StringVar)this.Members["Comment"];
                        }

                        #endregion constructors

                        #region properties

                        /// <summary>
                        /// These properties are explicit interface implementations, so they are
                        /// reachable only through IItemT, and they return the bound fields as they
                        /// are.
                        /// </summary>
                        IntVar IItemT.IOAttribute
                        {
                            get { return this.iOAttribute; }
                        }
                        StringVar IItemT.Name
                        {
                            get { return this.name; }
                        }
                        StringVar IItemT.Comment
                        {
                            get { return this.comment; }
                        }

                        #endregion properties

                        #region interface methods

                        /// <summary>
                        /// Returns this same instance typed as the concrete ItemT, so code holding
                        /// only the interface can reach the full variable.
                        /// </summary>
                        ItemT IItemT.GetVar()
                        {
                            return this;
                        }

                        #endregion interface methods
                    }
                }

                #endregion type IODummy

                #region type IO

                /// <summary>
                /// Same list contract as IIODummyT, but its indexer yields IOT.IItemT elements.
                /// </summary>
                public interface IIOT : System.Collections.IEnumerable
                {
                    new IOT GetVar();
                    IOT.IItemT this[int index] { get; }
                    int GetCount();
                }
                #endregion type IO
            }
            #region type SdoListEntryT

            /// <summary>
            /// List contract for SDO entries, whose indexer returns ITypeSdoListEntryT elements.
            /// </summary>
            public interface ISdoListEntryT : System.Collections.IEnumerable
            {
                new SdoListEntryT GetVar();
                // Index operator to access list elements by index
                ITypeSdoListEntryT this[int index] { get; }
                // Gets the list element count
                new int GetCount();
            }

            #endregion type SdoListEntryT
        }
        #endregion type TypeDeviceListEntryT
        #region type TypeCardT

        public partial class TypeCardT : GenBaseComplexVar, ITypeCardT
        {

            // Components

            private BoolVar isDefaultCard;
            /// <summary>
            /// These fields cache the card's child variables. The name-and-factory constructor
            /// assigns each one as it adds the child, and SetFields reassigns them after cloning,
            /// so both paths must use the same member names.
            /// </summary>
            private BoolVar isInterfaceCard;
            private TypeOptionCardTypeT type;
            private StringVar name;
            private IntVar address;
            private ProfibusT profibus;
            private IoT io;
            private EncoderT encoder;
            private Encoder2T encoder2;
            private AnalogVoltageT analogVoltage;
            private AnalogCurrentT analogCurrent;
            private TemperatureT temperature;

            #region type AnalogCurrentT

            public partial class AnalogCurrentT : GenBaseComplexVar, IAnalogCurrentT
            {
                /// <summary>
                /// Cached reference to the ConfigList member. It is set on construction and rebound
                /// by SetFields after a clone.
                /// </summary>
                private ConfigListT configList;

                #region constructors
                /// <summary>
                /// Builds the analog current group with a single ConfigList array. The factory is
                /// passed down so the list's template entry can create its typed members.
                /// </summary>
                public AnalogCurrentT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    this.DefaultSaveData = true;
                    this.Add(this.configList = new ConfigListT("ConfigList", varFactory));
                    // Fixed is set only after the ConfigList has been added, so any further
                    // members belong above this line.
                    this.Fixed = true;
                }
                /// <summary>
                /// The base constructor cannot assign this class's private field, so configList
                /// stays unset until SetFields reads it back from Members.
                /// </summary>
                public AnalogCurrentT(AnalogCurrentT source) :
                    base(source)
                {
                    this.SetFields();
                }
                /// <summary>
                /// Cloning overload that forwards beginInit and excludeExpressions unchanged to the
                /// base, then rebinds the field in the same way.
                /// </summary>
                protected AnalogCurrentT(AnalogCurrentT source, bool beginInit,
                                              bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }
                private void SetFields()
                {
                    this.configList = (ConfigListT)this.Members["ConfigList"];
                }
                #endregion constructors

                #region properties
                /// <summary>
                /// Exposes the list only through IConfigListT; callers index and count entries
                /// through that interface.
                /// </summary>
                IConfigListT IAnalogCurrentT.ConfigList
                {
                    get { return this.configList; }
                }
                #endregion properties

                #region interface methods

                /// <summary>
                /// Returns this instance typed as the concrete AnalogCurrentT.
                /// </summary>
                AnalogCurrentT IAnalogCurrentT.GetVar()
                {
                    return this;
                }
                #endregion intrface methods

                #region type ConfigList

                public partial class ConfigListT : GenBaseArrayVar, IConfigListT
                {
                    #region constructors

                    /// <summary>
                    /// The base receives a freshly built EntryT as its template member; the indexer
                    /// below assumes every element implements ConfigListT.IEntryT.
                    /// </summary>
                    public ConfigListT(string name, VariantFactory varFactory)
                        : base(name, new EntryT("Entry", varFactory))
                    {
                        this.DefaultSaveData = true;
                        // The template entry is put into its BeginInit state immediately after the
                        // base stores it.
                        this.TemplateMember.BeginInit();
                    }
                    /// <summary>
                    /// The copy constructors add nothing, because the array caches no fields of its
                    /// own, so the base copy needs no SetFields step.
                    /// </summary>
                    public ConfigListT(ConfigListT source)
                        : base(source)
                    {
                    }
                    protected ConfigListT(ConfigListT source, bool beginInit,
                                              bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                    }
                    #endregion constructors

                    #region interface methods

                    /// <summary>
                    /// Casts the element at position i to IEntryT. An element of another type makes
                    /// the cast throw, and range checking is left to Members.
                    /// </summary>
                    ConfigListT.IEntryT IConfigListT.this[int i]
                    {
                        get { return (ConfigListT.IEntryT)this.Members[i]; }
                    }
                    // Gets the list element count
                    int IConfigListT.GetCount()
                    {
                        // Returns the base array's Count unchanged.
                        return this.Count;
                    }
                    ConfigListT IConfigListT.GetVar()
                    {
                        return this;
                    }
                    #endregion intrface methods

                    #region type Entry

                    public partial class EntryT : GenBaseComplexVar, IEntryT
                    {
                        /// <summary>
                        /// Fields for one current entry. Mode is a TypeAnalogModeCurrentT here, and
                        /// that is the only field whose type differs from the voltage entry.
                        /// </summary>
                        private TypeAnalogEntryTypeT type;
                        private StringVar name;
                        private TypeAnalogModeCurrentT mode;
                        private BoolVar suppressSensorError;
                        private BoolVar rCVisible;
                        private StringVar comment;
                        /// <summary>
                        /// Adds six members in a fixed order, under the names that later lookups by
                        /// key depend on: Type, Name, Mode, SuppressSensorError, RCVisible and
                        /// Comment.
                        /// </summary>
                        public EntryT(string name, VariantFactory varFactory) :
                            base(name)
                        {
                            this.DefaultSaveData = true;
                            this.Add(this.type = new TypeAnalogEntryTypeT("Type", varFactory));
                            this.Add(this.name = new StringVar("Name"));
                            this.Add(this.mode = new TypeAnalogModeCurrentT("Mode", varFactory));
                            this.Add(this.suppressSensorError = new BoolVar("SuppressSensorError"));
                            this.Add(this.rCVisible = new BoolVar("RCVisible"));
                            this.Add(this.comment = new StringVar("Comment"));
                            // DefaultSaveData is set explicitly only on Comment, RCVisible,
                            // SuppressSensorError and Name; Type and Mode keep whatever their own
                            // constructors set.
                            this.comment.DefaultSaveData = true;
                            this.rCVisible.DefaultSaveData = true;
                            this.suppressSensorError.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            this.Fixed = true;
                        }
                        /// <summary>
                        /// Rebinding after the base copy makes the cached fields point at the
                        /// clone's members. Without it they stay null, and DoInit would fail when
                        /// it uses comment and name to add validators.
                        /// </summary>
                        public EntryT(EntryT source) :
                            base(source)
                        {
                            this.SetFields();
                        }
                        protected EntryT(EntryT source, bool beginInit,
                                              bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }
                        #region interface methods

                        /// <summary>
                        /// Runs the base initialisation first, then adds three validators: one on
                        /// Comment and two on Name. No StrLen rule is added for entry names here,
                        /// unlike the card name.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // The expression strings are evaluated through the calculator factory,
                            // and {this} refers to the validated variable. The third argument,
                            // which the card address rules use for a condition, is null here, so
                            // this rule is not gated.
                            this.comment.AddValidator(new Validator(
                                                    "IsValidUserMessage({this})",
                                                    "ValidationMessage_OptionCardCommentContainsIncorrectCharacters",
                                                    null, true, calcFactory));
                            this.name.AddValidator(new Validator(
                                                    "IsValidTaltetoName({this})",
                                                    "ValidationMessage_NameContainsIncorrectCharacters",
                                                    null, true, calcFactory));
                            // The leading ! inverts the check, so validation passes only when the
                            // name is not listed in Runtime.ReservedIdentifiers. A listed name is
                            // reported with the reserved-identifier message.
                            this.name.AddValidator(new Validator(
                                "!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})",
                                "ValidationMessage_NameIsReservedIdentifier",
                                null, true, calcFactory));
                        }
                        #endregion interface methods
                    }
                    #endregion type Entry
                }
                #endregion type ConfigList
            }
            #endregion type AnalogCurrentT

            #region type AnalogVoltageT

            /// <summary>
            /// Voltage counterpart of AnalogCurrentT with the same layout. It declares its
            /// ConfigList and Entry interfaces inline.
            /// </summary>
            public class AnalogVoltageT : GenBaseComplexVar, IAnalogVoltageT
            {
                private ConfigListT configList;

                #region constructors
                /// <summary>
                /// Creates the single ConfigList member, whose template is a voltage EntryT, and
                /// then fixes the group.
                /// </summary>
                public AnalogVoltageT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    this.DefaultSaveData = true;
                    this.Add(this.configList = new ConfigListT("ConfigList", varFactory));
                    this.Fixed = true;
                }
                public AnalogVoltageT(AnalogVoltageT source) :
                    base(source)
                {
                    this.SetFields();
                }
                protected AnalogVoltageT(AnalogVoltageT source, bool beginInit,
                                              bool excludeExpressions) :
                    base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }
                private void SetFields()
                {
                    this.configList = (ConfigListT)this.Members["ConfigList"];
                }
                #endregion constructors

                #region properties
                IConfigListT IAnalogVoltageT.ConfigList
                {
                    get { return this.configList; }
                }
                #endregion properties

                #region interface methods

                AnalogVoltageT IAnalogVoltageT.GetVar()
                {
                    return this;
                }
                #endregion intrface methods

                #region type ConfigList

                /// <summary>
                /// List contract for voltage config entries: positional access, a count, and
                /// enumeration through IEnumerable.
                /// </summary>
                public interface IConfigListT : System.Collections.IEnumerable
                {
                    new ConfigListT GetVar();
                    ConfigListT.IEntryT this[int index] { get; }
                    int GetCount();
                }
                public class ConfigListT : GenBaseArrayVar, IConfigListT
                {
                    #region constructors

                    /// <summary>
                    /// The template member is a voltage EntryT, so each element read through the
                    /// indexer is cast to this list's IEntryT.
                    /// </summary>
                    public ConfigListT(string name, VariantFactory varFactory)
                        : base(name, new EntryT("Entry", varFactory))
                    {
                        this.DefaultSaveData = true;
                        this.TemplateMember.BeginInit();
                    }
                    public ConfigListT(ConfigListT source)
                        : base(source)
                    {
                    }
                    protected ConfigListT(ConfigListT source, bool beginInit,
                                              bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                    {
                    }
                    #endregion constructors

                    #region interface methods

                    /// <summary>
                    /// Same cast-on-read as the current list: Members[i] must implement IEntryT, or
                    /// the cast throws.
                    /// </summary>
                    ConfigListT.IEntryT IConfigListT.this[int i]
                    {
                        get { return (ConfigListT.IEntryT)this.Members[i]; }
                    }
                    // Gets the list element count
                    int IConfigListT.GetCount()
                    {
                        return this.Count;
                    }
                    ConfigListT IConfigListT.GetVar()
                    {
                        return this;
                    }
                    #endregion intrface methods

                    #region type Entry

                    /// <summary>
                    /// Entry contract in which Mode is typed TypeAnalogModeVoltageT; every other
                    /// member has the same type as in the current entry.
                    /// </summary>
                    public interface IEntryT
                    {
                        new EntryT GetVar();
                        TypeAnalogEntryTypeT Type { get; }
                        StringVar Name { get; }
                        TypeAnalogModeVoltageT Mode { get; }
                        BoolVar SuppressSensorError { get; }
                        BoolVar RCVisible { get; }
                        StringVar Comment { get; }
                    }
                    public class EntryT : GenBaseComplexVar, IEntryT
                    {
                        private TypeAnalogEntryTypeT type;
                        private StringVar name;
                        private TypeAnalogModeVoltageT mode;
                        private BoolVar suppressSensorError;
                        private BoolVar rCVisible;
                        private StringVar comment;
                        /// <summary>
                        /// Builds the entry's six members. The string names given here are the keys
                        /// that SetFields later looks up.
                        /// </summary>
                        public EntryT(string name, VariantFactory varFactory) :
                            base(name)
                        {
                            this.DefaultSaveData = true;
                            this.Add(this.type = new TypeAnalogEntryTypeT("Type", varFactory));
                            this.Add(this.name = new StringVar("Name"));
                            this.Add(this.mode = new TypeAnalogModeVoltageT("Mode", varFactory));
                            this.Add(this.suppressSensorError = new BoolVar("SuppressSensorError"));
                            this.Add(this.rCVisible = new BoolVar("RCVisible"));
                            this.Add(this.comment = new StringVar("Comment"));
                            this.comment.DefaultSaveData = true;
                            this.rCVisible.DefaultSaveData = true;
                            this.suppressSensorError.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            this.Fixed = true;
                        }
                        public EntryT(EntryT source) :
                            base(source)
                        {
                            this.SetFields();
                        }
                        protected EntryT(EntryT source, bool beginInit,
                                              bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }
                        #region interface methods

                        /// <summary>
                        /// Same rules as the current entry: Comment must pass IsValidUserMessage,
                        /// and Name must pass IsValidTaltetoName and must not be a reserved
                        /// identifier.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            this.comment.AddValidator(new Validator(
                                                    "IsValidUserMessage({this})",
                                                    "ValidationMessage_OptionCardCommentContainsIncorrectCharacters",
                                                    null, true, calcFactory));
                            this.name.AddValidator(new Validator(
                                                    "IsValidTaltetoName({this})",
                                                    "ValidationMessage_NameContainsIncorrectCharacters",
                                                    null, true, calcFactory));
                            this.name.AddValidator(new Validator(
                                "!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})",
                                "ValidationMessage_NameIsReservedIdentifier",
                                null, true, calcFactory));
                        }
                        /// <summary>
                        /// Restores all six cached fields from Members by name after a clone. A new
                        /// member needs the same key in both the constructor and this method.
                        /// </summary>
                        private void SetFields()
                        {
                            this.type = (TypeAnalogEntryTypeT)this.Members["Type"];
                            this.name = (StringVar)this.Members["Name"];
                            this.mode = (TypeAnalogModeVoltageT)this.Members["Mode"];
                            this.suppressSensorError = (BoolVar)this.Members["SuppressSensorError"];
                            this.rCVisible = (BoolVar)this.Members["RCVisible"];
                            this.comment = (StringVar)this.Members["Comment"];
                        }
                        #endregion interface methods

                        #region properties

                        /// <summary>
                        /// These explicit implementations return the cached fields, so on a clone
                        /// they point at the clone's members only once SetFields has run.
                        /// </summary>
                        TypeAnalogEntryTypeT IEntryT.Type
                        {
                            get { return this.type; }
                        }
                        StringVar IEntryT.Name
                        {
                            get { return this.name; }
                        }
                        TypeAnalogModeVoltageT IEntryT.Mode
                        {
                            get { return this.mode; }
                        }
                        BoolVar IEntryT.SuppressSensorError
                        {
                            get { return this.suppressSensorError; }
                        }
                        BoolVar IEntryT.RCVisible
                        {
                            get { return this.rCVisible; }
                        }
                        StringVar IEntryT.Comment
                        {
                            get { return this.comment; }
                        }
                        #endregion properties

                        /// <summary>
                        /// Returns this instance typed as the concrete EntryT.
                        /// </summary>
                        EntryT IEntryT.GetVar()
                        {
                            return this;
                        }
                    }
                    #endregion type Entry
                }
                #endregion type ConfigList
            }
            #endregion type AnalogVoltageT

            // Constructor
            public TypeCardT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Builds the card by adding twelve child variables. The last seven, and also Type,
                // are built from types that take the factory.
                this.DefaultSaveData = true;
                this.Add(this.isDefaultCard = new BoolVar("IsDefaultCard"));
                this.Add(this.isInterfaceCard = new BoolVar("IsInterfaceCard"));
                this.Add(this.type = new TypeOptionCardTypeT("Type", varFactory));
                this.Add(this.name = new StringVar("Name"));
                this.Add(this.address = new IntVar("Address"));
                this.Add(this.profibus = new ProfibusT("Profibus", varFactory));
                this.Add(this.io = new IoT("Io", varFactory));
                this.Add(this.encoder = new EncoderT("Encoder", varFactory));
                this.Add(this.encoder2 = new Encoder2T("Encoder2", varFactory));
                this.Add(this.analogVoltage = new AnalogVoltageT("AnalogVoltage", varFactory));
                this.Add(this.analogCurrent = new AnalogCurrentT("AnalogCurrent", varFactory));
                this.Add(this.temperature = new TemperatureT("Temperature", varFactory));
                // DefaultSaveData is set explicitly here only on Address, Name, IsInterfaceCard
                // and IsDefaultCard. Type and the seven groups keep whatever their constructors
                // chose, and the two analog groups set it on themselves.
                this.address.DefaultSaveData = true;
                this.name.DefaultSaveData = true;
                this.isInterfaceCard.DefaultSaveData = true;
                this.isDefaultCard.DefaultSaveData = true;
                this.Fixed = true;
            }
            // This constructor is necessary for cloning
            public TypeCardT(TypeCardT source)
                : base(source)
            {
                SetFields();
            }
            // This constructor is necessary for cloning
            protected TypeCardT(TypeCardT source,
                               bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            /// <summary>
            /// After the base initialisation, adds three Address rules and three Name rules. The
            /// Address lower bound always applies, and the card's Type chooses which one of the two
            /// upper bounds applies: 7 when Type is 10, and 15 for any other Type.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Has no condition, so an Address of -1 fails here whatever the Type.
                this.address.AddValidator(new Validator(
                                    "{this} >= 0",
                                    "ValidationMessage_InvalidAddress",
                                    null, true, calcFactory));
                // Gated by {parent.Type} != 10, where the parent is this card. With Type 3 and
                // Address 12, this rule runs and passes. With Type 10 it is skipped, so 12 is
                // judged only by the next rule.
                this.address.AddValidator(new Validator(
                        "{this} <= 15",
                        "ValidationMessage_InvalidAddress",
                        "{parent.Type} != 10", true, calcFactory));
                // Applies only when the card's Type is 10 and reports its own message key. Address
                // 12 then fails with this message, while Address 7 passes.
                this.address.AddValidator(new Validator(
                        "{this} <= 7",
                        "ValidationMessage_InvalidAddress_Encoder",
                        "{parent.Type} == 10", true, calcFactory));

                // Only the card name gets this StrLen rule, so an empty card name is reported with
                // the input-necessary message before the character and reserved-identifier rules
                // that follow.
                this.name.AddValidator(new Validator(
                                        "StrLen({this}) > 0",
                                        "ValidationMessage_InputNecessary",
                                        null, true, calcFactory));
                this.name.AddValidator(new Validator(
                                        "IsValidTaltetoName({this})",
                                        "ValidationMessage_NameContainsIncorrectCharacters",
                                        null, true, calcFactory));
                this.name.AddValidator(new Validator(
                                        "!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})",
                                        "ValidationMessage_NameIsReservedIdentifier",
                                        null, true, calcFactory));
            }
            /// <summary>
            /// Called by both cloning constructors to rebind all twelve fields to the cloned
            /// members by key. A cast throws if a key holds a variable of another type.
            /// </summary>
            private void SetFields()
            {
                this.isDefaultCard = (BoolVar)this.Members["IsDefaultCard"];
                this.isInterfaceCard = (BoolVar)this.Members["IsInterfaceCard"];
                this.type = (TypeOptionCardTypeT)this.Members["Type"];
                this.name = (StringVar)this.Members["Name"];
                this.address = (IntVar)this.Members["Address"];
                this.profibus = (ProfibusT)this.Members["Profibus"];
                this.io = (IoT)this.Members["Io"];
                this.encoder = (EncoderT)this.Members["Encoder"];
                this.encoder2 = (Encoder2T)this.Members["Encoder2"];
                this.analogVoltage = (AnalogVoltageT)this.Members["AnalogVoltage"];
                this.analogCurrent = (AnalogCurrentT)this.Members["AnalogCurrent"];
                this.temperature = (TemperatureT)this.Members["Temperature"];
            }

            // property methods
            BoolVar ITypeCardT.IsDefaultCard
            {
                get { return this.isDefaultCard; }
            }
            BoolVar ITypeCardT.IsInterfaceCard
            {
                get { return this.isInterfaceCard; }
            }
            /// <summary>
            /// The Address validators read this member as {parent.Type}, so its value decides which
            /// upper bound applies.
            /// </summary>
            TypeOptionCardTypeT ITypeCardT.Type
            {
                get { return this.type; }
            }
            StringVar ITypeCardT.Name
            {
                get { return this.name; }
            }
            IntVar ITypeCardT.Address
            {
                get { return this.address; }
            }
            IProfibusT ITypeCardT.Profibus
            {
                get { return this.profibus; }
            }
            IIoT ITypeCardT.Io
            {
                get { return this.io; }
            }
            IEncoderT ITypeCardT.Encoder
            {
                get { return this.encoder; }
            }
            IEncoder2T ITypeCardT.Encoder2
            {
                get { return this.encoder2; }
            }
            IAnalogVoltageT ITypeCardT.AnalogVoltage
            {
                get { return this.analogVoltage; }
            }
            IAnalogCurrentT ITypeCardT.AnalogCurrent
            {
                get { return this.analogCurrent; }
            }
            ITemperatureT ITypeCardT.Temperature
            {
                get { return this.temperature; }
            }
            // interface methods
            TypeCardT ITypeCardT.GetVar()
            {
                // Returns this instance as the concrete TypeCardT for callers that hold only
                // ITypeCardT.
                return this;
            }
        }
        #endregion type CardT
        #endregion types
    }
}
