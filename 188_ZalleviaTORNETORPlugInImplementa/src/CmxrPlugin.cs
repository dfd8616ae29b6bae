/*
 * Sets up the CMXR-C2 device plugin on top of DrivesPlugin. It names the device family, supplies
 * the CMXR-specific GUI, data, communication and print managers through the Create* factory
 * overrides, and appends a project manager plus three further managers to the base managers. On
 * opening it initialises the editor system with the project manager's compiler and subscribes to
 * device path changes, which rebuild the compiler and refresh the GUI; on closing it unsubscribes.
 * Output window messages get a translated header and the current time, then go to
 * AddItemToOutputWindow either asynchronously or on the framework form's thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;


using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Core;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
  public class CmxrPlugin : DrivesPlugin
  {

    /// <summary>
    /// Looked up again from DataManager through VariableAccess on every read, rather than cached.
    /// </summary>
    private ICMXRC2VarsT Params
    {
      get 
      { 
        return VariableAccess.GetVariables(DataManager); 
      }
    }

    /// <summary>
    /// Set only inside CreateCustomManagers, so the ProjectManager property returns null until that
    /// override has run.
    /// </summary>
    private ProjectManager          projectManager;




    /// <summary>
    /// The family name is fixed at construction, before any of this class's open or
    /// manager-creation overrides can run on the instance.
    /// </summary>
    public CmxrPlugin() : base()
    {
      SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMXR-C2");
    }

    /// <summary>
    /// The base open runs first, then the editor system is initialised with the current compiler.
    /// Only after that is the path-change handler attached, so that handler cannot fire before this
    /// first initialisation.
    /// </summary>
    protected override void AfterOpenPlugIn()
    {
      base.AfterOpenPlugIn();

      CmxrGuiManager.InitializeEditorSystem(ProjectManager.Compiler);

      base.DevicePathChanged += new EventHandler(CmxrPlugin_DevicePathChanged);
    }
     
    protected override void BeforeClosePlugIn()
    {
      // A new delegate instance still removes the earlier subscription, because delegates compare
      // equal by target and method. Unsubscribing before the base close stops path changes from
      // rebuilding the compiler while the plugin shuts down.
      base.DevicePathChanged -= new EventHandler(CmxrPlugin_DevicePathChanged);
      base.BeforeClosePlugIn();
    }

    protected override ManagerBase[] CreateCustomManagers()
    {
      // Base managers are kept first and the four CMXR managers are appended in a fixed order. A
      // null or empty base result just yields those four.
      List<ManagerBase> managers = new List<ManagerBase>();

      ManagerBase[] defaultManagers = base.CreateCustomManagers();
      if ((defaultManagers != null) && (defaultManagers.Length > 0))
      {
        managers.AddRange(defaultManagers);
      }

      // The assignment inside Add stores the same ProjectManager instance that goes into the list,
      // so the ProjectManager property and the manager list share one object.
      managers.Add(projectManager = new ProjectManager());
      managers.Add(new CodesysManager());
      managers.Add(new FtlSystemsManager());
      managers.Add(new UserMessagesManager());

      return managers.ToArray();
    }

    /// <summary>
    /// Returns without waiting. The formatted message is handed to AddItemToOutputWindow through
    /// the delegate's BeginInvoke, so the caller is not held up by the output window.
    /// </summary>
    public override void WriteToOutputWindow(OutputMessageType type, string message)
    {
      COutputWindowMessage.eMessageType eType;
      switch (type)
      {
        case OutputMessageType.Entry_Error:
          eType = COutputWindowMessage.eMessageType.Error;
          break;

        case OutputMessageType.Entry_Warning:
          eType = COutputWindowMessage.eMessageType.Warning;
          break;

        case OutputMessageType.Entry_Fatal:
          eType = COutputWindowMessage.eMessageType.Fatal;
          break;

        // Entry_Info and any unlisted OutputMessageType value both map to Info, so a newly added
        // message type shows as Info until a case is written for it.
        default:
        case OutputMessageType.Entry_Info:
          eType = COutputWindowMessage.eMessageType.Info;
          break;
      }

      // Example: with header text H and message "done", the result is H + "done" + " " + the local
      // current time as DateTime's default string.
      message = ((TranslationItem)TranslationAccess.GetTranslations(DataManager).
        OutputWindowLogMessageHeader).TranslatedMsg + message + " " + DateTime.Now;
      new SendMessageToOutputWindow(this.AddItemToOutputWindow).BeginInvoke(eType, message, null, null);
    }

    /// <summary>
    /// Unlike WriteToOutputWindow, this blocks until the item has been added. The mapping and
    /// formatting are identical, but the delegate is called directly or through the framework
    /// form's Invoke.
    /// </summary>
    public override void WriteToOutputWindowSync(OutputMessageType type, string message)
    {
      COutputWindowMessage.eMessageType eType;
      switch (type)
      {
        case OutputMessageType.Entry_Error:
          eType = COutputWindowMessage.eMessageType.Error;
          break;

        case OutputMessageType.Entry_Warning:
          eType = COutputWindowMessage.eMessageType.Warning;
          break;

        case OutputMessageType.Entry_Fatal:
          eType = COutputWindowMessage.eMessageType.Fatal;
          break;

        default:
        case OutputMessageType.Entry_Info:
          eType = COutputWindowMessage.eMessageType.Info;
          break;
      }

      message = ((TranslationItem)TranslationAccess.GetTranslations(DataManager).
        OutputWindowLogMessageHeader).TranslatedMsg + message + " " + DateTime.Now;

      SendMessageToOutputWindow sendMsg = new SendMessageToOutputWindow(this.AddItemToOutputWindow);
      // Invoke runs the call on the thread that owns the framework form when the caller is on
      // another thread. On the owning thread the delegate is called directly.
      if (DrivesGuiManager.FrameworkForm.InvokeRequired)
      {
        DrivesGuiManager.FrameworkForm.Invoke(sendMsg, new object[] { eType, message });
      }
      else
      {
        sendMsg(eType, message);
      }
    }

    /// <summary>
    /// The cast relies on CreateCommManager returning a CmxrCommManager; if that factory returned
    /// another type, this getter would throw InvalidCastException. CmxrDataManager and
    /// CmxrGuiManager below depend on their factories in the same way.
    /// </summary>
    public CmxrCommManager CmxrCommManager
    {
      get
      {
        return (CmxrCommManager)CommManager;
      }
    }

    public CmxrDataManager CmxrDataManager
    {
      get
      {
        return (CmxrDataManager)DataManager;
      }
    }

    public CmxrGuiManager CmxrGuiManager
    {
      get
      {
        return (CmxrGuiManager)GUIManager;
      }
    }

    public ProjectManager ProjectManager
    {
      get
      {
        return projectManager;
      }
    }



    protected override void Upload()
    {
    }

    protected override void Download()
    {
    }

    protected override void Sync()
    {
    }

    protected override void Store(bool askUser)
    {
    }

    protected override void AfterExitPlugIn()
    {
      base.AfterExitPlugIn();
    }

    /// <summary>
    /// When online, AskForStore is called before GoOffline, so the store prompt comes while the
    /// connection is still up. When offline, GoOnline is called without any prompt.
    /// </summary>
    protected override void ToggleOnline()
    {
      if (DrivesCommManager.IsOnline())
      {
        AskForStore();
        DrivesCommManager.GoOffline();

      }
      else
      {
        DrivesCommManager.GoOnline();
      }
    }

    /// <summary>
    /// These factories decide the concrete manager types that the typed accessors above cast to.
    /// Only the logic object is the general DrivesLogic rather than a CMXR type.
    /// </summary>
    protected override GUIManager CreateGuiManager()
    {
      return new CmxrGuiManager();
    }

    protected override DataManager CreateDataManager()
    {
      return new CmxrDataManager();
    }

    protected override CommManager CreateCommManager()
    {
      return new CmxrCommManager();
    }

    protected override PrintManager CreatePrintManager()
    {
      return new CmxrPrintManager();
    }

    protected override Logic CreateLogic()
    {
      return new DrivesLogic();
    }

    /// <summary>
    /// Each bitmap is registered under a key identical to its embedded resource name in this
    /// assembly, with Color.Magenta passed for every image. Renaming a resource means changing both
    /// strings in its call.
    /// </summary>
    protected override void AddTreeViewImages()
    {
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Codesys.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Codesys.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypted.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypted.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.Encrypted.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.Encrypted.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp", Color.Magenta);
      base.AddTreeViewImage("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp", System.Reflection.Assembly.GetExecutingAssembly(), "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp", Color.Magenta);
    }
    
    /// <summary>
    /// InitializeEditorSystem reads ProjectManager.Compiler, so it must follow ReCreateCompiler to
    /// pick up whatever that call produced. The GUI then selects the project selection panel when
    /// needed, and finally the master node.
    /// </summary>
    private void CmxrPlugin_DevicePathChanged(object sender, EventArgs e)
    {
      ProjectManager.ReCreateCompiler();
      CmxrGuiManager.InitializeEditorSystem(ProjectManager.Compiler);
      CmxrGuiManager.SelectProjectSelectionPanelIfNecessary();
      CmxrGuiManager.SelectMasterNode();
    }

    /// <summary>
    /// Matches the parameters of AddItemToOutputWindow. It is used both for the asynchronous
    /// BeginInvoke path and for the synchronous path through direct call or Invoke.
    /// </summary>
    private delegate void SendMessageToOutputWindow(COutputWindowMessage.eMessageType type, string msg);
  }
}
