// Stand-in for the CODESYS IDE itself (not part of its SDK): the plain in-memory host the add-ins run in. Host.Start
// creates the engine with its projects, the object manager, the device repository, the online manager and the other
// system instances and hands them to the ComponentManager; LoadPlugIn registers an add-in's [TypeGuid] classes. Messages
// go to a list, a prompt is answered with the host's choice, dialogs are the add-ins' own (the host shows them modally).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Options;
using _3S.CoDeSys.Core.TargetSettings;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.DeviceObject;

namespace _3S.CoDeSys.Core.StandIn
{
    /// <summary>The host: its system instances, created once per process by Start.</summary>
    public static class Host
    {
        public static Engine Engine { get; private set; }
        public static ObjectManager ObjectManager { get; private set; }
        public static DeviceRepository DeviceRepository { get; private set; }
        public static OnlineManager OnlineManager { get; private set; }
        public static MessageStorage MessageStorage { get; private set; }
        public static OptionStorage OptionStorage { get; private set; }
        public static LibraryLoader LibraryLoader { get; private set; }
        public static LanguageModelManager LanguageModel { get; private set; }

        /// <summary>
        /// Creates the system instances (once) and registers them. The frame form is the host's main window; the
        /// primary thread is the one that calls Start (its synchronization context, when it has one, runs
        /// InvokeInPrimaryThread).
        /// </summary>
        public static void Start()
        {
            if (Engine != null)
                return;
            ObjectManager = new ObjectManager();
            DeviceRepository = new DeviceRepository();
            OnlineManager = new OnlineManager();
            MessageStorage = new MessageStorage();
            OptionStorage = new OptionStorage();
            LibraryLoader = new LibraryLoader();
            LanguageModel = new LanguageModelManager();
            Engine = new Engine();
            ComponentManager cm = ComponentManager.Singleton;
            cm.SetSystemInstance(typeof(IEngine), Engine);
            cm.SetSystemInstance(typeof(IObjectManager), ObjectManager);
            cm.SetSystemInstance(typeof(IDeviceRepository), DeviceRepository);
            cm.SetSystemInstance(typeof(IDeviceManager), DeviceRepository);
            cm.SetSystemInstance(typeof(IOnlineManager), OnlineManager);
            cm.SetSystemInstance(typeof(ITargetSettingsManager), DeviceRepository);
            cm.SetSystemInstance(typeof(ILanguageModelManager), LanguageModel);
            cm.SetSystemInstance(typeof(IMessageStorage), MessageStorage);
            cm.SetSystemInstance(typeof(IOptionStorage), OptionStorage);
            cm.SetSystemInstance(typeof(LibManObject.ILibraryLoader), LibraryLoader);
            cm.SetSystemInstance(typeof(Form), Engine.FrameForm);
            Engine.CommandManager.Register(SimulationCommand.Guid, new SimulationCommand());
            cm.OnAllSystemInstancesCreated();
        }

        /// <summary>Installs the device descriptions (*.devdesc.xml) of a folder into the device repository.</summary>
        public static void InstallDevices(string folder)
        {
            foreach (string file in System.IO.Directory.GetFiles(folder, "*.devdesc.xml"))
                DeviceRepository.Install(file);
        }

        /// <summary>
        /// Registers the [TypeGuid] classes of an add-in assembly; its [SystemInterface] classes become system instances and
        /// are told that all system instances are there.
        /// </summary>
        public static void LoadPlugIn(Assembly assembly)
        {
            ComponentManager.Singleton.RegisterAssembly(assembly);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exc)
            {
                // types of a platform part that is missing here (WPF under Mono) are left out
                types = exc.Types.Where(t => t != null).ToArray();
            }
            foreach (Type type in types)
            {
                SystemInterfaceAttribute itf = (SystemInterfaceAttribute)Attribute.GetCustomAttribute(type, typeof(SystemInterfaceAttribute), false);
                if (itf == null || ComponentManager.Singleton.GetSystemInstance(itf.SystemItf) != null)
                    continue;
                object instance = Activator.CreateInstance(type, true);
                ComponentManager.Singleton.SetSystemInstance(itf.SystemItf, instance);
                ISystemInstanceRequiresInitialization initialized = instance as ISystemInstanceRequiresInitialization;
                if (initialized != null)
                    initialized.OnAllSystemInstancesAvailable();
            }
        }

        /// <summary>The registered classes that implement T (commands, editor factories, wizards ...), by their GUIDs.</summary>
        public static IEnumerable<Guid> FindTypes<T>()
        {
            return FindTypes(typeof(T));
        }

        public static IEnumerable<Guid> FindTypes(Type interfaceType)
        {
            return ComponentManager.Singleton.PlugInCache.GetTypesFast(interfaceType.FullName, null);
        }
    }

    /// <summary>The engine: projects, message service, resources, the frame with its views and the commands.</summary>
    public class Engine : IEngine9
    {
        private readonly SynchronizationContext primaryThread;

        internal Engine()
        {
            primaryThread = SynchronizationContext.Current;
            Projects = new ProjectManager();
            MessageService = new MessageService();
            Frame = new Frame();
            EditorManager = new EditorManager();
            CommandManager = new CommandManager();
            FrameForm = new Form { Text = "CODESYS stand-in" };
        }

        public ProjectManager Projects { get; private set; }
        public MessageService MessageService { get; private set; }
        public Frame Frame { get; private set; }
        public EditorManager EditorManager { get; private set; }
        public CommandManager CommandManager { get; private set; }
        public Form FrameForm { get; private set; }

        IProjectManager IEngine.Projects { get { return Projects; } }
        IMessageService IEngine.MessageService { get { return MessageService; } }
        IResourceManager IEngine.ResourceManager { get { return ResourceLookup.Instance; } }
        IFrame IEngine.Frame { get { return Frame; } }
        IEditorManager IEngine.EditorManager { get { return EditorManager; } }
        ILanguageModelManager IEngine.LanguageModelMgr { get { return Host.LanguageModel; } }
        ICommandManager IEngine9.CommandManager { get { return CommandManager; } }

        public event UIReadyEventHandler UIReady;

        /// <summary>Tells the add-ins that the user interface is up (the host calls it once after loading them).</summary>
        public void RaiseUIReady()
        {
            UIReadyEventHandler handler = UIReady;
            if (handler != null)
                handler();
        }

        public object InvokeInPrimaryThread(Delegate method, object[] args, bool bWait)
        {
            if (primaryThread == null || SynchronizationContext.Current == primaryThread)
                return method.DynamicInvoke(args);
            object result = null;
            if (bWait)
                primaryThread.Send(_ => result = method.DynamicInvoke(args), null);
            else
                primaryThread.Post(_ => method.DynamicInvoke(args), null);
            return result;
        }
    }

    /// <summary>The open projects; the first one created with the primary attribute is the primary project.</summary>
    public class ProjectManager : IProjectManager
    {
        private readonly List<Project> projects = new List<Project>();
        private int nextHandle = 1;

        public IProject PrimaryProject
        {
            get { return projects.FirstOrDefault(p => p.IsPrimary); }
        }

        public IProject[] Projects
        {
            get { return projects.ToArray(); }
        }

        public IProject GetProjectByHandle(int nProjectHandle)
        {
            return projects.FirstOrDefault(p => p.Handle == nProjectHandle);
        }

        public IProject CreateProject(string stLocation, string stName, Guid[] attributes)
        {
            bool primary = attributes != null && attributes.Contains(ProjectAttributes.Primary);
            if (primary && PrimaryProject != null)
                PrimaryProject.Close();
            Project project = new Project(nextHandle++, System.IO.Path.Combine(stLocation, stName + ".project"), primary);
            projects.Add(project);
            Host.ObjectManager.AddProject(project.Handle);
            return project;
        }

        internal void Remove(Project project)
        {
            foreach (DeviceEditorView view in Host.Engine.Frame.Views.OfType<DeviceEditorView>().Where(v => v.ProjectHandle == project.Handle).ToList())
                Host.Engine.EditorManager.CloseEditor(view);
            projects.Remove(project);
            Host.ObjectManager.RemoveProject(project.Handle);
        }
    }

    public class Project : IProject
    {
        private readonly List<ISVNode> selection = new List<ISVNode>();

        internal Project(int handle, string path, bool primary)
        {
            Handle = handle;
            Path = path;
            IsPrimary = primary;
        }

        public int Handle { get; private set; }
        public string Id { get { return Path; } }
        public string Path { get; private set; }
        public bool IsPrimary { get; private set; }
        public Guid ActiveApplication { get; set; }
        /// <summary>Whether the project has changes to be saved.</summary>
        public bool Dirty { get; private set; }

        public ISVNode[] SelectedSVNodes
        {
            get { return selection.ToArray(); }
        }

        public void SelectSVNode(ISVNode node, bool bAddToSelection)
        {
            SelectSVNodes(new[] { node }, bAddToSelection);
        }

        public void SelectSVNodes(ISVNode[] nodes, bool bAddToSelection)
        {
            if (!bAddToSelection)
                selection.Clear();
            selection.AddRange(nodes);
        }

        /// <summary>Selects the object (in the device tree).</summary>
        public void Select(Guid objectGuid)
        {
            SelectSVNode(Host.ObjectManager.GetStructuredView(Handle, Guid.Empty).GetNode(objectGuid), false);
        }

        public void Close()
        {
            Host.Engine.Projects.Remove(this);
        }

        public void SetDirty()
        {
            Dirty = true;
        }
    }

    /// <summary>Messages of the engine's message service, as the host's message window would list them.</summary>
    public class MessageService : IMessageService
    {
        private readonly List<KeyValuePair<Severity, string>> messages = new List<KeyValuePair<Severity, string>>();

        /// <summary>The answer the host gives to prompts; null answers each prompt with its default.</summary>
        public PromptResult? PromptAnswer { get; set; }

        public IList<KeyValuePair<Severity, string>> Messages
        {
            get { lock (messages) return messages.ToList(); }
        }

        public event EventHandler<MessageEventArgs> MessageAdded;

        public void Error(string stMessage) { Add(Severity.Error, stMessage); }
        public void Warning(string stMessage) { Add(Severity.Warning, stMessage); }
        public void Information(string stMessage) { Add(Severity.Information, stMessage); }

        public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult)
        {
            Add(Severity.Information, stMessage);
            return PromptAnswer ?? defaultResult;
        }

        public void Clear()
        {
            lock (messages) messages.Clear();
        }

        private void Add(Severity severity, string text)
        {
            lock (messages) messages.Add(new KeyValuePair<Severity, string>(severity, text));
            EventHandler<MessageEventArgs> handler = MessageAdded;
            if (handler != null)
                handler(this, new MessageEventArgs(severity, text));
        }
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(Severity severity, string text)
        {
            Severity = severity;
            Text = text;
        }

        public Severity Severity { get; private set; }
        public string Text { get; private set; }
    }

    /// <summary>Strings of an add-in's resources class (its ResourceManager named after the class).</summary>
    internal class ResourceLookup : IResourceManager
    {
        internal static readonly ResourceLookup Instance = new ResourceLookup();

        public string GetString(Type resourcesType, string stName)
        {
            return new ResourceManager(resourcesType.FullName, resourcesType.Assembly).GetString(stName);
        }
    }

    /// <summary>The commands the IDE runs by GUID (an add-in's [TypeGuid] command, or one the host registers).</summary>
    public class CommandManager : ICommandManager12
    {
        private readonly Dictionary<Guid, ICommand> commands = new Dictionary<Guid, ICommand>();
        private readonly List<KeyValuePair<Guid, string[]>> executed = new List<KeyValuePair<Guid, string[]>>();

        /// <summary>The commands run so far with their arguments.</summary>
        public IList<KeyValuePair<Guid, string[]>> Executed
        {
            get { return executed.AsReadOnly(); }
        }

        /// <summary>The command of that GUID: registered by the host, else the add-ins' [TypeGuid] class (created once).</summary>
        public ICommand GetCommand(Guid commandGuid)
        {
            ICommand command;
            if (!commands.TryGetValue(commandGuid, out command))
            {
                command = ComponentManager.Singleton.TryCreateInstance<ICommand>(commandGuid);
                if (command != null)
                    commands[commandGuid] = command;
            }
            return command;
        }

        public void Register(Guid commandGuid, ICommand command)
        {
            commands[commandGuid] = command;
        }

        public void ExecuteCommand(Guid commandGuid, string[] arguments)
        {
            executed.Add(new KeyValuePair<Guid, string[]>(commandGuid, arguments));
            ICommand command = GetCommand(commandGuid);
            if (command != null)
                command.ExecuteBatch(arguments);
        }
    }

    /// <summary>Messages of the add-ins' categories.</summary>
    public class MessageStorage : IMessageStorage
    {
        private readonly Dictionary<IMessageCategory, List<IMessage>> messages = new Dictionary<IMessageCategory, List<IMessage>>();

        public void AddMessage(IMessageCategory category, IMessage message)
        {
            lock (messages)
            {
                List<IMessage> list;
                if (!messages.TryGetValue(category, out list))
                    messages[category] = list = new List<IMessage>();
                list.Add(message);
            }
        }

        public void ClearMessages(IMessageCategory category)
        {
            lock (messages) messages.Remove(category);
        }

        public IMessage[] GetMessages(IMessageCategory category)
        {
            lock (messages)
            {
                List<IMessage> list;
                return messages.TryGetValue(category, out list) ? list.ToArray() : new IMessage[0];
            }
        }
    }

    /// <summary>The options of the environment by key and value name.</summary>
    public class OptionStorage : IOptionStorage
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event OptionEventHandler OptionChanged;

        public object GetValue(string stOptionKey, string stValueName)
        {
            object value;
            return values.TryGetValue(stOptionKey + "\\" + stValueName, out value) ? value : null;
        }

        public void SetValue(string stOptionKey, string stValueName, object value)
        {
            values[stOptionKey + "\\" + stValueName] = value;
            OptionEventHandler handler = OptionChanged;
            if (handler != null)
                handler(this, new OptionEventArgs(new OptionKey(stOptionKey)));
        }

        private class OptionKey : IOptionKey
        {
            internal OptionKey(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }
        }
    }

    /// <summary>The IDE's simulation command: switches the simulation of the (top) device of the selected object.</summary>
    public class SimulationCommand : IToggleCommand
    {
        public static readonly Guid Guid = new Guid("b74a8b9c-0335-4303-a2cc-27034ba12fb6");

        private static DeviceObject SelectedDevice()
        {
            IProject project = Host.Engine.Projects.PrimaryProject;
            if (project == null || project.SelectedSVNodes.Length != 1)
                return null;
            DeviceObject device = null;
            for (ISVNode node = project.SelectedSVNodes[0]; node != null; node = node.Parent)
                device = Host.ObjectManager.GetObjectToRead(node.ProjectHandle, node.ObjectGuid).Object as DeviceObject ?? device;
            return device;
        }

        public Guid Category { get { return Guid.Empty; } }
        public string Name { get { return "Simulation"; } }
        public string Description { get { return "Switches the simulation of the device on or off."; } }
        public string ToolTipText { get { return Name; } }
        public System.Drawing.Icon SmallIcon { get { return null; } }
        public System.Drawing.Icon LargeIcon { get { return null; } }
        public bool Enabled { get { return SelectedDevice() != null; } }
        public bool Checked { get { DeviceObject device = SelectedDevice(); return device != null && device.SimulationMode; } }
        public bool RadioCheck { get { return false; } }
        public string[] BatchCommand { get { return new[] { "online", "simulation" }; } }

        public string[] CreateBatchArguments()
        {
            return new string[0];
        }

        public void ExecuteBatch(string[] arguments)
        {
            DeviceObject device = SelectedDevice();
            if (device != null)
                device.SimulationMode = !device.SimulationMode;
        }

        public void AddedToUI() { }
        public void RemovedFromUI() { }

        public bool IsVisible(bool bContextMenu)
        {
            return true;
        }
    }
}
