// Stand-in for the CODESYS IDE (not part of its SDK): the project objects its plug-ins make and the add-ins create by
// GUID: PLC logic, application, POU with declaration and structured text, task configuration and tasks, library manager
// and loader, visualization manager and web visualization, robot container, symbol configuration. They hold text and
// settings only; the stand-in's "compiler" is LanguageModel.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.ImplementationObject;
using _3S.CoDeSys.LibManObject;
using _3S.CoDeSys.POUObject;
using _3S.CoDeSys.TaskConfig;
using _3S.CoDeSys.TextDocument;
using _3S.CoDeSys.VarDeclObject;
using _3S.CoDeSys.VisualObject;

namespace _3S.CoDeSys.Core.StandIn
{
    public class PlcLogic : ObjectBase, PlcLogicObject.IPlcLogicObject
    {
    }

    public class TextDocument : ITextDocument
    {
        public TextDocument()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }
    }

    /// <summary>A declaration in text (a POU's interface, a global variable list).</summary>
    [TypeGuid("{a9ed5b7e-75c5-4651-af16-d2c27e98cb94}")]
    public class TextVarDeclObject : ObjectBase, ITextVarDeclObject
    {
        public TextVarDeclObject()
        {
            TextDocument = new TextDocument();
        }

        public ITextDocument TextDocument { get; private set; }
    }

    /// <summary>An implementation in structured text.</summary>
    public class STImplementation : ObjectBase, ITextVarDeclObject
    {
        public STImplementation()
        {
            TextDocument = new TextDocument();
        }

        public ITextDocument TextDocument { get; private set; }
    }

    [TypeGuid("{CC393387-A21C-4f68-A3E3-84C36951965D}")]
    public class STImplementationFactory : IImplementationObjectFactory2
    {
        public string Name { get { return "Structured Text (ST)"; } }
        public bool IsAvailable { get { return true; } }

        public IObject Create()
        {
            return new STImplementation();
        }
    }

    [TypeGuid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}")]
    public class POU : ObjectBase, IPOUObject
    {
        public POU()
        {
            Interface = new TextVarDeclObject();
        }

        public IObject Interface { get; private set; }
        public IObject Implementation { get; set; }

        public string Declaration { get { return ((ITextVarDeclObject)Interface).TextDocument.Text; } }
    }

    public class TaskPou : IPouObject
    {
        public TaskPou(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Watchdog : IWatchdog
    {
        public bool Enabled { get; set; }
        public string Time { get; set; }
        public string TimeUnit { get; set; }
        public string Sensitivity { get; set; }
    }

    [TypeGuid("{98A2708A-9B18-4f31-82ED-A1465B24FA2D}")]
    public class TaskObject : ObjectBase, ITaskObject3
    {
        public TaskObject()
        {
            POUs = new List<IPouObject>();
            Watchdog = new Watchdog();
            Interval = "T#10ms";
            IntervalUnit = "ms";
            Priority = "1";
            KindOf = KindOfTask.Cyclic;
        }

        public string Name { get { return MetaObject == null ? null : MetaObject.Name; } }
        public string Interval { get; set; }
        public KindOfTask KindOf { get; set; }
        public IList<IPouObject> POUs { get; private set; }
        public string IntervalUnit { get; set; }
        public IWatchdog Watchdog { get; private set; }
        public string Priority { get; set; }
        public bool Implicit { get; set; }
        public bool WithinSPSTimeSlicing { get; set; }
        public int Core { get; set; }

        public IPouObject CreatePOU(string stName)
        {
            return new TaskPou(stName);
        }
    }

    [TypeGuid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}")]
    public class TaskConfigObject : ObjectBase, ITaskConfigObject
    {
        public ITaskObject[] Tasks
        {
            get
            {
                return MetaObject == null ? new ITaskObject[0] : MetaObject.SubObjectGuids
                    .Select(g => Host.ObjectManager.GetObjectToRead(MetaObject.ProjectHandle, g).Object).OfType<ITaskObject>().ToArray();
            }
        }
    }

    /// <summary>Creates tasks; a created task (below a task configuration) gets the task configuration's defaults.</summary>
    [TypeGuid("{EBBE0F73-C9FF-42e3-9DF9-113EF094F267}")]
    public class TaskObjectFactory : IObjectFactory3
    {
        public Type ObjectType { get { return typeof(TaskObject); } }
        public string Name { get { return "Task"; } }
        public string Description { get { return "A task of the task configuration."; } }

        public bool AcceptsParentObject(IObject parentObject)
        {
            return parentObject is ITaskConfigObject;
        }

        public IObject Create()
        {
            return new TaskObject();
        }

        public IObject Create(params string[] stBatchArguments)
        {
            return new TaskObject();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
            IMetaObject meta = Host.ObjectManager.GetObjectToRead(nProjectHandle, guidObject);
            if (!(meta.Object is ITaskObject))
                throw new ArgumentException("The object is no task.");
        }
    }

    public class ManagedLibrary : IManagedLibrary
    {
        public ManagedLibrary(string company, string title, Version version)
        {
            Company = company;
            Title = title;
            Version = version;
        }

        public string Company { get; private set; }
        public string Title { get; private set; }
        public Version Version { get; private set; }
        public string DisplayName { get { return Title + ", " + Version + " (" + Company + ")"; } }
    }

    /// <summary>The libraries installed in the library repository (the host installs them).</summary>
    [TypeGuid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}")]
    public class ManagedLibraryManager : IManagedLibraryManager
    {
        internal static readonly List<ManagedLibrary> Installed = new List<ManagedLibrary>();

        public static void Install(ManagedLibrary library)
        {
            Installed.Add(library);
        }

        public IManagedLibrary[] GetAllLibraries(bool bIncludeHidden)
        {
            return Installed.ToArray();
        }
    }

    /// <summary>Adds libraries to an application (by display name, or by placeholder resolved to the newest installed one).</summary>
    public class LibraryLoader : ILibraryLoader6
    {
        public void LoadLibrary(string stDisplayName, int nProjectHandle, Guid applicationGuid, bool bPrompt)
        {
            if (!ManagedLibraryManager.Installed.Any(l => l.DisplayName == stDisplayName))
                throw new ArgumentException("The library '" + stDisplayName + "' is not installed.");
            Add(nProjectHandle, applicationGuid, stDisplayName);
        }

        /// <summary>The resolution names the library: "Title, version (Company)", where version * takes the newest.</summary>
        public void LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution, int nProjectHandle, Guid applicationGuid, Guid libManGuid, bool bPrompt)
        {
            int comma = stDefaultResolution.IndexOf(',');
            int open = stDefaultResolution.LastIndexOf('(');
            string title = stDefaultResolution.Substring(0, comma).Trim();
            string version = stDefaultResolution.Substring(comma + 1, open - comma - 1).Trim();
            string company = stDefaultResolution.Substring(open + 1).TrimEnd(')').Trim();
            ManagedLibrary library = ManagedLibraryManager.Installed.Where(l => l.Title == title && l.Company == company && (version == "*" || l.Version.ToString() == version))
                .OrderBy(l => l.Version).LastOrDefault();
            if (library == null)
                throw new ArgumentException("No installed library resolves the placeholder '" + stPlaceholderName + "'.");
            Add(nProjectHandle, applicationGuid, stPlaceholderName + " = " + library.DisplayName);
        }

        private static void Add(int handle, Guid applicationGuid, string entry)
        {
            ApplicationObject.ApplicationObject application = (ApplicationObject.ApplicationObject)Host.ObjectManager.GetObjectToModify(handle, applicationGuid).Object;
            application.Libraries.Add(entry);
        }
    }

    /// <summary>The visualization manager of an application; it writes the files its web visualizations are served from.</summary>
    public class VisualManager : ObjectBase, IVisualManagerObject4
    {
        /// <summary>Writes one page per web visualization below the application (name.htm); only changed ones when asked.</summary>
        public void CreateVisualizationFiles(string stFolder, bool bOnlyIfChanged)
        {
            Directory.CreateDirectory(stFolder);
            Guid application = MetaObject.ParentObjectGuid;
            foreach (Guid g in Host.ObjectManager.GetChildren(MetaObject.ProjectHandle, application))
            {
                IMetaObject meta = Host.ObjectManager.GetObjectToRead(MetaObject.ProjectHandle, g);
                if (!(meta.Object is IWebVisualizationObject))
                    continue;
                string path = Path.Combine(stFolder, meta.Name + ".htm");
                string page = "<html><head><title>" + meta.Name + "</title></head><body></body></html>";
                if (!bOnlyIfChanged || !File.Exists(path) || File.ReadAllText(path) != page)
                    File.WriteAllText(path, page);
            }
        }
    }

    public class WebVisualization : ObjectBase, IWebVisualizationObject
    {
    }

    [TypeGuid("{03e744db-fa4e-4651-a932-0696d74d306e}")]
    public class VisualManagerFactory : SimpleFactory<VisualManager>
    {
        public VisualManagerFactory() : base("Visualization Manager") { }
    }

    [TypeGuid("{00c1d27b-9568-43bd-a700-f52ca5155d5f}")]
    public class WebVisualizationFactory : SimpleFactory<WebVisualization>
    {
        public WebVisualizationFactory() : base("WebVisualization") { }
    }

    public class RobotContainer : ObjectBase, Robotics.IRobotContainerObject
    {
    }

    [TypeGuid("{76D309EA-A4A6-4434-B9DF-301CC415FC48}")]
    public class RobotContainerFactory : SimpleFactory<RobotContainer>
    {
        public RobotContainerFactory() : base("Robot Container") { }
    }

    /// <summary>A factory of objects that need nothing more than their creation.</summary>
    public abstract class SimpleFactory<T> : IObjectFactory3 where T : IObject, new()
    {
        protected SimpleFactory(string name)
        {
            Name = name;
        }

        public Type ObjectType { get { return typeof(T); } }
        public string Name { get; private set; }
        public string Description { get { return Name; } }

        public bool AcceptsParentObject(IObject parentObject)
        {
            return parentObject != null;
        }

        public IObject Create()
        {
            return new T();
        }

        public IObject Create(params string[] stBatchArguments)
        {
            return new T();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}

namespace _3S.CoDeSys.ApplicationObject
{
    using _3S.CoDeSys.Core.StandIn;

        /// <summary>An application (the class keeps the IDE's name: add-ins look for it by name); its libraries are those the
        /// loader added.</summary>
        [TypeGuid("{639B491F-5557-464c-AF91-1471BAC9F549}")]
        public class ApplicationObject : ObjectBase, IApplicationObject, IOnlineApplicationObject4
        {
            public ApplicationObject()
            {
                Libraries = new List<string>();
                ApplicationGuid = Guid.NewGuid();
            }

            public List<string> Libraries { get; private set; }
            public string Name { get { return MetaObject == null ? null : MetaObject.Name; } }
            public string ApplicationName { get { return Name; } }
            public Guid ApplicationGuid { get; private set; }

            /// <summary>The application above (a child application's parent), else Guid.Empty.</summary>
            public Guid ParentApplicationGuid
            {
                get
                {
                    Guid parent = MetaObject == null ? Guid.Empty : MetaObject.ParentObjectGuid;
                    while (parent != Guid.Empty)
                    {
                        IMetaObject meta = Host.ObjectManager.GetObjectToRead(MetaObject.ProjectHandle, parent);
                        if (meta.Object is IApplicationObject)
                            return parent;
                        parent = meta.ParentObjectGuid;
                    }
                    return Guid.Empty;
                }
            }

            /// <summary>Whether the boot application is made with the parent's; the stand-in keeps the default.</summary>
            public bool CreateBootProjectWithParent(bool bDefault)
            {
                return bDefault;
            }
        }
}
