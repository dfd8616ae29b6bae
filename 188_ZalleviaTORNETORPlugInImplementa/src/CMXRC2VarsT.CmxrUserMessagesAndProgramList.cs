/*
 * Builds a fixed tree of typed editor variables under CmxrT: user-message settings with one text
 * block per language code, an open-ended list of project and program name pairs, tool and
 * reference-system tables, and the ITripodT access interface. Each composite follows one pattern.
 * Its building constructor creates every child, keeps it in a typed field, registers it with Add
 * under a string name, flags data for saving and sets Fixed last. Its copy constructors pass the
 * source to the base class and then call SetFields, which looks each child up in Members by those
 * same names. Callers reach children only through explicit interface getters and can get the
 * concrete type back with GetVar.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Common;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {

        public partial class CmxrT : GenBaseComplexVar, CMXRC2VarsT.ICmxrT
        {
            
            
            public partial class TransformationsT : GenBaseComplexVar, CMXRC2VarsT.CmxrT.ITransformationsT
            {
                /// <summary>
                /// Read-only access to a TripodT: callers reach its MainAxes group through an
                /// interface type and can recover the concrete TripodT through GetVar.
                /// </summary>
                public interface ITripodT
                {
                    /// <summary>
                    /// Getter only, so callers can read the MainAxes group through this interface
                    /// but cannot replace it.
                    /// </summary>
                    CMXRC2VarsT.CmxrT.TransformationsT.TripodT.IMainAxesT MainAxes
                    {
                        get;
                    }
                    CMXRC2VarsT.CmxrT.TransformationsT.TripodT GetVar();
                }
            }
            
            /// <summary>
            /// Fixed group of four children: a main language, a translation-mode switch, a
            /// translation language and the per-language message texts. Both language members share
            /// the type TypeUserErrorMessageLanguageT and differ only in name.
            /// </summary>
            public class UserMessagesT : GenBaseComplexVar, CMXRC2VarsT.CmxrT.IUserMessagesT
            {
                
                /// <summary>
                /// Holds the same object that was registered under MainLanguage. The building
                /// constructor sets it, and SetFields rebinds it after a copy; no other code here
                /// writes it.
                /// </summary>
                private CMXRC2VarsT.TypeUserErrorMessageLanguageT mainLanguage;
                
                private BoolVar translationModeEnabled;
                
                private CMXRC2VarsT.TypeUserErrorMessageLanguageT translationLanguage;
                
                /// <summary>
                /// Concrete MessagesT is kept here, while the interface getter hands it out only as
                /// IMessagesT.
                /// </summary>
                private CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT messages;
                
                /// <summary>
                /// Building constructor: creates all four children with the given factory and
                /// registers each one under the name that SetFields later looks up.
                /// </summary>
                public UserMessagesT(string name, VariantFactory varFactory) : 
                        base(name)
                {
                    // Flags the group itself for saving. Of its children, only
                    // translationModeEnabled gets the same flag in this constructor; the others
                    // keep whatever default their own types set.
                    base.DefaultSaveData = true;
                    // tmpVar lets one statement store a new child in its field and then hand the
                    // very same object to Add; it is reused for the second language variable.
                    CMXRC2VarsT.TypeUserErrorMessageLanguageT tmpVar;
                    // The string given here is the key SetFields uses after a copy, so renaming it
                    // in one place and not the other breaks the copy constructors.
                    this.mainLanguage = tmpVar = new CMXRC2VarsT.TypeUserErrorMessageLanguageT("MainLanguage", varFactory);
                    this.Add(tmpVar);
                    this.Add(this.translationModeEnabled = new BoolVar("TranslationModeEnabled"));
                    this.translationLanguage = tmpVar = new CMXRC2VarsT.TypeUserErrorMessageLanguageT("TranslationLanguage", varFactory);
                    this.Add(tmpVar);
                    this.Add(this.messages = new CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT("Messages", varFactory));
                    this.translationModeEnabled.DefaultSaveData = true;
                    // Fixed is set only after all four children are in place; every building
                    // constructor in this file keeps that order.
                    this.Fixed = true;
                }
                /// <summary>
                /// Copy constructor: builds through the base class and then rebinds the typed
                /// fields, because the base constructor cannot assign this class's private fields
                /// and they would otherwise stay null.
                /// </summary>
                public UserMessagesT(CMXRC2VarsT.CmxrT.UserMessagesT source) : 
                        base(source)
                {
                    this.SetFields();
                }
                /// <summary>
                /// Same rebinding as the public copy constructor; beginInit and excludeExpressions
                /// are passed on to the base unchanged.
                /// </summary>
                protected UserMessagesT(CMXRC2VarsT.CmxrT.UserMessagesT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
                
                /// <summary>
                /// Fetches each child by the name it was added under and casts it to the type the
                /// field expects. A member of another type under one of these names makes the cast
                /// throw InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    this.mainLanguage = ((CMXRC2VarsT.TypeUserErrorMessageLanguageT)(this.Members["MainLanguage"]));
                    this.translationModeEnabled = ((BoolVar)(this.Members["TranslationModeEnabled"]));
                    this.translationLanguage = ((CMXRC2VarsT.TypeUserErrorMessageLanguageT)(this.Members["TranslationLanguage"]));
                    this.messages = ((CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT)(this.Members["Messages"]));
                }
                /// <summary>
                /// Explicit interface implementations, reachable only through IUserMessagesT. Each
                /// getter returns its stored field directly, with no lookup in Members.
                /// </summary>
                CMXRC2VarsT.TypeUserErrorMessageLanguageT CMXRC2VarsT.CmxrT.IUserMessagesT.MainLanguage
                {
                    get
                    {
                        return this.mainLanguage;
                    }
                }
                BoolVar CMXRC2VarsT.CmxrT.IUserMessagesT.TranslationModeEnabled
                {
                    get
                    {
                        return this.translationModeEnabled;
                    }
                }
                CMXRC2VarsT.TypeUserErrorMessageLanguageT CMXRC2VarsT.CmxrT.IUserMessagesT.TranslationLanguage
                {
                    get
                    {
                        return this.translationLanguage;
                    }
                }
                /// <summary>
                /// Returned as IMessagesT, so callers see only the five language getters and
                /// GetVar, not the MessagesT class.
                /// </summary>
                CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT CMXRC2VarsT.CmxrT.IUserMessagesT.Messages
                {
                    get
                    {
                        return this.messages;
                    }
                }
                /// <summary>
                /// Returns this same object, giving a caller that holds only the interface the
                /// concrete UserMessagesT again.
                /// </summary>
                CMXRC2VarsT.CmxrT.UserMessagesT CMXRC2VarsT.CmxrT.IUserMessagesT.GetVar()
                {
                    return this;
                }
                
                /// <summary>
                /// Fixed group of five TypeLanguageUserMessagesT children keyed by the codes en,
                /// de, es, it and fr. Each code serves as the member name, the SetFields key and
                /// the interface property name.
                /// </summary>
                public class MessagesT : GenBaseComplexVar, CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT
                {
                    
                    /// <summary>
                    /// One field per language code. Adding a language means a new field here, a new
                    /// Add in the constructor, a new lookup in SetFields, and a new property in
                    /// IMessagesT with its getter.
                    /// </summary>
                    private CMXRC2VarsT.TypeLanguageUserMessagesT _en;
                    
                    private CMXRC2VarsT.TypeLanguageUserMessagesT _de;
                    
                    private CMXRC2VarsT.TypeLanguageUserMessagesT _es;
                    
                    private CMXRC2VarsT.TypeLanguageUserMessagesT _it;
                    
                    private CMXRC2VarsT.TypeLanguageUserMessagesT _fr;
                    
                    /// <summary>
                    /// Builds the five language blocks in the same order as the fields, each with
                    /// the shared factory, then fixes the group.
                    /// </summary>
                    public MessagesT(string name, VariantFactory varFactory) : 
                            base(name)
                    {
                        base.DefaultSaveData = true;
                        // Same tmpVar pattern as in UserMessagesT: the object stored in the field
                        // is exactly the one passed to Add.
                        CMXRC2VarsT.TypeLanguageUserMessagesT tmpVar;
                        this._en = tmpVar = new CMXRC2VarsT.TypeLanguageUserMessagesT("en", varFactory);
                        this.Add(tmpVar);
                        this._de = tmpVar = new CMXRC2VarsT.TypeLanguageUserMessagesT("de", varFactory);
                        this.Add(tmpVar);
                        this._es = tmpVar = new CMXRC2VarsT.TypeLanguageUserMessagesT("es", varFactory);
                        this.Add(tmpVar);
                        this._it = tmpVar = new CMXRC2VarsT.TypeLanguageUserMessagesT("it", varFactory);
                        this.Add(tmpVar);
                        this._fr = tmpVar = new CMXRC2VarsT.TypeLanguageUserMessagesT("fr", varFactory);
                        this.Add(tmpVar);
                        // Set after the fifth language block has been added.
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the base builds the group from the source, and SetFields
                    /// fills the five private fields that the base cannot reach.
                    /// </summary>
                    public MessagesT(CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT source) : 
                            base(source)
                    {
                        this.SetFields();
                    }
                    /// <summary>
                    /// Protected variant that passes beginInit and excludeExpressions on to the
                    /// base; field rebinding is unchanged.
                    /// </summary>
                    protected MessagesT(CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Keys must match the constructor exactly; for example, "en" here has to equal
                    /// the name given when the en block was created, or the lookup fails after a
                    /// copy.
                    /// </summary>
                    private void SetFields()
                    {
                        this._en = ((CMXRC2VarsT.TypeLanguageUserMessagesT)(this.Members["en"]));
                        this._de = ((CMXRC2VarsT.TypeLanguageUserMessagesT)(this.Members["de"]));
                        this._es = ((CMXRC2VarsT.TypeLanguageUserMessagesT)(this.Members["es"]));
                        this._it = ((CMXRC2VarsT.TypeLanguageUserMessagesT)(this.Members["it"]));
                        this._fr = ((CMXRC2VarsT.TypeLanguageUserMessagesT)(this.Members["fr"]));
                    }
                    /// <summary>
                    /// Fields hold the concrete type, but each getter hands it out as
                    /// ITypeLanguageUserMessagesT, so callers depend only on that interface.
                    /// </summary>
                    CMXRC2VarsT.ITypeLanguageUserMessagesT CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT.en
                    {
                        get
                        {
                            return this._en;
                        }
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT.de
                    {
                        get
                        {
                            return this._de;
                        }
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT.es
                    {
                        get
                        {
                            return this._es;
                        }
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT.it
                    {
                        get
                        {
                            return this._it;
                        }
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT.fr
                    {
                        get
                        {
                            return this._fr;
                        }
                    }
                    /// <summary>
                    /// Returns this object so that interface holders can reach MessagesT members
                    /// that IMessagesT does not list.
                    /// </summary>
                    CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT CMXRC2VarsT.CmxrT.UserMessagesT.IMessagesT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Read-only contract for the language table. With no setters, a caller can use the
                /// five blocks but cannot swap them out through this interface.
                /// </summary>
                public interface IMessagesT
                {
                    CMXRC2VarsT.ITypeLanguageUserMessagesT en
                    {
                        get;
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT de
                    {
                        get;
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT es
                    {
                        get;
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT it
                    {
                        get;
                    }
                    CMXRC2VarsT.ITypeLanguageUserMessagesT fr
                    {
                        get;
                    }
                    CMXRC2VarsT.CmxrT.UserMessagesT.MessagesT GetVar();
                }
            }
            
            /// <summary>
            /// Array variable whose elements are EntryT project and program name pairs. Unlike the
            /// reference-system table, its building constructor adds no elements itself.
            /// </summary>
            public class ProgramListT : GenBaseArrayVar, CMXRC2VarsT.CmxrT.IProgramListT
            {
                
                /// <summary>
                /// The EntryT named Entry goes to the base constructor and is reached on the next
                /// lines as TemplateMember; no element is added here.
                /// </summary>
                public ProgramListT(string name, VariantFactory varFactory) : 
                        base(name, new CMXRC2VarsT.CmxrT.ProgramListT.EntryT("Entry", varFactory))
                {
                    base.DefaultSaveData = true;
                    // Puts the template member into BeginInit state. It is the only member this
                    // constructor touches that way.
                    base.TemplateMember.BeginInit();
                }
                /// <summary>
                /// No SetFields is needed because this class keeps no typed fields; each access
                /// reads Members directly.
                /// </summary>
                public ProgramListT(CMXRC2VarsT.CmxrT.ProgramListT source) : 
                        base(source)
                {
                }
                protected ProgramListT(CMXRC2VarsT.CmxrT.ProgramListT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions)
                {
                }
                /// <summary>
                /// Casts the i-th member to IEntryT on every call, so no cached reference can drift
                /// after elements change. The index goes straight to Members, so range handling is
                /// whatever that indexer does.
                /// </summary>
                CMXRC2VarsT.CmxrT.ProgramListT.IEntryT CMXRC2VarsT.CmxrT.IProgramListT.this[int i]
                {
                    get
                    {
                        return ((CMXRC2VarsT.CmxrT.ProgramListT.IEntryT)(this.Members[i]));
                    }
                }
                /// <summary>
                /// Wraps base.Count so interface callers can bound a loop over the indexer without
                /// touching the base class.
                /// </summary>
                int CMXRC2VarsT.CmxrT.IProgramListT.GetCount()
                {
                    return base.Count;
                }
                CMXRC2VarsT.CmxrT.ProgramListT CMXRC2VarsT.CmxrT.IProgramListT.GetVar()
                {
                    return this;
                }
                
                /// <summary>
                /// Fixed pair of two StringVar children, ProjectName and ProgramName.
                /// </summary>
                public class EntryT : GenBaseComplexVar, CMXRC2VarsT.CmxrT.ProgramListT.IEntryT
                {
                    
                    private StringVar projectName;
                    
                    private StringVar programName;
                    
                    /// <summary>
                    /// Creates both strings with fixed names, registers them, flags everything for
                    /// saving and then fixes the entry; varFactory is not used by these two plain
                    /// StringVar children.
                    /// </summary>
                    public EntryT(string name, VariantFactory varFactory) : 
                            base(name)
                    {
                        base.DefaultSaveData = true;
                        StringVar tmpVar;
                        this.projectName = tmpVar = new StringVar("ProjectName");
                        this.Add(tmpVar);
                        this.programName = tmpVar = new StringVar("ProgramName");
                        this.Add(tmpVar);
                        // Both strings, and the entry itself, are flagged for saving; the order of
                        // these two flag lines has no effect on the result.
                        this.programName.DefaultSaveData = true;
                        this.projectName.DefaultSaveData = true;
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor: the two private string fields stay null until SetFields
                    /// reads them back from Members.
                    /// </summary>
                    public EntryT(CMXRC2VarsT.CmxrT.ProgramListT.EntryT source) : 
                            base(source)
                    {
                        this.SetFields();
                    }
                    protected EntryT(CMXRC2VarsT.CmxrT.ProgramListT.EntryT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// Rebinds both fields by name; each cast to StringVar throws
                    /// InvalidCastException if a member of another type sits under that name.
                    /// </summary>
                    private void SetFields()
                    {
                        this.projectName = ((StringVar)(this.Members["ProjectName"]));
                        this.programName = ((StringVar)(this.Members["ProgramName"]));
                    }
                    /// <summary>
                    /// Returns the StringVar itself rather than an interface, so callers get the
                    /// full StringVar API for reading or writing the name.
                    /// </summary>
                    StringVar CMXRC2VarsT.CmxrT.ProgramListT.IEntryT.ProjectName
                    {
                        get
                        {
                            return this.projectName;
                        }
                    }
                    StringVar CMXRC2VarsT.CmxrT.ProgramListT.IEntryT.ProgramName
                    {
                        get
                        {
                            return this.programName;
                        }
                    }
                    CMXRC2VarsT.CmxrT.ProgramListT.EntryT CMXRC2VarsT.CmxrT.ProgramListT.IEntryT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Read-only contract for one list entry; the list indexer hands out entries as
                /// this type.
                /// </summary>
                public interface IEntryT
                {
                    StringVar ProjectName
                    {
                        get;
                    }
                    StringVar ProgramName
                    {
                        get;
                    }
                    CMXRC2VarsT.CmxrT.ProgramListT.EntryT GetVar();
                }
            }
            
            public partial class FtlSystemsT : GenBaseComplexVar, CMXRC2VarsT.CmxrT.IFtlSystemsT
            {
                
                /// <summary>
                /// Four children: two in-use selections, a tools table and a reference-systems
                /// table, each kept here and registered under the matching name.
                /// </summary>
                private CMXRC2VarsT.CmxrT.FtlSystemsT.ToolsInUseT toolsInUse;
                
                private CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsInUseT referenceSystemsInUse;
                
                private CMXRC2VarsT.CmxrT.FtlSystemsT.ToolsT tools;
                
                private CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsT referenceSystems;
                
                /// <summary>
                /// Each Add call assigns the field and registers the child in a single expression.
                /// Unlike UserMessagesT, no child gets its own save flag here.
                /// </summary>
                public FtlSystemsT(string name, VariantFactory varFactory) : 
                        base(name)
                {
                    base.DefaultSaveData = true;
                    this.Add(this.toolsInUse = new CMXRC2VarsT.CmxrT.FtlSystemsT.ToolsInUseT("ToolsInUse", varFactory));
                    this.Add(this.referenceSystemsInUse = new CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsInUseT("ReferenceSystemsInUse", varFactory));
                    this.Add(this.tools = new CMXRC2VarsT.CmxrT.FtlSystemsT.ToolsT("Tools", varFactory));
                    this.Add(this.referenceSystems = new CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsT("ReferenceSystems", varFactory));
                    this.Fixed = true;
                }
                /// <summary>
                /// Copy constructor: the base builds from the source, and SetFields then fills the
                /// four private fields the base cannot set.
                /// </summary>
                public FtlSystemsT(CMXRC2VarsT.CmxrT.FtlSystemsT source) : 
                        base(source)
                {
                    this.SetFields();
                }
                protected FtlSystemsT(CMXRC2VarsT.CmxrT.FtlSystemsT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions)
                {
                    this.SetFields();
                }
                
                /// <summary>
                /// Looks up the four children by the names used in the building constructor and
                /// casts each one back to its concrete nested type.
                /// </summary>
                private void SetFields()
                {
                    this.toolsInUse = ((CMXRC2VarsT.CmxrT.FtlSystemsT.ToolsInUseT)(this.Members["ToolsInUse"]));
                    this.referenceSystemsInUse = ((CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsInUseT)(this.Members["ReferenceSystemsInUse"]));
                    this.tools = ((CMXRC2VarsT.CmxrT.FtlSystemsT.ToolsT)(this.Members["Tools"]));
                    this.referenceSystems = ((CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsT)(this.Members["ReferenceSystems"]));
                }
                /// <summary>
                /// Explicit interface getters; each returns the stored field and exposes it only
                /// through its interface type.
                /// </summary>
                CMXRC2VarsT.CmxrT.FtlSystemsT.IToolsInUseT CMXRC2VarsT.CmxrT.IFtlSystemsT.ToolsInUse
                {
                    get
                    {
                        return this.toolsInUse;
                    }
                }
                CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsInUseT CMXRC2VarsT.CmxrT.IFtlSystemsT.ReferenceSystemsInUse
                {
                    get
                    {
                        return this.referenceSystemsInUse;
                    }
                }
                CMXRC2VarsT.CmxrT.FtlSystemsT.IToolsT CMXRC2VarsT.CmxrT.IFtlSystemsT.Tools
                {
                    get
                    {
                        return this.tools;
                    }
                }
                CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsT CMXRC2VarsT.CmxrT.IFtlSystemsT.ReferenceSystems
                {
                    get
                    {
                        return this.referenceSystems;
                    }
                }
                CMXRC2VarsT.CmxrT.FtlSystemsT CMXRC2VarsT.CmxrT.IFtlSystemsT.GetVar()
                {
                    return this;
                }
                
                /// <summary>
                /// Array variable of TypeFtlSystemT elements that starts with sixty-four entries,
                /// named ReferenceSystem0 through ReferenceSystem63.
                /// </summary>
                public class ReferenceSystemsT : GenBaseArrayVar, CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsT
                {
                    
                    /// <summary>
                    /// The template passed to the base is named ReferenceSystem with no index and
                    /// is a separate object from the sixty-four entries added below.
                    /// </summary>
                    public ReferenceSystemsT(string name, VariantFactory varFactory) : 
                            base(name, new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem", varFactory))
                    {
                        base.DefaultSaveData = true;
                        // Only the template is put into BeginInit state; the entries added next
                        // get no such call.
                        base.TemplateMember.BeginInit();
                        // The numeric suffix follows the order of the Add calls, so if the member
                        // list starts empty, Members[5] holds ReferenceSystem5. Changing the
                        // starting size means adding or removing lines here; nothing else in this
                        // class depends on the count.
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem0", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem1", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem2", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem3", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem4", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem5", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem6", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem7", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem8", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem9", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem10", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem11", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem12", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem13", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem14", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem15", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem16", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem17", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem18", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem19", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem20", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem21", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem22", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem23", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem24", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem25", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem26", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem27", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem28", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem29", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem30", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem31", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem32", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem33", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem34", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem35", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem36", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem37", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem38", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem39", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem40", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem41", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem42", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem43", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem44", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem45", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem46", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem47", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem48", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem49", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem50", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem51", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem52", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem53", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem54", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem55", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem56", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem57", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem58", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem59", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem60", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem61", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem62", varFactory));
                        this.Add(new CMXRC2VarsT.TypeFtlSystemT("ReferenceSystem63", varFactory));
                    }
                    /// <summary>
                    /// No SetFields call: this class keeps no typed fields, and elements are read
                    /// from Members on each access.
                    /// </summary>
                    public ReferenceSystemsT(CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsT source) : 
                            base(source)
                    {
                    }
                    /// <summary>
                    /// Protected copy variant; beginInit and excludeExpressions go to the base
                    /// unchanged.
                    /// </summary>
                    protected ReferenceSystemsT(CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    /// <summary>
                    /// Casts the i-th member to ITypeFtlSystemT on each call. For a freshly built
                    /// table whose base adds nothing else, indexes 0 to 63 are the entries named
                    /// above.
                    /// </summary>
                    CMXRC2VarsT.ITypeFtlSystemT CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsT.this[int i]
                    {
                        get
                        {
                            return ((CMXRC2VarsT.ITypeFtlSystemT)(this.Members[i]));
                        }
                    }
                    /// <summary>
                    /// Exposes base.Count through the interface so callers can bound a loop over
                    /// the indexer.
                    /// </summary>
                    int CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsT.GetCount()
                    {
                        return base.Count;
                    }
                    /// <summary>
                    /// Returns this table itself, so interface holders can reach the concrete
                    /// ReferenceSystemsT again.
                    /// </summary>
                    CMXRC2VarsT.CmxrT.FtlSystemsT.ReferenceSystemsT CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsT.GetVar()
                    {
                        return this;
                    }
                }
            }
        }
    }
}
