// Stand-in for the CODESYS IDE (not part of its SDK): its language model, kept to what the add-ins read. "Generating
// code" reads the declarations of an application's objects (PROGRAM, FUNCTION_BLOCK, FUNCTION, TYPE ... STRUCT/UNION,
// VAR_GLOBAL lists: "name : TYPE;" lines between VAR... and END_VAR) into signatures; an object whose declaration
// can't be read fails the build. The symbol configuration exports the variables of the application's programs and
// global variable lists and offers its structured types. The online application streams the built application as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.POUObject;
using _3S.CoDeSys.SymbolConfigObject;
using _3S.CoDeSys.VarDeclObject;

namespace _3S.CoDeSys.Core.StandIn
{
    public class Variable : ISymbolConfigVariable2
    {
        public Variable(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }
        public string Type { get; private set; }
        public string FullQualifiedBaseType { get { return Type; } }
    }

    /// <summary>A POU, data type or variable list as its declaration names it.</summary>
    public class Signature : ISignature, ISymbolConfigSignature
    {
        public Signature(string name, Operator kind, SignatureFlag? flag, List<Variable> variables)
        {
            OrgName = name;
            POUType = kind;
            Flag = flag;
            Members = variables;
        }

        public string OrgName { get; private set; }
        public string Name { get { return OrgName; } }
        public string LibraryPath { get { return null; } }
        public string LibraryId { get { return null; } }
        public Operator POUType { get; private set; }
        public SignatureFlag? Flag { get; private set; }
        public List<Variable> Members { get; private set; }
        public IEnumerable<ISymbolConfigVariable> Variables { get { return Members.Cast<ISymbolConfigVariable>(); } }
        /// <summary>A global variable list (no POU).</summary>
        public bool IsVariableList { get; internal set; }

        public bool GetFlag(SignatureFlag flag)
        {
            return Flag == flag;
        }

        private static readonly Regex Header = new Regex(@"^\s*(PROGRAM|FUNCTION_BLOCK|FUNCTION)\s+(\w+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static readonly Regex TypeHeader = new Regex(@"^\s*TYPE\s+(\w+)\s*:\s*(STRUCT|UNION|\()", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static readonly Regex Declaration = new Regex(@"^\s*(\w+)\s*(?:AT\s+%\S+\s*)?:\s*([^;:]+?)\s*(?::=[^;]*)?;", RegexOptions.Multiline);

        /// <summary>Reads a declaration; the name of a global variable list is its object's. Throws when it can't.</summary>
        public static Signature Read(string declaration, string objectName)
        {
            Match header = Header.Match(declaration);
            Match typeHeader = TypeHeader.Match(declaration);
            if (header.Success)
            {
                Operator kind = header.Groups[1].Value.ToUpperInvariant() == "PROGRAM" ? Operator.Program
                    : header.Groups[1].Value.ToUpperInvariant() == "FUNCTION_BLOCK" ? Operator.FunctionBlock : Operator.Function;
                return new Signature(header.Groups[2].Value, kind, null, ReadVariables(declaration, "VAR", "END_VAR"));
            }
            if (typeHeader.Success)
            {
                string kind = typeHeader.Groups[2].Value.ToUpperInvariant();
                SignatureFlag flag = kind == "STRUCT" ? SignatureFlag.Struct : kind == "UNION" ? SignatureFlag.Union : SignatureFlag.Enum;
                List<Variable> members = flag == SignatureFlag.Enum ? new List<Variable>() : ReadVariables(declaration, kind, "END_" + kind);
                return new Signature(typeHeader.Groups[1].Value, Operator.DataType, flag, members);
            }
            if (Regex.IsMatch(declaration, @"^\s*VAR_GLOBAL", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                return new Signature(objectName, Operator.Program, null, ReadVariables(declaration, "VAR", "END_VAR")) { IsVariableList = true };
            throw new FormatException("The declaration of '" + objectName + "' can't be read.");
        }

        /// <summary>The "name : TYPE;" lines inside the blocks that start with the keyword and end with the end keyword.</summary>
        private static List<Variable> ReadVariables(string declaration, string start, string end)
        {
            List<Variable> variables = new List<Variable>();
            bool inside = false;
            foreach (string line in declaration.Split('\n'))
            {
                string trimmed = line.Trim();
                string upper = trimmed.ToUpperInvariant();
                if (upper.StartsWith(end))
                    inside = false;
                else if (upper.StartsWith(start) || (start == "STRUCT" || start == "UNION") && upper.Contains(": " + start))
                    inside = true;
                else if (inside)
                {
                    Match m = Declaration.Match(trimmed);
                    if (m.Success)
                        variables.Add(new Variable(m.Groups[1].Value, m.Groups[2].Value.Trim()));
                }
            }
            return variables;
        }
    }

    /// <summary>What a build of an application found: its signatures.</summary>
    public class CompileContext : IPreCompileContext9, IPrecompileScope, ILibraryTable
    {
        internal CompileContext(Guid applicationGuid, List<Signature> signatures)
        {
            ApplicationGuid = applicationGuid;
            Signatures = signatures;
        }

        public Guid ApplicationGuid { get; private set; }
        public List<Signature> Signatures { get; private set; }
        public string LibraryPath { get { return null; } }
        public ILibraryTable LibraryTable { get { return this; } }

        public IPrecompileScope CreatePrecompileScope(Guid objectGuid)
        {
            return this;
        }

        public ISignature FindSignatureGlobal(string stName)
        {
            return Signatures.FirstOrDefault(s => !s.IsVariableList && string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The stand-in has no libraries with signatures.</summary>
        public IPreCompileContext9 GetLibraryContextByNamespace(string stNamespace, IPreCompileContext9 context)
        {
            return null;
        }
    }

    public class LanguageModelManager : ILanguageModelManager22
    {
        private readonly Dictionary<Guid, CompileContext> built = new Dictionary<Guid, CompileContext>();
        private readonly Dictionary<Guid, CompileContext> downloaded = new Dictionary<Guid, CompileContext>();
        private readonly HashSet<Guid> changed = new HashSet<Guid>();

        internal LanguageModelManager()
        {
            ObjectEventHandler touch = (s, e) =>
            {
                lock (changed)
                    changed.UnionWith(built.Keys);
            };
            Host.ObjectManager.ObjectAdded += touch;
            Host.ObjectManager.ObjectRemoved += touch;
            Host.ObjectManager.ObjectModified += touch;
        }

        public event CompileEventHandler AfterGenerateCode;

        public IPreCompileContext9[] LibraryContexts { get { return new IPreCompileContext9[0]; } }

        /// <summary>The last build of the application, null before the first.</summary>
        public ICompileContext GetCompileContext(Guid applicationGuid)
        {
            CompileContext context;
            return built.TryGetValue(applicationGuid, out context) ? context : null;
        }

        /// <summary>The application's signatures as they are now (read without a build).</summary>
        public ICompileContext GetPrecompileContext(Guid applicationGuid)
        {
            try
            {
                return Read(applicationGuid);
            }
            catch (FormatException)
            {
                return GetCompileContext(applicationGuid);
            }
        }

        public ICompileContext GetReferenceContextIfAvailable(Guid applicationGuid)
        {
            CompileContext context;
            return downloaded.TryGetValue(applicationGuid, out context) ? context : null;
        }

        public bool GenerateCode(Guid applicationGuid, bool bOnlyIfNeeded, bool bShowMessages)
        {
            bool forCreation;
            if (bOnlyIfNeeded && IsUpToDate(applicationGuid, out forCreation))
                return true;
            CompileContext context;
            try
            {
                context = Read(applicationGuid);
            }
            catch (FormatException e)
            {
                if (bShowMessages)
                    Host.Engine.MessageService.Error(e.Message);
                return false;
            }
            built[applicationGuid] = context;
            lock (changed)
                changed.Remove(applicationGuid);
            CompileEventHandler handler = AfterGenerateCode;
            if (handler != null)
                handler(this, new CompileEventArgs(applicationGuid));
            return true;
        }

        public bool IsUpToDate(Guid applicationGuid, out bool bForCreation)
        {
            bForCreation = !built.ContainsKey(applicationGuid);
            lock (changed)
                return !bForCreation && !changed.Contains(applicationGuid);
        }

        /// <summary>Keeps the last build as the one on the controller (its reference for later changes).</summary>
        public void UpdateDownloadContext(Guid applicationGuid)
        {
            CompileContext context;
            if (built.TryGetValue(applicationGuid, out context))
                downloaded[applicationGuid] = context;
        }

        /// <summary>The declarations below the application (not those of child applications), read into signatures.</summary>
        internal CompileContext Read(Guid applicationGuid)
        {
            int handle = Handle(applicationGuid);
            List<Signature> signatures = new List<Signature>();
            foreach (KeyValuePair<string, string> declaration in Declarations(handle, applicationGuid))
                signatures.Add(Signature.Read(declaration.Value, declaration.Key));
            return new CompileContext(applicationGuid, signatures);
        }

        /// <summary>The text of the application's objects that hold a declaration, by object name.</summary>
        internal static IEnumerable<KeyValuePair<string, string>> Declarations(int handle, Guid parent)
        {
            foreach (Guid g in Host.ObjectManager.GetChildren(handle, parent))
            {
                IMetaObject meta = Host.ObjectManager.GetObjectToRead(handle, g);
                if (meta.Object is ApplicationObject.IApplicationObject)
                    continue;
                IPOUObject pou = meta.Object as IPOUObject;
                ITextVarDeclObject text = pou != null ? pou.Interface as ITextVarDeclObject : meta.Object as ITextVarDeclObject;
                if (text != null)
                    yield return new KeyValuePair<string, string>(meta.Name, text.TextDocument.Text);
                foreach (KeyValuePair<string, string> inner in Declarations(handle, g))
                    yield return inner;
            }
        }

        internal static int Handle(Guid objectGuid)
        {
            foreach (IProject project in Host.Engine.Projects.Projects)
                if (Host.ObjectManager.ExistsObject(project.Handle, objectGuid))
                    return project.Handle;
            throw new ArgumentException("No open project has the object " + objectGuid + ".");
        }
    }

    /// <summary>The application as the controller gets it; the stand-in writes the application's declarations and code as text.</summary>
    public class OnlineApplication : IOnlineApplication
    {
        internal OnlineApplication(Guid applicationGuid)
        {
            ApplicationGuid = applicationGuid;
            ApplicationState = ApplicationState.Unknown;
        }

        public Guid ApplicationGuid { get; private set; }
        public bool IsLoggedIn { get; set; }
        public ApplicationState ApplicationState { get; set; }

        /// <summary>Writes the built application; throws OnlineManagerException when it isn't built.</summary>
        public void StreamDownloadCommand(BinaryWriter writer)
        {
            if (Host.LanguageModel.GetCompileContext(ApplicationGuid) == null)
                throw new OnlineManagerException("The application has not been built.");
            int handle = LanguageModelManager.Handle(ApplicationGuid);
            writer.Write("APPLICATION " + Host.ObjectManager.GetMetaObjectStub(handle, ApplicationGuid).Name);
            foreach (Guid g in Host.ObjectManager.GetAllObjects(handle))
            {
                IMetaObject meta = Host.ObjectManager.GetObjectToRead(handle, g);
                IPOUObject pou = meta.Object as IPOUObject;
                if (pou == null || !IsBelow(handle, g))
                    continue;
                writer.Write(((ITextVarDeclObject)pou.Interface).TextDocument.Text);
                ITextVarDeclObject body = pou.Implementation as ITextVarDeclObject;
                writer.Write(body == null ? string.Empty : body.TextDocument.Text);
            }
        }

        private bool IsBelow(int handle, Guid objectGuid)
        {
            for (Guid g = objectGuid; g != Guid.Empty; g = Host.ObjectManager.GetMetaObjectStub(handle, g).ParentObjectGuid)
                if (g == ApplicationGuid)
                    return true;
            return false;
        }
    }

    [TypeGuid("{BCD53C37-9588-42a6-9D92-7D9189AC9595}")]
    public class SymbolConfigObjectFactory : SimpleFactory<SymbolConfigObject.SymbolConfigObject>
    {
        public SymbolConfigObjectFactory() : base("Symbol Configuration") { }
    }
}

namespace _3S.CoDeSys.SymbolConfigObject
{
    using _3S.CoDeSys.Core.StandIn;

    /// <summary>
    /// The symbol configuration of an application (the class keeps the IDE's name: add-ins look for it by name): all
    /// variables of the programs and global variable lists of its last build are selected; the types are its structures.
    /// </summary>
    public class SymbolConfigObject : ObjectBase, ISymbolConfigObject
    {
        private List<Signature> Build()
        {
            Guid application = MetaObject.ParentObjectGuid;
            CompileContext context = Host.LanguageModel.GetCompileContext(application) as CompileContext;
            return context == null ? new List<Signature>() : context.Signatures;
        }

        public ISymbolConfigSignature[] SelectedSignatures
        {
            get { return Build().Where(s => s.POUType == Operator.Program).Cast<ISymbolConfigSignature>().ToArray(); }
        }

        public ISymbolConfigSignature[] SelectedTypes
        {
            get { return GetAvailableDatatypeSignatures(false); }
        }

        public ISymbolConfigSignature[] GetAvailableDatatypeSignatures(bool bIncludeLibraries)
        {
            return Build().Where(s => s.GetFlag(SignatureFlag.Struct) || s.GetFlag(SignatureFlag.Union) || s.POUType == Operator.FunctionBlock)
                .Cast<ISymbolConfigSignature>().ToArray();
        }
    }
}
