/*
 * Builds the editor variable trees for a peripheral device list entry, including its SDO entries
 * and its cyclic IO items. Each composite type creates named child variables in its name-based
 * constructor, marks most of them for saving and locks the set with Fixed. Each type exposes those
 * children through explicit interface properties. Copy constructors rebuild the typed fields from
 * the Members collection by name, so the strings used in Add and in SetFields must stay identical.
 * DoInit attaches validator expressions after the base initialisation. Array types hold a template
 * member plus numbered elements: five SDO entries, sixteen IO items and no IO dummy items.
 */
using System;
using Zallevia.EditorSDK.Manager;
using Zallevia.EditorSDK.Data;
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        public partial class TypeSdoListEntryT : GenBaseComplexVar, CMXRC2VarsT.ITypeSdoListEntryT
        {
            /// <summary>
            /// Copy constructor: the field assignments made inside the Add calls of a name-based
            /// constructor do not run on this path, so SetFields must rebind every typed field or
            /// the interface properties would return null.
            /// </summary>
            protected TypeSdoListEntryT(CMXRC2VarsT.TypeSdoListEntryT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            /// <summary>
            /// Runs base.DoInit first, then adds validators whose expressions refer to this entry's
            /// members through the calculator factory. The third argument of each validator refers
            /// to the entry's DisplayEnable member.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // ObjectValue and Subindex share the same one-argument hex-or-decimal check.
                // ObjectID passes an extra argument of 1 to the same function.
                objectValue.AddValidator(new Validator("IsHexOrDecString({this})", "ValidationMessage_NotValidHexOrDecIdentifier", "{DisplayEnable}", true, calcFactory));
                subindex.AddValidator(new Validator("IsHexOrDecString({this})", "ValidationMessage_NotValidHexOrDecIdentifier", "{DisplayEnable}", true, calcFactory));
                objectID.AddValidator(new Validator("IsHexOrDecString({this}, 1)", "ValidationMessage_NotValidHexOrDecIdentifier", "{DisplayEnable}", true, calcFactory));
            }
            /// <summary>
            /// Looks up each child by its member name and casts it to the expected type. A cast
            /// throws InvalidCastException if the member under that name has a different type.
            /// </summary>
            private void SetFields()
            {
                displayEnable = (BoolVar)Members["DisplayEnable"];
                objectID = (StringVar)Members["ObjectID"];
                subindex = (StringVar)Members["Subindex"];
                objectLength = (ObjectLengthT)Members["ObjectLength"];
                objectValue = (StringVar)Members["ObjectValue"];
                comment = (StringVar)Members["Comment"];
            }
            #region ITypeSdoListEntry Members

            /// <summary>
            /// Explicit interface implementations, reachable only through ITypeSdoListEntryT. They
            /// return the fields that SetFields bound.
            /// </summary>
            BoolVar CMXRC2VarsT.ITypeSdoListEntryT.DisplayEnable
            {
                get { return displayEnable; }
            }

            StringVar CMXRC2VarsT.ITypeSdoListEntryT.ObjectID
            {
                get { return objectID; }
            }

            StringVar CMXRC2VarsT.ITypeSdoListEntryT.Subindex
            {
                get { return subindex; }
            }

            CMXRC2VarsT.TypeSdoListEntryT.ObjectLengthT CMXRC2VarsT.ITypeSdoListEntryT.ObjectLength
            {
                get { return objectLength; }
            }

            StringVar CMXRC2VarsT.ITypeSdoListEntryT.ObjectValue
            {
                get { return objectValue; }
            }

            StringVar CMXRC2VarsT.ITypeSdoListEntryT.Comment
            {
                get { return comment; }
            }

            /// <summary>
            /// Returns this instance, so a caller holding only the interface can reach the concrete
            /// variable.
            /// </summary>
            CMXRC2VarsT.TypeSdoListEntryT CMXRC2VarsT.ITypeSdoListEntryT.GetVar()
            {
                return this;
            }

            #endregion

            /// <summary>
            /// Numeric values 0 to 4 mirror the five choices that ObjectLengthT registers in its
            /// ParaEnum.
            /// </summary>
            public enum ObjectLengthEnum : int
            {
                Entry0 = 0,
                Entry1 = 1,
                Entry2 = 2,
                Entry3 = 3,
                Entry4 = 4,
            }
            /// <summary>
            /// Integer variable that offers exactly the choices 0 to 4 as display texts "0" to "4".
            /// Its Value property exposes the integer as ObjectLengthEnum.
            /// </summary>
            public class ObjectLengthT : IntVar
            {
                public ObjectLengthT(string name, VariantFactory varFactory)
                    :
                    base(name)
                {
                    // Marks this variable for saving, like the other members built in this file.
                    DefaultSaveData = true;
                    // Each display text maps to the integer of the same digit, so the text "3"
                    // stores the value 3.
                    ParaEnum e = new ParaEnum(false);
                    e.Add("0", 0);
                    e.Add("1", 1);
                    e.Add("2", 2);
                    e.Add("3", 3);
                    e.Add("4", 4);
                    EnumEntries = e;
                    // Sets the start value through its text form. "1" maps to the integer 1, which
                    // is Entry1 in ObjectLengthEnum.
                    SetValue("1", null);
                }
                public ObjectLengthT(ObjectLengthT source)
                    :
                    base(source)
                {
                }
                protected ObjectLengthT(ObjectLengthT source, bool beginInit, bool excludeExpressions)
                    :
                    base(source, beginInit, excludeExpressions)
                {
                }
                /// <summary>
                /// Typed view over the inherited integer. Assigning Entry4 stores 4, and reading a
                /// stored 2 yields Entry2.
                /// </summary>
                public CMXRC2VarsT.TypeSdoListEntryT.ObjectLengthEnum Value
                {
                    get
                    {
                        // A C# enum cast does not check its range, so a stored integer outside 0
                        // to 4 comes back as an unnamed enum value instead of throwing.
                        return (CMXRC2VarsT.TypeSdoListEntryT.ObjectLengthEnum) base.Value;
                    }
                    set
                    {
                        base.Value = (int) value;
                    }
                }
                /// <summary>
                /// Raw integer access that skips the enum cast, for callers that work with plain
                /// numbers.
                /// </summary>
                public int IntValue
                {
                    get
                    {
                        return base.Value;
                    }
                    set
                    {
                        base.Value = value;
                    }
                }
            }
        }
        public partial class TypeDeviceListEntryT : GenBaseComplexVar, CMXRC2VarsT.ITypeDeviceListEntryT
        {
            /// <summary>
            /// Typed shortcuts to the child variables. The name constructor sets them as it adds
            /// each member, and SetFields sets them in the copy constructors.
            /// </summary>
            private BoolVar displayEnable;
            private TypePeripheralDeviceTypeT type;
            private StringVar deviceName;
            private IntVar cANID;
            private BoolVar activated;
            private StringVar sdoList;
            private IntVar sdoListCount;
            private SdoListEntryT sdoListEntry;
            private StringVar comment;
            private CyclicIOsT cyclicIOs;
            /// <summary>
            /// Builds a device entry from scratch. The children are added in a fixed order, and
            /// each field captures the instance it adds, so no lookup is needed on this path.
            /// </summary>
            public TypeDeviceListEntryT(string name, VariantFactory varFactory)
                :
                base(name)
            {
                DefaultSaveData = true;
                base.Add(this.displayEnable = new BoolVar("DisplayEnable"));
                base.Add(this.type = new TypePeripheralDeviceTypeT("Type", varFactory));
                base.Add(this.deviceName = new StringVar("DeviceName"));
                base.Add(this.cANID = new IntVar("CANID"));
                base.Add(this.activated = new BoolVar("Activated"));
                base.Add(this.sdoList = new StringVar("SdoList"));
                base.Add(this.sdoListCount = new IntVar("SdoListCount"));
                base.Add(this.sdoListEntry = new SdoListEntryT("SdoListEntry", varFactory));
                base.Add(this.comment = new StringVar("Comment"));
                base.Add(this.cyclicIOs = new CyclicIOsT("CyclicIOs", varFactory));
                // Sets the save flag on the simple members one by one. SdoListEntry and CyclicIOs
                // set the same flag inside their own constructors.
                this.displayEnable.DefaultSaveData = true;
                this.comment.DefaultSaveData = true;
                this.sdoListCount.DefaultSaveData = true;
                this.sdoList.DefaultSaveData = true;
                // SdoList starts as the text "SDO:(0)" rather than empty.
                this.sdoList.SetValue("SDO:(0)", null);
                this.activated.DefaultSaveData = true;
                this.cANID.DefaultSaveData = true;
                this.deviceName.DefaultSaveData = true;
                // Set after all ten members are added, so the member set of a device entry is
                // locked.
                base.Fixed = true;
            }
            /// <summary>
            /// Both copy constructors bypass the Add calls, so they rely on SetFields to find the
            /// members again by the same names used above.
            /// </summary>
            public TypeDeviceListEntryT(CMXRC2VarsT.TypeDeviceListEntryT source)
                :
                base(source)
            {
                SetFields();
            }
            protected TypeDeviceListEntryT(CMXRC2VarsT.TypeDeviceListEntryT source, bool beginInit, bool excludeExpressions)
                :
                base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            /// <summary>
            /// Validators are added after base.DoInit. SdoList and CANID refer to DisplayEnable in
            /// their third argument, while both DeviceName validators pass null there.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The validator sits on the SdoList string, but its expression tests the sibling
                // SdoListEntry array, so errors in any SDO entry are reported on SdoList.
                sdoList.AddValidator(new Validator("IsValid({SdoListEntry})", "ValidationMessage_SdoListContainsErrors", "{DisplayEnable}", true, calcFactory));
                // Inclusive range check: 1 and 127 pass, while 0 and 128 fail. The single & joins
                // the two comparisons inside the expression string.
                cANID.AddValidator(new Validator("{this} >= 1 & {this} <= 127", "ValidationMessage_InvalidCanID", "{DisplayEnable}", true, calcFactory));
                // Two independent checks run on the name: the allowed character set, and that the
                // name is not in the runtime's reserved identifier list.
                deviceName.AddValidator(new Validator("IsValidTaltetoName({this})", "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));
                deviceName.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})", "ValidationMessage_NameIsReservedIdentifier", null, true, calcFactory));
            }
            /// <summary>
            /// Keep these names in step with the constructor's Add calls. A renamed member breaks
            /// every copied device entry.
            /// </summary>
            private void SetFields()
            {
                displayEnable = (BoolVar)Members["DisplayEnable"];
                this.type = (TypePeripheralDeviceTypeT) Members["Type"];
                deviceName = (StringVar) Members["DeviceName"];
                cANID = (IntVar) Members["CANID"];
                activated = (BoolVar) Members["Activated"];
                sdoList = (StringVar) Members["SdoList"];
                sdoListCount = (IntVar) Members["SdoListCount"];
                sdoListEntry = (SdoListEntryT) Members["SdoListEntry"];
                comment = (StringVar) Members["Comment"];
                cyclicIOs = (CyclicIOsT) Members["CyclicIOs"];
            }
            #region ITypeDeviceListEntry Members

            BoolVar CMXRC2VarsT.ITypeDeviceListEntryT.DisplayEnable
            {
                get { return displayEnable; }
            }

            CMXRC2VarsT.TypePeripheralDeviceTypeT CMXRC2VarsT.ITypeDeviceListEntryT.Type
            {
                get { return type; }
            }

            StringVar CMXRC2VarsT.ITypeDeviceListEntryT.DeviceName
            {
                get { return deviceName; }
            }

            IntVar CMXRC2VarsT.ITypeDeviceListEntryT.CANID
            {
                get { return cANID; }
            }

            BoolVar CMXRC2VarsT.ITypeDeviceListEntryT.Activated
            {
                get { return activated; }
            }

            StringVar CMXRC2VarsT.ITypeDeviceListEntryT.SdoList
            {
                get { return sdoList; }
            }

            IntVar CMXRC2VarsT.ITypeDeviceListEntryT.SdoListCount
            {
                get { return sdoListCount; }
            }

           /// <summary>
           /// The field's concrete type SdoListEntryT is returned through its interface
           /// ISdoListEntryT.
           /// </summary>
           CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT CMXRC2VarsT.ITypeDeviceListEntryT.SdoListEntry
            {
                get { return sdoListEntry; }
            }

            StringVar CMXRC2VarsT.ITypeDeviceListEntryT.Comment
            {
                get { return comment; }
            }

            CMXRC2VarsT.TypeDeviceListEntryT.ICyclicIOsT CMXRC2VarsT.ITypeDeviceListEntryT.CyclicIOs
            {
                get { return cyclicIOs; }
            }

            /// <summary>
            /// Returns this instance, so code holding the interface can get back to the concrete
            /// TypeDeviceListEntryT.
            /// </summary>
            CMXRC2VarsT.TypeDeviceListEntryT CMXRC2VarsT.ITypeDeviceListEntryT.GetVar()
            {
                return this;
            }

            #endregion
            /// <summary>
            /// Array of SDO entries that uses a TypeSdoListEntryT named "Entry" as its template
            /// member.
            /// </summary>
            public class SdoListEntryT : GenBaseArrayVar, CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT
            {
                /// <summary>
                /// The template goes to the base constructor. The five elements Entry0 to Entry4
                /// are then added as separate instances, so a new array holds five entries.
                /// </summary>
                public SdoListEntryT(string name, VariantFactory varFactory)
                    :
                    base(name, new TypeSdoListEntryT("Entry", varFactory))
                {
                    DefaultSaveData = true;
                    // BeginInit is called on the template member only, not on the five added
                    // entries.
                    base.TemplateMember.BeginInit();
                    base.Add(new TypeSdoListEntryT("Entry0", varFactory));
                    base.Add(new TypeSdoListEntryT("Entry1", varFactory));
                    base.Add(new TypeSdoListEntryT("Entry2", varFactory));
                    base.Add(new TypeSdoListEntryT("Entry3", varFactory));
                    base.Add(new TypeSdoListEntryT("Entry4", varFactory));
                }
                public SdoListEntryT(CMXRC2VarsT.TypeDeviceListEntryT.SdoListEntryT source)
                    :
                    base(source)
                {
                }
                protected SdoListEntryT(CMXRC2VarsT.TypeDeviceListEntryT.SdoListEntryT source, bool beginInit, bool excludeExpressions)
                    :
                    base(source, beginInit, excludeExpressions)
                {
                }
                #region ISdoListEntry Members

                /// <summary>
                /// Casts the element at position i to ITypeSdoListEntryT. An element that does not
                /// implement that interface makes the cast throw.
                /// </summary>
                CMXRC2VarsT.ITypeSdoListEntryT CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT.this[int i]
                {
                    get { return (CMXRC2VarsT.ITypeSdoListEntryT) (base.Members[i]); }
                }

                /// <summary>
                /// Reports base.Count, which is 5 right after the name constructor and follows any
                /// later changes to the array.
                /// </summary>
                int CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT.GetCount()
                {
                    return base.Count;
                }

                CMXRC2VarsT.TypeDeviceListEntryT.SdoListEntryT CMXRC2VarsT.TypeDeviceListEntryT.ISdoListEntryT.GetVar()
                {
                    return this;
                }

                #endregion
            }
            public partial class CyclicIOsT : GenBaseComplexVar, CMXRC2VarsT.TypeDeviceListEntryT.ICyclicIOsT
            {
                private TypePeripheralIOCountT iOCount;
                private IOT iO;
                private IODummyT iODummy;
                /// <summary>
                /// Groups the IO count variable, the sixteen-item IO array and the IO dummy array,
                /// then locks the member set with Fixed.
                /// </summary>
                public CyclicIOsT(string name, VariantFactory varFactory)
                    :
                    base(name)
                {
                    DefaultSaveData = true;
                    base.Add(this.iOCount = new TypePeripheralIOCountT("IOCount", varFactory));
                    base.Add(this.iO = new IOT("IO", varFactory));
                    base.Add(this.iODummy = new IODummyT("IODummy", varFactory));
                    base.Fixed = true;
                }
                /// <summary>
                /// As in the parent types, the copy paths depend on SetFields to rebind the three
                /// typed fields by name.
                /// </summary>
                public CyclicIOsT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT source)
                    :
                    base(source)
                {
                    SetFields();
                }
                protected CyclicIOsT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT source, bool beginInit, bool excludeExpressions)
                    :
                    base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// The names "IOCount", "IO" and "IODummy" must match the Add calls in the name
                /// constructor.
                /// </summary>
                private void SetFields()
                {
                    iOCount = (TypePeripheralIOCountT)Members["IOCount"];
                    iO = (IOT) Members["IO"];
                    iODummy = (IODummyT) Members["IODummy"];
                }
                #region ICyclicIOs Members

                CMXRC2VarsT.TypePeripheralIOCountT CMXRC2VarsT.TypeDeviceListEntryT.ICyclicIOsT.IOCount
                {
                    get { return iOCount; }
                }

                CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIOT CMXRC2VarsT.TypeDeviceListEntryT.ICyclicIOsT.IO
                {
                    get { return iO; }
                }

                CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIODummyT CMXRC2VarsT.TypeDeviceListEntryT.ICyclicIOsT.IODummy
                {
                    get { return iODummy; }
                }

                CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT CMXRC2VarsT.TypeDeviceListEntryT.ICyclicIOsT.GetVar()
                {
                    return this;
                }

                #endregion
                /// <summary>
                /// Array of cyclic IO items whose template is an ItemT named "Item".
                /// </summary>
                public class IOT : GenBaseArrayVar, CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIOT
                {
                    /// <summary>
                    /// After BeginInit on the template, sixteen items named Item0 to Item15 are
                    /// added, so GetCount returns 16 on a new instance.
                    /// </summary>
                    public IOT(string name, VariantFactory varFactory)
                        :
                        base(name, new ItemT("Item", varFactory))
                    {
                        DefaultSaveData = true;
                        base.TemplateMember.BeginInit();
                        base.Add(new ItemT("Item0", varFactory));
                        base.Add(new ItemT("Item1", varFactory));
                        base.Add(new ItemT("Item2", varFactory));
                        base.Add(new ItemT("Item3", varFactory));
                        base.Add(new ItemT("Item4", varFactory));
                        base.Add(new ItemT("Item5", varFactory));
                        base.Add(new ItemT("Item6", varFactory));
                        base.Add(new ItemT("Item7", varFactory));
                        base.Add(new ItemT("Item8", varFactory));
                        base.Add(new ItemT("Item9", varFactory));
                        base.Add(new ItemT("Item10", varFactory));
                        base.Add(new ItemT("Item11", varFactory));
                        base.Add(new ItemT("Item12", varFactory));
                        base.Add(new ItemT("Item13", varFactory));
                        base.Add(new ItemT("Item14", varFactory));
                        base.Add(new ItemT("Item15", varFactory));
                    }
                    public IOT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT source)
                        :
                        base(source)
                    {
                    }
                    protected IOT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT source, bool beginInit, bool excludeExpressions)
                        :
                        base(source, beginInit, excludeExpressions)
                    {
                    }
                    #region IIO Members

                    /// <summary>
                    /// Casts member i to IOT.IItemT, which is the IO item interface and not the
                    /// dummy one.
                    /// </summary>
                    CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIOT.this[int i]
                    {
                        get { return (CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT) (base.Members[i]); }
                    }

                    /// <summary>
                    /// Returns base.Count, which is 16 after construction.
                    /// </summary>
                    int CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIOT.GetCount()
                    {
                        return base.Count;
                    }

                    CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIOT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    /// <summary>
                    /// Read access to one IO item: its attribute number, its name, its comment, and
                    /// its concrete variable through GetVar.
                    /// </summary>
                    public interface IItemT
                    {
                        IntVar IOAttribute { get;}
                        StringVar Name { get;}
                        StringVar Comment { get;}
                        CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.ItemT GetVar();
                    }
                    /// <summary>
                    /// One cyclic IO entry with three saved children and a locked member set.
                    /// </summary>
                    public class ItemT : GenBaseComplexVar, CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT
                    {
                        private IntVar iOAttribute;
                        private StringVar name;
                        private StringVar comment;
                        /// <summary>
                        /// The name parameter is the item's own variable name, such as "Item3". The
                        /// field this.name refers to the child StringVar "Name" instead.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory)
                            :
                            base(name)
                        {
                            DefaultSaveData = true;
                            base.Add(this.iOAttribute = new IntVar("IOAttribute"));
                            base.Add(this.name = new StringVar("Name"));
                            base.Add(this.comment = new StringVar("Comment"));
                            this.comment.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            this.iOAttribute.DefaultSaveData = true;
                            // Fixed is set last, after all three children are added and flagged
                            // for saving.
                            base.Fixed = true;
                        }
                        /// <summary>
                        /// The copy constructors rebind iOAttribute, name and comment through
                        /// SetFields, because the field assignments in the Add calls do not run
                        /// here.
                        /// </summary>
                        public ItemT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.ItemT source)
                            :
                            base(source)
                        {
                            SetFields();
                        }
                        protected ItemT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.ItemT source, bool beginInit, bool excludeExpressions)
                            :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// These are the same two name checks used for DeviceName: allowed
                        /// characters and no reserved identifier, with no DisplayEnable reference.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            this.name.AddValidator(new Validator("IsValidTaltetoName({this})", "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));
                            this.name.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})", "ValidationMessage_NameIsReservedIdentifier", null, true, calcFactory));
                        }
                        /// <summary>
                        /// Qualifying with this avoids any confusion with constructor parameters
                        /// that are also called name.
                        /// </summary>
                        private void SetFields()
                        {
                            this.iOAttribute = (IntVar)this.Members["IOAttribute"];
                            this.name = (StringVar)this.Members["Name"];
                            this.comment = (StringVar)this.Members["Comment"];
                        }
                        #region IItem Members

                        IntVar CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT.IOAttribute
                        {
                            get { return this.iOAttribute; }
                        }

                        StringVar CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT.Name
                        {
                            get { return this.name; }
                        }

                        StringVar CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT.Comment
                        {
                            get { return this.comment; }
                        }

                        CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.ItemT CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                }
                public partial class IODummyT : GenBaseArrayVar, CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIODummyT
                {
                    /// <summary>
                    /// Passes an ItemT template of this array's own nested type and calls BeginInit
                    /// on it. No elements are added, so a new IODummyT starts with only the
                    /// template, unlike IOT with its sixteen items.
                    /// </summary>
                    public IODummyT(string name, VariantFactory varFactory)
                        :
                        base(name, new ItemT("Item", varFactory))
                    {
                        DefaultSaveData = true;
                        base.TemplateMember.BeginInit();
                    }
                    public IODummyT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT source)
                        :
                        base(source)
                    {
                    }
                    protected IODummyT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT source, bool beginInit, bool excludeExpressions)
                        :
                        base(source, beginInit, excludeExpressions)
                    {
                    }
                    #region IIODummy Members

                    /// <summary>
                    /// Casts element i to the dummy item interface IODummyT.IItemT, which differs
                    /// from IOT.IItemT.
                    /// </summary>
                    CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT.IItemT CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIODummyT.this[int i]
                    {
                        get { return (CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT.IItemT) (base.Members[i]); }
                    }

                    /// <summary>
                    /// Returns base.Count, which grows only as elements are added elsewhere, since
                    /// the name constructor adds none.
                    /// </summary>
                    int CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIODummyT.GetCount()
                    {
                        return base.Count;
                    }

                    CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIODummyT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    public partial class ItemT : GenBaseComplexVar, CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT.IItemT
                    {
                        private IntVar iOAttribute;
                        private StringVar name;
                        private StringVar comment;
                        /// <summary>
                        /// Builds the same three children as the IO item, IOAttribute, Name and
                        /// Comment, each flagged for saving, then locks the member set.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory)
                            :
                            base(name)
                        {
                            DefaultSaveData = true;
                            base.Add(this.iOAttribute = new IntVar("IOAttribute"));
                            base.Add(this.name = new StringVar("Name"));
                            base.Add(this.comment = new StringVar("Comment"));
                            this.comment.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            this.iOAttribute.DefaultSaveData = true;
                            base.Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructors call SetFields so that the typed fields point at this
                        /// instance's Members entries.
                        /// </summary>
                        public ItemT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT.ItemT source)
                            :
                            base(source)
                        {
                            SetFields();
                        }
                        protected ItemT(CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IODummyT.ItemT source, bool beginInit, bool excludeExpressions)
                            :
                            base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                    }
                }
            }
        }


    }
}
