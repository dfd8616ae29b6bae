//--------------------------------------------------------------------------
// 
//   PlugInVarsT for variable type CMXRC2VarsT.
//
//--------------------------------------------------------------------------

#region Using Directives

using System;
using System.Collections;

using Zallevia.Common;
using Zallevia.Common.Classes;
using Zallevia.Common.Expressions;
using Zallevia.EditorSDK.ErrorHandling;
using Zallevia.EditorSDK.Services;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Services.Implementation;

#endregion Using Directives

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// ComplexVarT for Variable CMXRC2Vars.
    /// </summary>
    public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
    {
        #region TypeCardT

        /// <summary>
        /// ComplexVar for Variable TypeCard.
        /// </summary>
        public partial class TypeCardT : GenBaseComplexVar, CMXRC2VarsT.ITypeCardT
        {
            #region AnalogCurrentT

            /// <summary>
            /// ComplexVar for Variable AnalogCurrent.
            /// </summary>
            public partial class AnalogCurrentT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.IAnalogCurrentT
            {
                #region ConfigListT

                /// <summary>
                /// ComplexVar for list ConfigList.
                /// </summary>
                public partial class ConfigListT : GenBaseArrayVar, CMXRC2VarsT.TypeCardT.AnalogCurrentT.IConfigListT
                {
                    #region EntryT

                    /// <summary>
                    /// ComplexVar for Variable Entry.
                    /// </summary>
                    public partial class EntryT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT
                    {
                        #region Private Methods

                        /// <summary>
                        /// Describes a card-type configuration as a tree of variable objects:
                        /// analog-current, IO, second-encoder, temperature and encoder sections,
                        /// each made of typed members or of lists of entry objects. A composite's
                        /// main constructor creates its members with Add under fixed names and
                        /// caches them in typed fields. Its copy constructors pass the source to
                        /// the base constructor and then call SetFields, which rebinds those fields
                        /// by looking the same names up in Members. List types receive a template
                        /// entry in their base constructor call, call BeginInit on TemplateMember,
                        /// and hand out elements by casting Members[index] to the entry interface.
                        /// Members are exposed through explicit interface implementations, and the
                        /// GetVar methods return the concrete object. Entry and channel types that
                        /// check input attach expression validators in DoInit, after base.DoInit
                        /// has run.
                        /// </summary>
                        private void SetFields()
                        {
                            // Each key must match the name the member was registered under; if the
                            // member stored under a key is of another type, the cast throws
                            // InvalidCastException and the rest of the fields are left unbound.
                            type = (TypeAnalogEntryTypeT)Members["Type"];
                            name = (StringVar)Members["Name"];
                            // The cast target must be the same type that the Mode property of
                            // IEntryT returns, because the getter hands this field out unchanged.
                            mode = (TypeAnalogModeCurrentT)Members["Mode"];
                            suppressSensorError = (BoolVar)Members["SuppressSensorError"];
                            rCVisible = (BoolVar)Members["RCVisible"];
                            // These six keys are the complete set that the six interface
                            // properties below read from, one field per property.
                            comment = (StringVar)Members["Comment"];
                        }

                        #endregion Private Methods

                        #region IEntryT Members

                        /// <summary>
                        /// Implemented explicitly, so Type can only be read through a reference
                        /// typed as IEntryT, not through a variable of type EntryT.
                        /// </summary>
                        TypeAnalogEntryTypeT CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Type
                        {
                            // Reads the cached field instead of looking the member up in Members
                            // again, so it returns the object that SetFields bound.
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Type

                                #endregion
                                return type;
                            }
                        }
                        /// <summary>
                        /// Callers receive the StringVar object itself rather than its text, and it
                        /// is the same object held in Members under "Name".
                        /// </summary>
                        StringVar CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Name
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Name

                                #endregion
                                return name;
                            }
                        }
                        /// <summary>
                        /// Mode is typed as TypeAnalogModeCurrentT; an explicit implementation must
                        /// use exactly the type declared in IEntryT.
                        /// </summary>
                        TypeAnalogModeCurrentT CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Mode
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Mode

                                #endregion
                                return mode;
                            }
                        }
                        /// <summary>
                        /// Returned as a BoolVar object, not a bool; RCVisible below follows the
                        /// same pattern.
                        /// </summary>
                        BoolVar CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.SuppressSensorError
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.SuppressSensorError

                                #endregion
                                return suppressSensorError;
                            }
                        }
                        BoolVar CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.RCVisible
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.RCVisible

                                #endregion
                                return rCVisible;
                            }
                        }
                        /// <summary>
                        /// As in each getter here, the empty user-code region sits before the
                        /// return, so any code placed there runs on every read of the property.
                        /// </summary>
                        StringVar CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Comment
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.Comment

                                #endregion
                                return comment;
                            }
                        }
                        /// <summary>
                        /// Hands back this same instance typed as the concrete EntryT, so code
                        /// holding only IEntryT can reach the class itself, for example to call the
                        /// public copy constructor that takes an EntryT.
                        /// </summary>
                        CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.EntryT CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT.GetVar()
                        {
                            return this;
                        }

                        #endregion IEntryT Members
                    }

                    #endregion EntryT

                    #region IEntryT

                    /// <summary>
                    /// Interface for ComplexVar Entry.
                    /// </summary>
                    public interface IEntryT
                    {
                        #region Properties

                        /// <summary>
                        /// The interface has no setters, so none of these member objects can be
                        /// replaced through it; only the objects returned can be worked on.
                        /// </summary>
                        TypeAnalogEntryTypeT Type
                        {
                            get;
                        }
                        StringVar Name
                        {
                            get;
                        }
                        /// <summary>
                        /// Whatever type is declared here must equal the type of the field cast
                        /// from Members["Mode"], or the explicit implementation would not compile.
                        /// </summary>
                        TypeAnalogModeCurrentT Mode
                        {
                            get;
                        }
                        BoolVar SuppressSensorError
                        {
                            get;
                        }
                        BoolVar RCVisible
                        {
                            get;
                        }
                        StringVar Comment
                        {
                            get;
                        }

                        #endregion Properties

                        #region Methods

                        /// <summary>
                        /// Returns ConfigListT.EntryT, the concrete class, which is the type the
                        /// EntryT copy constructors accept.
                        /// </summary>
                        new ConfigListT.EntryT GetVar();
                        #endregion Methods

                    }

                    #endregion IEntryT
                }

                #endregion ConfigListT

                #region IConfigListT

                /// <summary>
                /// Interface for ComplexVar ConfigList.
                /// </summary>
                public interface IConfigListT : IEnumerable
                {
                    #region Properties

                    /// <summary>
                    /// Read-only positional access with entries typed as IEntryT; without a setter,
                    /// entries cannot be swapped through this interface.
                    /// </summary>
                    ConfigListT.IEntryT this[int index]
                    {
                        get;
                    }

                    #endregion Properties

                    #region Methods

                    /// <summary>
                    /// Together with the indexer this lets callers walk entries by position;
                    /// enumeration through the inherited IEnumerable yields untyped objects that
                    /// would each need a cast.
                    /// </summary>
                    new int GetCount();
                    /// <summary>
                    /// Gives interface users the concrete list object.
                    /// </summary>
                    new ConfigListT GetVar();
                    #endregion Methods

                }

                #endregion IConfigListT
            }

            #endregion AnalogCurrentT

            #region IoT

            /// <summary>
            /// ComplexVar for Variable Io.
            /// </summary>
            public class IoT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.IIoT
            {
                #region NameListT

                /// <summary>
                /// ComplexVar for list NameList.
                /// </summary>
                public class NameListT : GenBaseArrayVar, CMXRC2VarsT.TypeCardT.IoT.INameListT
                {
                    #region EntryT

                    /// <summary>
                    /// ComplexVar for Variable Entry.
                    /// </summary>
                    public class EntryT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT
                    {
                        #region Private Fields

                        /// <summary>
                        /// Cached references to the four members; they are assigned only in the
                        /// main constructor or by SetFields, so each stays null until one of these
                        /// has run.
                        /// </summary>
                        private TypeNameListEntryTypeT type;
                        private StringVar name;
                        private BoolVar rCVisible;
                        private StringVar comment;

                        #endregion Private Fields

                        #region EntryT

                        /// <summary>
                        /// Constructor for EntryT.
                        /// </summary>
                        /// <param name="name">Name of the variable</param>
                        /// <param name="varFactory">Current VarFactory</param>
                        public EntryT(String name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region User Code for Constructor EntryT

                            #endregion

                            // The entry itself is marked first; below, only Name, RCVisible and
                            // Comment are marked individually, and Type keeps its own default.
                            DefaultSaveData = true;
                            // Type is the one member here whose constructor takes varFactory; the
                            // StringVar and BoolVar members are built from a name alone. The
                            // string "Type" is also the key SetFields later uses.
                            Add(type = new TypeNameListEntryTypeT("Type", varFactory));
                            // this.name is needed because the constructor parameter is also called
                            // name; without the prefix the new StringVar would be assigned to the
                            // parameter and the field would stay null.
                            Add(this.name = new StringVar("Name"));
                            Add(rCVisible = new BoolVar("RCVisible"));
                            Add(comment = new StringVar("Comment"));
                            // DefaultSaveData is set on three of the four members after all four
                            // have been added.
                            comment.DefaultSaveData = true;
                            rCVisible.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            // Set after the last Add, once all four members exist. A new member
                            // would need an Add above this line, a matching key in SetFields and a
                            // property in IEntryT.
                            Fixed = true;
                        }

                        #endregion EntryT

                        #region EntryT

                        /// <summary>
                        /// Copy-Constructor for EntryT.
                        /// </summary>
                        /// <param name="source">Source object for Copy-Constructor.</param>
                        public EntryT(EntryT source)
                            : base(source)
                        {
                            #region User Code for Copy-Constructor EntryT

                            #endregion

                            // The copy constructor never assigns the fields itself, so without
                            // SetFields every field would stay null and each getter would return
                            // null.
                            SetFields();
                        }

                        #endregion EntryT

                        #region EntryT

                        /// <summary>
                        /// Protected Copy-Constructor for EntryT.
                        /// </summary>
                        /// <param name="source">Source object for Copy-Constructor.</param>
                        /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                        /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                        protected EntryT(EntryT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            #region User Code for Copy-Constructor EntryT

                            #endregion

                            // beginInit and excludeExpressions are only handed to the base
                            // constructor; after it returns, the fields are rebound exactly as in
                            // the public copy constructor.
                            SetFields();
                        }

                        #endregion EntryT

                        #region Protected Methods

                        /// <summary>
                        /// Validators are added here rather than in the constructor because they
                        /// need calcFactory, which only this method receives; base.DoInit is called
                        /// before any of them is added.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // The braced {this} in the expression stands for the member the
                            // validator is added to, here comment; the second argument is the
                            // ValidationMessage_ key paired with the check.
                            comment.AddValidator(new Validator("IsValidUserMessage({this})", "ValidationMessage_OptionCardCommentContainsIncorrectCharacters", null, true, calcFactory));
                            // Name receives two validators in this order: the character check,
                            // then the reserved-identifier check. Unlike the temperature channel,
                            // no StrLen check is added for this entry.
                            name.AddValidator(new Validator("IsValidTaltetoName({this})", "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));
                            // The leading ! negates the call, so the expression is true only when
                            // the name is not among Runtime.ReservedIdentifiers; for a name found
                            // there it is false.
                            name.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})", "ValidationMessage_NameIsReservedIdentifier", null, true, calcFactory));
                        }

                        #endregion Protected Methods

                        #region Private Methods

                        /// <summary>
                        /// The keys must match the names given to the member constructors: "Type",
                        /// "Name", "RCVisible" and "Comment". Renaming a member means changing both
                        /// places together.
                        /// </summary>
                        private void SetFields()
                        {
                            type = (TypeNameListEntryTypeT)Members["Type"];
                            name = (StringVar)Members["Name"];
                            rCVisible = (BoolVar)Members["RCVisible"];
                            comment = (StringVar)Members["Comment"];
                        }

                        #endregion Private Methods

                        #region IEntryT Members

                        /// <summary>
                        /// As with every property here, it can be reached only through the
                        /// NameListT.IEntryT interface.
                        /// </summary>
                        TypeNameListEntryTypeT CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.Type
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.Type

                                #endregion
                                return type;
                            }
                        }
                        /// <summary>
                        /// Returns the same StringVar that DoInit attached the character and
                        /// reserved-identifier validators to, so callers work on the validated
                        /// object.
                        /// </summary>
                        StringVar CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.Name
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.Name

                                #endregion
                                return name;
                            }
                        }
                        /// <summary>
                        /// Comes back as the BoolVar object registered under "RCVisible".
                        /// </summary>
                        BoolVar CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.RCVisible
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.RCVisible

                                #endregion
                                return rCVisible;
                            }
                        }
                        /// <summary>
                        /// This is the StringVar that carries the IsValidUserMessage validator
                        /// added in DoInit.
                        /// </summary>
                        StringVar CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.Comment
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.Comment

                                #endregion
                                return comment;
                            }
                        }
                        /// <summary>
                        /// Exposes the concrete EntryT so interface users can, for instance, pass
                        /// it to the public copy constructor.
                        /// </summary>
                        CMXRC2VarsT.TypeCardT.IoT.NameListT.EntryT CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT.GetVar()
                        {
                            return this;
                        }

                        #endregion IEntryT Members
                    }

                    #endregion EntryT

                    #region IEntryT

                    /// <summary>
                    /// Interface for ComplexVar Entry.
                    /// </summary>
                    public interface IEntryT
                    {
                        #region Properties

                        /// <summary>
                        /// Declares only getters, so code using the interface cannot replace Type,
                        /// Name, RCVisible or Comment.
                        /// </summary>
                        TypeNameListEntryTypeT Type
                        {
                            get;
                        }
                        StringVar Name
                        {
                            get;
                        }
                        BoolVar RCVisible
                        {
                            get;
                        }
                        StringVar Comment
                        {
                            get;
                        }

                        #endregion Properties

                        #region Methods

                        /// <summary>
                        /// Return type is the concrete NameListT.EntryT.
                        /// </summary>
                        new NameListT.EntryT GetVar();
                        #endregion Methods

                    }

                    #endregion IEntryT

                    #region NameListT

                    /// <summary>
                    /// Constructor for NameListT.
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Current VarFactory</param>
                    public NameListT(String name, VariantFactory varFactory)
                        : base(name, new EntryT("Entry", varFactory))
                    {
                        // The template handed to the base is a fresh EntryT named "Entry", built
                        // with the same varFactory; after that, the list marks itself as saved by
                        // default.
                        DefaultSaveData = true;
                        // BeginInit is invoked on TemplateMember as the final step of
                        // construction; neither copy constructor below repeats it.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy-Constructor for NameListT.
                    /// </summary>
                    /// <param name="source">Source object for Copy-Constructor.</param>
                    public NameListT(NameListT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected Copy-Constructor for NameListT.
                    /// </summary>
                    /// <param name="source">Source object for Copy-Constructor.</param>
                    /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                    /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                    protected NameListT(NameListT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #endregion NameListT

                    #region INameListT Members

                    /// <summary>
                    /// Casts the element at the given position to the entry interface; an element
                    /// that does not implement it makes the cast throw InvalidCastException.
                    /// </summary>
                    CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT CMXRC2VarsT.TypeCardT.IoT.INameListT.this[int index]
                    {
                        get
                        {
                            return (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT)Members[index];
                        }
                    }
                    /// <summary>
                    /// Returns the base Count; for a loop from 0 to GetCount() - 1 over the
                    /// indexer, a list of three entries gives 3 and positions 0, 1 and 2.
                    /// </summary>
                    int CMXRC2VarsT.TypeCardT.IoT.INameListT.GetCount()
                    {
                        return Count;
                    }
                    /// <summary>
                    /// Returns this list typed as NameListT.
                    /// </summary>
                    CMXRC2VarsT.TypeCardT.IoT.NameListT CMXRC2VarsT.TypeCardT.IoT.INameListT.GetVar()
                    {
                        return this;
                    }

                    #endregion INameListT Members
                }

                #endregion NameListT

                #region INameListT

                /// <summary>
                /// Interface for ComplexVar NameList.
                /// </summary>
                public interface INameListT : IEnumerable
                {
                    #region Properties

                    /// <summary>
                    /// Positional read of an entry as NameListT.IEntryT; no setter is declared.
                    /// </summary>
                    NameListT.IEntryT this[int index]
                    {
                        get;
                    }

                    #endregion Properties

                    #region Methods

                    /// <summary>
                    /// Entry count, paired with the indexer for position-based loops.
                    /// </summary>
                    new int GetCount();
                    new NameListT GetVar();
                    #endregion Methods

                }

                #endregion INameListT

                #region Private Fields

                /// <summary>
                /// The single member of IoT; it is assigned in the main constructor and rebound by
                /// SetFields in the copy constructors.
                /// </summary>
                private NameListT nameList;

                #endregion Private Fields

                #region IoT

                /// <summary>
                /// Constructor for IoT.
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Current VarFactory</param>
                public IoT(String name, VariantFactory varFactory)
                    : base(name)
                {
                    #region User Code for Constructor IoT

                    #endregion

                    // IoT is marked as saved by default before its only member is added.
                    DefaultSaveData = true;
                    // The list is created, registered under "NameList" and cached in one
                    // statement; SetFields must use that same key.
                    Add(nameList = new NameListT("NameList", varFactory));
                    // Set once NameList is in place.
                    Fixed = true;
                }

                #endregion IoT

                #region IoT

                /// <summary>
                /// Copy-Constructor for IoT.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                public IoT(IoT source)
                    : base(source)
                {
                    #region User Code for Copy-Constructor IoT

                    #endregion

                    // Without this call nameList would stay null and the NameList property would
                    // return null.
                    SetFields();
                }

                #endregion IoT

                #region IoT

                /// <summary>
                /// Protected Copy-Constructor for IoT.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                protected IoT(IoT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    #region User Code for Copy-Constructor IoT

                    #endregion

                    // Rebinds nameList just as the public copy constructor does; the two flags
                    // only reach the base.
                    SetFields();
                }

                #endregion IoT

                #region Private Methods

                private void SetFields()
                {
                    // Looks up "NameList", the key used when the list was added in the main
                    // constructor.
                    nameList = (NameListT)Members["NameList"];
                }

                #endregion Private Methods

                #region IIoT Members

                /// <summary>
                /// Returned as INameListT, which gives callers the typed indexer and GetCount; a
                /// plain foreach over it yields untyped objects.
                /// </summary>
                CMXRC2VarsT.TypeCardT.IoT.INameListT CMXRC2VarsT.TypeCardT.IIoT.NameList
                {
                    get
                    {
                        #region User Code for Get ICMXRC2VarsT.TypeCardT.IIoT.NameList

                        #endregion
                        return nameList;
                    }
                }
                /// <summary>
                /// Returns the concrete IoT.
                /// </summary>
                CMXRC2VarsT.TypeCardT.IoT CMXRC2VarsT.TypeCardT.IIoT.GetVar()
                {
                    return this;
                }

                #endregion IIoT Members
            }

            #endregion IoT

            #region Encoder2T

            /// <summary>
            /// ComplexVar for Variable Encoder2.
            /// </summary>
            public class Encoder2T : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.IEncoder2T
            {
                #region ConfigListT

                /// <summary>
                /// ComplexVar for list ConfigList.
                /// </summary>
                public class ConfigListT : GenBaseArrayVar, CMXRC2VarsT.TypeCardT.Encoder2T.IConfigListT
                {
                    #region EntryT

                    /// <summary>
                    /// ComplexVar for Variable Entry.
                    /// </summary>
                    public class EntryT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT
                    {
                        #region Private Fields

                        /// <summary>
                        /// Three of these fields hold types built with varFactory; dataBits is a
                        /// plain IntVar created from its name only.
                        /// </summary>
                        private TypeEncoder2BaudrateT baudrate;
                        private IntVar dataBits;
                        private TypeEncoder2DataCodeT dataCode;
                        private TypeEncoder2BitOrderT bitOrder;

                        #endregion Private Fields

                        #region EntryT

                        /// <summary>
                        /// Constructor for EntryT.
                        /// </summary>
                        /// <param name="name">Name of the variable</param>
                        /// <param name="varFactory">Current VarFactory</param>
                        public EntryT(String name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region User Code for Constructor EntryT

                            #endregion

                            // The entry is marked as saved by default before its four members are
                            // added.
                            DefaultSaveData = true;
                            // "Baudrate" here must match the key read back in SetFields.
                            Add(baudrate = new TypeEncoder2BaudrateT("Baudrate", varFactory));
                            // DataBits is a plain IntVar, so no factory is passed.
                            Add(dataBits = new IntVar("DataBits"));
                            Add(dataCode = new TypeEncoder2DataCodeT("DataCode", varFactory));
                            Add(bitOrder = new TypeEncoder2BitOrderT("BitOrder", varFactory));
                            // Only DataBits is marked individually; Baudrate, DataCode and
                            // BitOrder keep their own defaults.
                            dataBits.DefaultSaveData = true;
                            // Set after the fourth Add, so all members exist first.
                            Fixed = true;
                        }

                        #endregion EntryT

                        #region EntryT

                        /// <summary>
                        /// Copy-Constructor for EntryT.
                        /// </summary>
                        /// <param name="source">Source object for Copy-Constructor.</param>
                        public EntryT(EntryT source)
                            : base(source)
                        {
                            #region User Code for Copy-Constructor EntryT

                            #endregion

                            // Binds all four fields from this copy's Members; skipping it would
                            // leave each getter returning null.
                            SetFields();
                        }

                        #endregion EntryT

                        #region EntryT

                        /// <summary>
                        /// Protected Copy-Constructor for EntryT.
                        /// </summary>
                        /// <param name="source">Source object for Copy-Constructor.</param>
                        /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                        /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                        protected EntryT(EntryT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            #region User Code for Copy-Constructor EntryT

                            #endregion

                            // Same rebinding as the public copy constructor; beginInit and
                            // excludeExpressions are used only by the base.
                            SetFields();
                        }

                        #endregion EntryT

                        #region Protected Methods

                        /// <summary>
                        /// Unlike the name and channel entries, this override adds no validators of
                        /// its own, so these four members get only what base.DoInit sets up.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        #endregion Protected Methods

                        #region Private Methods

                        /// <summary>
                        /// Keys follow the member names from the main constructor: "Baudrate",
                        /// "DataBits", "DataCode" and "BitOrder".
                        /// </summary>
                        private void SetFields()
                        {
                            baudrate = (TypeEncoder2BaudrateT)Members["Baudrate"];
                            // DataBits is cast to IntVar, matching the type it was created with;
                            // any other stored type would throw InvalidCastException.
                            dataBits = (IntVar)Members["DataBits"];
                            dataCode = (TypeEncoder2DataCodeT)Members["DataCode"];
                            bitOrder = (TypeEncoder2BitOrderT)Members["BitOrder"];
                        }

                        #endregion Private Methods

                        #region IEntryT Members

                        /// <summary>
                        /// Reachable only through ConfigListT.IEntryT because of the explicit
                        /// implementation.
                        /// </summary>
                        TypeEncoder2BaudrateT CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.Baudrate
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.Baudrate

                                #endregion
                                return baudrate;
                            }
                        }
                        /// <summary>
                        /// Returns the IntVar object itself, not an int.
                        /// </summary>
                        IntVar CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.DataBits
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.DataBits

                                #endregion
                                return dataBits;
                            }
                        }
                        /// <summary>
                        /// Returns the member registered under "DataCode".
                        /// </summary>
                        TypeEncoder2DataCodeT CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.DataCode
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.DataCode

                                #endregion
                                return dataCode;
                            }
                        }
                        /// <summary>
                        /// Returns the member registered under "BitOrder".
                        /// </summary>
                        TypeEncoder2BitOrderT CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.BitOrder
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.BitOrder

                                #endregion
                                return bitOrder;
                            }
                        }
                        /// <summary>
                        /// Concrete-type access for callers that hold only the interface.
                        /// </summary>
                        CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.EntryT CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT.GetVar()
                        {
                            return this;
                        }

                        #endregion IEntryT Members
                    }

                    #endregion EntryT

                    #region IEntryT

                    /// <summary>
                    /// Interface for ComplexVar Entry.
                    /// </summary>
                    public interface IEntryT
                    {
                        #region Properties

                        /// <summary>
                        /// Every property is get-only, so the member objects cannot be replaced
                        /// through the interface.
                        /// </summary>
                        TypeEncoder2BaudrateT Baudrate
                        {
                            get;
                        }
                        IntVar DataBits
                        {
                            get;
                        }
                        TypeEncoder2DataCodeT DataCode
                        {
                            get;
                        }
                        TypeEncoder2BitOrderT BitOrder
                        {
                            get;
                        }

                        #endregion Properties

                        #region Methods

                        /// <summary>
                        /// Returns the concrete Encoder2T.ConfigListT.EntryT.
                        /// </summary>
                        new ConfigListT.EntryT GetVar();
                        #endregion Methods

                    }

                    #endregion IEntryT

                    #region ConfigListT

                    /// <summary>
                    /// Constructor for ConfigListT.
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Current VarFactory</param>
                    public ConfigListT(String name, VariantFactory varFactory)
                        : base(name, new EntryT("Entry", varFactory))
                    {
                        // Like the name list, the template given to the base is an EntryT named
                        // "Entry"; the list then marks itself as saved by default.
                        DefaultSaveData = true;
                        // Called once here; the copy constructors leave TemplateMember alone.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy-Constructor for ConfigListT.
                    /// </summary>
                    /// <param name="source">Source object for Copy-Constructor.</param>
                    public ConfigListT(ConfigListT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected Copy-Constructor for ConfigListT.
                    /// </summary>
                    /// <param name="source">Source object for Copy-Constructor.</param>
                    /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                    /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                    protected ConfigListT(ConfigListT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #endregion ConfigListT

                    #region IConfigListT Members

                    /// <summary>
                    /// Casts the element at the index to the entry interface; an element of another
                    /// type throws InvalidCastException.
                    /// </summary>
                    CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT CMXRC2VarsT.TypeCardT.Encoder2T.IConfigListT.this[int index]
                    {
                        get
                        {
                            return (CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT.IEntryT)Members[index];
                        }
                    }
                    /// <summary>
                    /// Count from the base class; with two configuration entries it returns 2, and
                    /// the indexer then serves positions 0 and 1.
                    /// </summary>
                    int CMXRC2VarsT.TypeCardT.Encoder2T.IConfigListT.GetCount()
                    {
                        return Count;
                    }
                    /// <summary>
                    /// Returns this list typed as the concrete ConfigListT.
                    /// </summary>
                    CMXRC2VarsT.TypeCardT.Encoder2T.ConfigListT CMXRC2VarsT.TypeCardT.Encoder2T.IConfigListT.GetVar()
                    {
                        return this;
                    }

                    #endregion IConfigListT Members
                }

                #endregion ConfigListT

                #region IConfigListT

                /// <summary>
                /// Interface for ComplexVar ConfigList.
                /// </summary>
                public interface IConfigListT : IEnumerable
                {
                    #region Properties

                    /// <summary>
                    /// Typed, read-only positional access to configuration entries.
                    /// </summary>
                    ConfigListT.IEntryT this[int index]
                    {
                        get;
                    }

                    #endregion Properties

                    #region Methods

                    /// <summary>
                    /// Used together with the indexer for loops by position.
                    /// </summary>
                    new int GetCount();
                    new ConfigListT GetVar();
                    #endregion Methods

                }

                #endregion IConfigListT

                #region Private Fields

                /// <summary>
                /// The single member of Encoder2T, cached for the ConfigList getter.
                /// </summary>
                private ConfigListT configList;

                #endregion Private Fields

                #region Encoder2T

                /// <summary>
                /// Constructor for Encoder2T.
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Current VarFactory</param>
                public Encoder2T(String name, VariantFactory varFactory)
                    : base(name)
                {
                    #region User Code for Constructor Encoder2T

                    #endregion

                    // Encoder2T is marked as saved by default before its member is added.
                    DefaultSaveData = true;
                    // Registers the list under "ConfigList", the same key SetFields reads.
                    Add(configList = new ConfigListT("ConfigList", varFactory));
                    // Set after the only Add.
                    Fixed = true;
                }

                #endregion Encoder2T

                #region Encoder2T

                /// <summary>
                /// Copy-Constructor for Encoder2T.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                public Encoder2T(Encoder2T source)
                    : base(source)
                {
                    #region User Code for Copy-Constructor Encoder2T

                    #endregion

                    // Rebinds configList; without it the ConfigList property would return null.
                    SetFields();
                }

                #endregion Encoder2T

                #region Encoder2T

                /// <summary>
                /// Protected Copy-Constructor for Encoder2T.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                protected Encoder2T(Encoder2T source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    #region User Code for Copy-Constructor Encoder2T

                    #endregion

                    // Same rebinding; the extra flags only reach the base constructor.
                    SetFields();
                }

                #endregion Encoder2T

                #region Private Methods

                private void SetFields()
                {
                    // Key "ConfigList" matches the name given in the main constructor.
                    configList = (ConfigListT)Members["ConfigList"];
                }

                #endregion Private Methods

                #region IEncoder2T Members

                /// <summary>
                /// Exposed as IConfigListT so callers get the typed indexer and GetCount.
                /// </summary>
                CMXRC2VarsT.TypeCardT.Encoder2T.IConfigListT CMXRC2VarsT.TypeCardT.IEncoder2T.ConfigList
                {
                    get
                    {
                        #region User Code for Get ICMXRC2VarsT.TypeCardT.IEncoder2T.ConfigList

                        #endregion
                        return configList;
                    }
                }
                /// <summary>
                /// Returns the concrete Encoder2T.
                /// </summary>
                CMXRC2VarsT.TypeCardT.Encoder2T CMXRC2VarsT.TypeCardT.IEncoder2T.GetVar()
                {
                    return this;
                }

                #endregion IEncoder2T Members
            }

            #endregion Encoder2T

            #region TemperatureT

            /// <summary>
            /// ComplexVar for Variable Temperature.
            /// </summary>
            public class TemperatureT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.ITemperatureT
            {
                #region ChannelListT

                /// <summary>
                /// ComplexVar for list ChannelList.
                /// </summary>
                public class ChannelListT : GenBaseArrayVar, CMXRC2VarsT.TypeCardT.TemperatureT.IChannelListT
                {
                    #region ChannelT

                    /// <summary>
                    /// ComplexVar for Variable Channel.
                    /// </summary>
                    public class ChannelT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT
                    {
                        #region Private Fields

                        /// <summary>
                        /// Listed in the order of the Add calls below: Name, Type,
                        /// SuppressSensorError, Comment. Both name and comment receive validators
                        /// in DoInit.
                        /// </summary>
                        private StringVar name;
                        private TypeTemperatureSensorTypeT type;
                        private BoolVar suppressSensorError;
                        private StringVar comment;

                        #endregion Private Fields

                        #region ChannelT

                        /// <summary>
                        /// Constructor for ChannelT.
                        /// </summary>
                        /// <param name="name">Name of the variable</param>
                        /// <param name="varFactory">Current VarFactory</param>
                        public ChannelT(String name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region User Code for Constructor ChannelT

                            #endregion

                            // The channel is marked as saved by default before its members are
                            // added.
                            DefaultSaveData = true;
                            // this.name is required because the constructor parameter has the same
                            // name; without it the field would stay null.
                            Add(this.name = new StringVar("Name"));
                            // Type is the only member here built with varFactory.
                            Add(type = new TypeTemperatureSensorTypeT("Type", varFactory));
                            Add(suppressSensorError = new BoolVar("SuppressSensorError"));
                            Add(comment = new StringVar("Comment"));
                            // Comment, SuppressSensorError and Name are marked individually; Type
                            // keeps its own default.
                            comment.DefaultSaveData = true;
                            suppressSensorError.DefaultSaveData = true;
                            this.name.DefaultSaveData = true;
                            // Set after the fourth Add.
                            Fixed = true;
                        }

                        #endregion ChannelT

                        #region ChannelT

                        /// <summary>
                        /// Copy-Constructor for ChannelT.
                        /// </summary>
                        /// <param name="source">Source object for Copy-Constructor.</param>
                        public ChannelT(ChannelT source)
                            : base(source)
                        {
                            #region User Code for Copy-Constructor ChannelT

                            #endregion

                            // Without SetFields, every field would stay null, and DoInit would
                            // then fail with a NullReferenceException when it adds validators to
                            // comment and name.
                            SetFields();
                        }

                        #endregion ChannelT

                        #region ChannelT

                        /// <summary>
                        /// Protected Copy-Constructor for ChannelT.
                        /// </summary>
                        /// <param name="source">Source object for Copy-Constructor.</param>
                        /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                        /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                        protected ChannelT(ChannelT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            #region User Code for Copy-Constructor ChannelT

                            #endregion

                            // Same rebinding as the public copy constructor; beginInit and
                            // excludeExpressions only reach the base.
                            SetFields();
                        }

                        #endregion ChannelT

                        #region Protected Methods

                        /// <summary>
                        /// base.DoInit runs first; the validators below need calcFactory, which the
                        /// constructors never receive.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // The comment check uses the same expression and message key as the
                            // name-list entry.
                            comment.AddValidator(new Validator("IsValidUserMessage({this})", "ValidationMessage_OptionCardCommentContainsIncorrectCharacters", null, true, calcFactory));
                            // The name's checks are added in this order: characters, reserved
                            // identifiers, then length.
                            name.AddValidator(new Validator("IsValidTaltetoName({this})", "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));
                            // Because of the !, the expression holds only when the name is not in
                            // Runtime.ReservedIdentifiers.
                            name.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})", "ValidationMessage_NameIsReservedIdentifier", null, true, calcFactory));
                            // The one check the name-list entry lacks: for a name "T1", StrLen
                            // gives 2 and 2 > 0 is true, while an empty name gives 0 and the
                            // expression is false, paired with the
                            // ValidationMessage_InputNecessary key.
                            name.AddValidator(new Validator("StrLen({this}) > 0", "ValidationMessage_InputNecessary", null, true, calcFactory));
                        }

                        #endregion Protected Methods

                        #region Private Methods

                        /// <summary>
                        /// Keys must match the names passed to the member constructors: "Name",
                        /// "Type", "SuppressSensorError" and "Comment".
                        /// </summary>
                        private void SetFields()
                        {
                            name = (StringVar)Members["Name"];
                            // The cast type must equal the one created in the constructor,
                            // TypeTemperatureSensorTypeT, or the cast throws InvalidCastException.
                            type = (TypeTemperatureSensorTypeT)Members["Type"];
                            suppressSensorError = (BoolVar)Members["SuppressSensorError"];
                            comment = (StringVar)Members["Comment"];
                        }

                        #endregion Private Methods

                        #region IChannelT Members

                        /// <summary>
                        /// Returns the StringVar that carries the four validators added in DoInit.
                        /// </summary>
                        StringVar CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.Name
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.Name

                                #endregion
                                return name;
                            }
                        }
                        /// <summary>
                        /// Reachable only through IChannelT because of the explicit implementation.
                        /// </summary>
                        TypeTemperatureSensorTypeT CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.Type
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.Type

                                #endregion
                                return type;
                            }
                        }
                        /// <summary>
                        /// Returned as a BoolVar object, not as a bool value.
                        /// </summary>
                        BoolVar CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.SuppressSensorError
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.SuppressSensorError

                                #endregion
                                return suppressSensorError;
                            }
                        }
                        /// <summary>
                        /// The StringVar checked by IsValidUserMessage in DoInit.
                        /// </summary>
                        StringVar CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.Comment
                        {
                            get
                            {
                                #region User Code for Get ICMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.Comment

                                #endregion
                                return comment;
                            }
                        }
                        /// <summary>
                        /// Gives interface users the concrete ChannelT, the type the copy
                        /// constructors take.
                        /// </summary>
                        CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.ChannelT CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT.GetVar()
                        {
                            return this;
                        }

                        #endregion IChannelT Members
                    }

                    #endregion ChannelT

                    #region IChannelT

                    /// <summary>
                    /// Interface for ComplexVar Channel.
                    /// </summary>
                    public interface IChannelT
                    {
                        #region Properties

                        /// <summary>
                        /// Get-only, like every property of IChannelT.
                        /// </summary>
                        StringVar Name
                        {
                            get;
                        }
                        TypeTemperatureSensorTypeT Type
                        {
                            get;
                        }
                        BoolVar SuppressSensorError
                        {
                            get;
                        }
                        StringVar Comment
                        {
                            get;
                        }

                        #endregion Properties

                        #region Methods

                        /// <summary>
                        /// Return type is the concrete ChannelListT.ChannelT.
                        /// </summary>
                        new ChannelListT.ChannelT GetVar();
                        #endregion Methods

                    }

                    #endregion IChannelT

                    #region ChannelListT

                    /// <summary>
                    /// Constructor for ChannelListT.
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Current VarFactory</param>
                    public ChannelListT(String name, VariantFactory varFactory)
                        : base(name, new ChannelT("Channel", varFactory))
                    {
                        // Here the template is a ChannelT named "Channel" rather than an entry
                        // named "Entry"; it is built with the same varFactory.
                        DefaultSaveData = true;
                        // Called once, as the final step; the copy constructors leave it out.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy-Constructor for ChannelListT.
                    /// </summary>
                    /// <param name="source">Source object for Copy-Constructor.</param>
                    public ChannelListT(ChannelListT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected Copy-Constructor for ChannelListT.
                    /// </summary>
                    /// <param name="source">Source object for Copy-Constructor.</param>
                    /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                    /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                    protected ChannelListT(ChannelListT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #endregion ChannelListT

                    #region IChannelListT Members

                    /// <summary>
                    /// Elements must implement IChannelT, or this cast throws InvalidCastException.
                    /// </summary>
                    CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT CMXRC2VarsT.TypeCardT.TemperatureT.IChannelListT.this[int index]
                    {
                        get
                        {
                            return (CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT)Members[index];
                        }
                    }
                    /// <summary>
                    /// Base Count; with four channels it returns 4 and the indexer serves positions
                    /// 0 to 3.
                    /// </summary>
                    int CMXRC2VarsT.TypeCardT.TemperatureT.IChannelListT.GetCount()
                    {
                        return Count;
                    }
                    /// <summary>
                    /// Returns this list as the concrete ChannelListT.
                    /// </summary>
                    CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT CMXRC2VarsT.TypeCardT.TemperatureT.IChannelListT.GetVar()
                    {
                        return this;
                    }

                    #endregion IChannelListT Members
                }

                #endregion ChannelListT

                #region IChannelListT

                /// <summary>
                /// Interface for ComplexVar ChannelList.
                /// </summary>
                public interface IChannelListT : IEnumerable
                {
                    #region Properties

                    /// <summary>
                    /// Typed, read-only access to channels by position.
                    /// </summary>
                    ChannelListT.IChannelT this[int index]
                    {
                        get;
                    }

                    #endregion Properties

                    #region Methods

                    /// <summary>
                    /// Paired with the indexer for loops by position.
                    /// </summary>
                    new int GetCount();
                    new ChannelListT GetVar();
                    #endregion Methods

                }

                #endregion IChannelListT

                #region Private Fields

                /// <summary>
                /// Two members, both assigned in the main constructor or in SetFields, and nowhere
                /// else.
                /// </summary>
                private TypeTemperatureOperatingModeT operationMode;
                private ChannelListT channelList;

                #endregion Private Fields

                #region TemperatureT

                /// <summary>
                /// Constructor for TemperatureT.
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Current VarFactory</param>
                public TemperatureT(String name, VariantFactory varFactory)
                    : base(name)
                {
                    #region User Code for Constructor TemperatureT

                    #endregion

                    // TemperatureT is marked as saved by default before its two members are added.
                    DefaultSaveData = true;
                    // The member is registered as "OperationMode", and that is the key SetFields
                    // reads back, even though its type is named with OperatingMode.
                    Add(operationMode = new TypeTemperatureOperatingModeT("OperationMode", varFactory));
                    // The channel list is the second member added.
                    Add(channelList = new ChannelListT("ChannelList", varFactory));
                    // Set after both Add calls.
                    Fixed = true;
                }

                #endregion TemperatureT

                #region TemperatureT

                /// <summary>
                /// Copy-Constructor for TemperatureT.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                public TemperatureT(TemperatureT source)
                    : base(source)
                {
                    #region User Code for Copy-Constructor TemperatureT

                    #endregion

                    // Rebinds both fields; without it both getters would return null.
                    SetFields();
                }

                #endregion TemperatureT

                #region TemperatureT

                /// <summary>
                /// Protected Copy-Constructor for TemperatureT.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                protected TemperatureT(TemperatureT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    #region User Code for Copy-Constructor TemperatureT

                    #endregion

                    // Same rebinding; the two flags are used only by the base constructor.
                    SetFields();
                }

                #endregion TemperatureT

                #region Private Methods

                private void SetFields()
                {
                    // "OperationMode" must match the name used in the main constructor.
                    operationMode = (TypeTemperatureOperatingModeT)Members["OperationMode"];
                    // "ChannelList" must match the name used in the main constructor.
                    channelList = (ChannelListT)Members["ChannelList"];
                }

                #endregion Private Methods

                #region ITemperatureT Members

                /// <summary>
                /// Returns the operating-mode member; reachable only through ITemperatureT.
                /// </summary>
                TypeTemperatureOperatingModeT CMXRC2VarsT.TypeCardT.ITemperatureT.OperationMode
                {
                    get
                    {
                        #region User Code for Get ICMXRC2VarsT.TypeCardT.ITemperatureT.OperationMode

                        #endregion
                        return operationMode;
                    }
                }
                /// <summary>
                /// Exposed as IChannelListT so callers get the typed indexer and GetCount.
                /// </summary>
                CMXRC2VarsT.TypeCardT.TemperatureT.IChannelListT CMXRC2VarsT.TypeCardT.ITemperatureT.ChannelList
                {
                    get
                    {
                        #region User Code for Get ICMXRC2VarsT.TypeCardT.ITemperatureT.ChannelList

                        #endregion
                        return channelList;
                    }
                }
                /// <summary>
                /// Returns the concrete TemperatureT.
                /// </summary>
                CMXRC2VarsT.TypeCardT.TemperatureT CMXRC2VarsT.TypeCardT.ITemperatureT.GetVar()
                {
                    return this;
                }

                #endregion ITemperatureT Members
            }

            #endregion TemperatureT

            #region EncoderT

            /// <summary>
            /// ComplexVar for Variable Encoder.
            /// </summary>
            public partial class EncoderT : GenBaseComplexVar, CMXRC2VarsT.TypeCardT.IEncoderT
            {
                #region Private Fields

                /// <summary>
                /// Both fields are set only in the main constructor or in SetFields.
                /// </summary>
                private TypeEncoderLatchInputTypeT latchInputType;
                private EncoderListT encoderList;

                #endregion Private Fields

                #region EncoderT

                /// <summary>
                /// Constructor for EncoderT.
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Current VarFactory</param>
                public EncoderT(String name, VariantFactory varFactory)
                    : base(name)
                {
                    #region User Code for Constructor EncoderT

                    #endregion

                    // EncoderT is marked as saved by default before its two members are added.
                    DefaultSaveData = true;
                    // The key "LatchInputType" given here is read back by SetFields.
                    Add(latchInputType = new TypeEncoderLatchInputTypeT("LatchInputType", varFactory));
                    // The key "EncoderList" given here is read back by SetFields.
                    Add(encoderList = new EncoderListT("EncoderList", varFactory));
                    // Set after both members are added.
                    Fixed = true;
                }

                #endregion EncoderT

                #region EncoderT

                /// <summary>
                /// Copy-Constructor for EncoderT.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                public EncoderT(EncoderT source)
                    : base(source)
                {
                    #region User Code for Copy-Constructor EncoderT

                    #endregion

                    // Rebinds latchInputType and encoderList; without it both fields would stay
                    // null.
                    SetFields();
                }

                #endregion EncoderT

                #region EncoderT

                /// <summary>
                /// Protected Copy-Constructor for EncoderT.
                /// </summary>
                /// <param name="source">Source object for Copy-Constructor.</param>
                /// <param name="beginInit">Let the variable raise a 'BeginInit()' event </param>
                /// <param name="excludeExpressions">Set to true if the expressions of the members are to be ignored</param>
                protected EncoderT(EncoderT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    #region User Code for Copy-Constructor EncoderT

                    #endregion

                    // Same rebinding as the public copy constructor; beginInit and
                    // excludeExpressions only reach the base.
                    SetFields();
                }

                #endregion EncoderT

                #region Private Methods

                private void SetFields()
                {
                    // Keys must match those used in the main constructor; a member of another type
                    // under the key throws InvalidCastException.
                    latchInputType = (TypeEncoderLatchInputTypeT)Members["LatchInputType"];
                    encoderList = (EncoderListT)Members["EncoderList"];
                }

                #endregion Private Methods

                #region IEncoderT Members

                /// <summary>
                /// Reachable only through IEncoderT because of the explicit implementation; it
                /// returns the member cached as latchInputType.
                /// </summary>
                TypeEncoderLatchInputTypeT CMXRC2VarsT.TypeCardT.IEncoderT.LatchInputType
                {
                    get
                    {
                        #region User Code for Get ICMXRC2VarsT.TypeCardT.IEncoderT.LatchInputType

                        #endregion
                        return latchInputType;
                    }
                }

                #endregion IEncoderT Members
            }

            #endregion EncoderT
        }

        #endregion TypeCardT
    }
}
