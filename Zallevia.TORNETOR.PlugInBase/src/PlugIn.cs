using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

namespace Zallevia.TORNETOR
{
    /// <summary>Kind of a line in the host's output window (named in all TORNETOR namespaces, as the plug-ins use it).</summary>
    public enum OutputMessageType
    {
        None, Detail, Info, Warning, Error, Failure, INFO = Info, ERROR = Error,
        Entry_Info, Entry_Warning, Entry_Error, Entry_Fatal
    }
}

namespace Zallevia.TORNETOR.PlugInBase
{

    /// <summary>A line for the host's output window.</summary>
    public class OutputMessageEventArgs : EventArgs
    {
        public OutputMessageEventArgs(OutputMessageType type, string message)
        {
            Type = type;
            Message = message;
        }

        public OutputMessageType Type { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>
    /// A TORNETOR plug-in: it creates its managers (data, communication, GUI, print, logic and its own ones) and leads them
    /// through initialisation, opening, closing and exit; the host calls Initialize, Open, Close and Exit.
    /// </summary>
    public abstract partial class PlugIn
    {
        /// <summary>The host's services, handed in by Initialize.</summary>
        public IServiceProvider HostServiceProvider { get; private set; }

        public DataManager DataManager { get; private set; }

        public CommManager CommManager { get; private set; }

        public GUIManager GUIManager { get; private set; }

        public PrintManager PrintManager { get; private set; }

        public Logic Logic { get; private set; }

        public ManagerBase[] CustomManagers { get; private set; }

        public bool IsOpen { get; private set; }

        private string devicePath;
        private readonly ImageList treeViewImages = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        /// <summary>Whether the plug-in is new in the host's project (see DataManager.Virgin).</summary>
        public bool Virgin
        {
            get { return DataManager == null || DataManager.Virgin; }
        }

        /// <summary>The undo queue of the plug-in's variables.</summary>
        public Zallevia.Common.UndoSupport.UndoRedoManager UndoRedoManager
        {
            get { return DataManager.GlobalVariables.UndoManager; }
        }

        private string pluginName;

        /// <summary>The name of the device (the instance in the host's project); also the variable System.DeviceInstanceName.</summary>
        public string PluginName
        {
            get { return pluginName; }
            set
            {
                pluginName = value;
                SetSystemVariable("DeviceInstanceName", value);
            }
        }

        /// <summary>The folder of the device's files in the host's project; DevicePathChanged tells of a change.</summary>
        public string DevicePath
        {
            get { return devicePath ?? Path.GetTempPath(); }
            set
            {
                if (value == devicePath) return;
                EventHandler before = BeforeDevicePathChanged;
                if (before != null) before(this, EventArgs.Empty);
                devicePath = value;
                SetSystemVariable("DevicePath", value);
                EventHandler handler = DevicePathChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        /// <summary>The device folder is about to change (the device's files still lie in the old one).</summary>
        public event EventHandler BeforeDevicePathChanged;

        public event EventHandler DevicePathChanged;

        /// <summary>Writes a value of the host's system variables (System.DevicePath, System.DeviceInstanceName), if the plug-in has them.</summary>
        private void SetSystemVariable(string name, string value)
        {
            var system = DataManager != null && DataManager.GlobalVariables != null ? DataManager.GlobalVariables.TryGetVariable("System") as SystemVars : null;
            if (system == null) return;
            SimpleVar variable = name == "DevicePath" ? system.DevicePath : system.DeviceInstanceName;
            variable.SetValue(value ?? string.Empty, "string");
        }

        /// <summary>The full name of the device family (e.g. "Zallevia.TORNETOR.PlugInImplementation.CMMOBase").</summary>
        public string DeviceFamilyName { get; private set; }

        /// <summary>The last part of the device family name.</summary>
        public string DeviceFamilyShortName
        {
            get
            {
                if (DeviceFamilyName == null) return null;
                int dot = DeviceFamilyName.LastIndexOf('.');
                return dot < 0 ? DeviceFamilyName : DeviceFamilyName.Substring(dot + 1);
            }
        }

        /// <summary>The folder of the device family's files (the folder of the plug-in's assembly).</summary>
        public string DeviceFamilyPath
        {
            get { return Path.GetDirectoryName(GetType().Assembly.Location); }
        }

        protected void SetDeviceFamilyName(string deviceFamilyName)
        {
            DeviceFamilyName = deviceFamilyName;
        }

        /// <summary>The images of the plug-in's tree nodes, by key.</summary>
        public ImageList TreeViewImages
        {
            get { return treeViewImages; }
        }

        protected void AddTreeViewImage(string key, Image image)
        {
            if (treeViewImages.Images.ContainsKey(key)) treeViewImages.Images.RemoveByKey(key);
            treeViewImages.Images.Add(key, image ?? new Bitmap(16, 16));
        }

        /// <summary>Index of a tree image in TreeViewImages; -1 if there is none of that key.</summary>
        /// <summary>Adds an image from a resource of the assembly, its transparent colour made transparent.</summary>
        protected void AddTreeViewImage(string key, System.Reflection.Assembly assembly, string resourceName, Color transparentColor)
        {
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                var bitmap = new Bitmap(stream);
                bitmap.MakeTransparent(transparentColor);
                AddTreeViewImage(key, bitmap);
            }
        }

        public int GetTreeViewImageIndex(string key)
        {
            return treeViewImages.Images.IndexOfKey(key);
        }

        /// <summary>The text of a translation key in the current language (the key if the table has none).</summary>
        public string GetTranslation(string key)
        {
            return DataManager != null && DataManager.TransTable != null ? DataManager.TransTable.Translate(key) : key;
        }

        /// <summary>Whether a name can be the device's name: not empty and usable as a file name.</summary>
        public virtual bool CheckPlugInNameIsValidAndUnique(string name)
        {
            return !string.IsNullOrEmpty(name) && name.Trim().Length == name.Length && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>Whether the plug-in is an optimised (release) build: its assembly is not built for debugging.</summary>
        public bool IsBuildServerGenerated()
        {
            object[] attributes = GetType().Assembly.GetCustomAttributes(typeof(DebuggableAttribute), false);
            return attributes.Length == 0 || !((DebuggableAttribute)attributes[0]).IsJITTrackingEnabled;
        }

        /// <summary>Whether the plug-in's data is valid (all its managers).</summary>
        public virtual bool IsValid()
        {
            if (DataManager != null && !DataManager.IsValid()) return false;
            foreach (ManagerBase manager in Managers())
            {
                if (!manager.IsValid()) return false;
            }
            return true;
        }

        /// <summary>Lines for the host's output window.</summary>
        public event EventHandler<OutputMessageEventArgs> OutputMessage;

        protected abstract DataManager CreateDataManager();

        protected abstract CommManager CreateCommManager();

        protected abstract GUIManager CreateGuiManager();

        protected virtual PrintManager CreatePrintManager()
        {
            return null;
        }

        protected virtual Logic CreateLogic()
        {
            return null;
        }

        protected virtual ManagerBase[] CreateCustomManagers()
        {
            return new ManagerBase[0];
        }

        /// <summary>Creates the managers and initialises them (data first, then communication and GUI).</summary>
        public void Initialize(IServiceProvider serviceProvider)
        {
            HostServiceProvider = serviceProvider;
            Logic = CreateLogic();
            DataManager = CreateDataManager();
            DataManager.Attach(this);
            CommManager = CreateCommManager();
            GUIManager = CreateGuiManager();
            PrintManager = CreatePrintManager();
            CustomManagers = CreateCustomManagers() ?? new ManagerBase[0];
            foreach (ManagerBase manager in Managers())
            {
                manager.Attach(this);
            }
            DataManager.Initialize();
            if (devicePath != null) SetSystemVariable("DevicePath", devicePath);
            if (pluginName != null) SetSystemVariable("DeviceInstanceName", pluginName);
            // the plug-in's own managers are services of its service provider (its pages and managers ask for them by type)
            foreach (ManagerBase manager in CustomManagers)
            {
                if (manager != null) DataManager.SetService(manager.GetType(), manager);
            }
            foreach (ManagerBase manager in Managers())
            {
                manager.Initialize();
            }
            AfterInitializePlugIn();
        }

        public void Open()
        {
            DataManager.OpenManager();
            foreach (ManagerBase manager in Managers())
            {
                manager.OpenManager();
            }
            IsOpen = true;
            AfterOpenPlugIn();
        }

        public void Close()
        {
            BeforeClosePlugIn();
            foreach (ManagerBase manager in Managers())
            {
                manager.CloseManager();
            }
            DataManager.CloseManager();
            IsOpen = false;
        }

        public void Exit()
        {
            if (IsOpen) Close();
            AfterExitPlugIn();
        }

        /// <summary>Exits the plug-in (a plug-in the project generator or a host created and no longer needs) and disposes its managers.</summary>
        public void Dispose()
        {
            Exit();
            foreach (ManagerBase manager in Managers())
            {
                manager.Dispose();
            }
            if (DataManager != null) DataManager.Dispose();
        }

        private System.Collections.Generic.IEnumerable<ManagerBase> Managers()
        {
            ManagerBase[] fixedManagers = { CommManager, GUIManager, PrintManager };
            foreach (ManagerBase manager in fixedManagers)
            {
                if (manager != null) yield return manager;
            }
            foreach (ManagerBase manager in CustomManagers ?? new ManagerBase[0])
            {
                if (manager != null) yield return manager;
            }
        }

        protected virtual void AfterInitializePlugIn()
        {
        }

        protected virtual void AfterOpenPlugIn()
        {
        }

        protected virtual void BeforeClosePlugIn()
        {
        }

        protected virtual void AfterExitPlugIn()
        {
        }

        /// <summary>Adds a line of one of the host's message kinds to the host's output window.</summary>
        public void AddItemToOutputWindow(COutputWindowMessage.eMessageType type, string message)
        {
            OutputMessageType outputType;
            switch (type)
            {
                case COutputWindowMessage.eMessageType.Warning: outputType = OutputMessageType.Entry_Warning; break;
                case COutputWindowMessage.eMessageType.Error: outputType = OutputMessageType.Entry_Error; break;
                case COutputWindowMessage.eMessageType.Fatal: outputType = OutputMessageType.Entry_Fatal; break;
                default: outputType = OutputMessageType.Entry_Info; break;
            }
            EventHandler<OutputMessageEventArgs> handler = OutputMessage;
            if (handler != null) handler(this, new OutputMessageEventArgs(outputType, message));
        }

        /// <summary>Writes an information line to the host's output window.</summary>
        public void WriteToOutputWindow(string message)
        {
            WriteToOutputWindow(OutputMessageType.Info, message);
        }

        public virtual void WriteToOutputWindow(OutputMessageType type, string message)
        {
            EventHandler<OutputMessageEventArgs> handler = OutputMessage;
            if (handler != null) handler(this, new OutputMessageEventArgs(type, message));
        }

        /// <summary>Writes the line and returns once it is written (the base writes at once).</summary>
        public virtual void WriteToOutputWindowSync(OutputMessageType type, string message)
        {
            WriteToOutputWindow(type, message);
        }
    }

    /// <summary>Business logic of a plug-in (device calculations), created by CreateLogic.</summary>
    public class Logic
    {
    }
}
