/*
 * Adds a command that writes the active application's boot project into a folder tree named root,
 * next to a location the user picks in a save dialog. It also writes web-visualization files, the
 * boot projects of child applications and a device information text file into that tree. IsVisible
 * and Enabled gate the command on the active application's boot-application support, its login
 * state and, for visibility, on its root device matching a fixed set of identification IDs.
 * ExecuteBatch saves the editors and calls DoIt, which makes the code current, calls
 * SaveBootProjectHelp, updates the download context, writes the extra files and recurses into
 * child applications. The static last path is shared by all these steps and keeps its value
 * between invocations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Zallevia.CECC.Properties;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.SystemInstances;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.LibraryManagerObject;
using System.IO;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.VisualObject;

namespace Zallevia.CECC
{
  [TypeGuid("{03AEFDFB-1A62-42FE-9209-66D3F0AD5B7F}")]
  public class CreateUSBFilesCommand : IStandardCommand
  {
    #region static members

    /// <summary>
    /// Holds the file path from the last save dialog, or a guessed removable-drive path, or the
    /// project path; its directory is the base for every output folder, and String.Empty means
    /// nothing has been chosen yet.
    /// </summary>
    private static string stLastPath = String.Empty;

    #endregion static members

    #region IStandardCommand Members

    public string ToolTipText
    {
      get { return Name; }
    }

    public System.Drawing.Icon LargeIcon
    {
      get { return this.SmallIcon; }
    }

    public string Description
    {
      get { return Resources.USBFilesCommandDescription; }
    }

    public string Name
    {
      get { return Resources.USBFilesCommandName; }
    }

    /// <summary>
    /// Requires an active application that supports boot-application creation, can create one now
    /// and is not logged in; unlike IsVisible it does not check the device.
    /// </summary>
    public bool Enabled
    {
      get
      {
        Guid guid = OnlineCommandHelper.ActiveAppObjectGuid;
        if (guid == Guid.Empty)
          return false;
        if(!OnlineFeatureHelper.CheckActiveApplication(OnlineFeatureEnum.CreateBootApplication))
          return false;
        IOnlineApplication onlineApplication = OnlineCommandHelper.GetApplication(guid);
        return (OnlineCommandHelper.CanCreateBootApplication(guid) && !onlineApplication.IsLoggedIn);
      }
    }

    public System.Drawing.Icon SmallIcon
    {
      get { return null; }
    }

    public Guid Category
    {
      get { return new Guid("{8DDBE3C7-2966-4ba9-A27B-7DB46265241D}"); }
    }

    #endregion

    #region IBatchCommand Members

    public string[] BatchCommand
    { get { return new string[] { }; } }

    #endregion

    #region IUIHandlingExtension Members

    public void AddedToUI() { }

    public void RemovedFromUI() { }

    public string[] CreateBatchArguments()
    { return new string[] { }; }

    #endregion

    /// <summary>
    /// Compares the identification ID against a fixed set of exact strings; any other ID returns
    /// false.
    /// </summary>
    private static bool IsCECCDevice(IDeviceObject deviceObject)
    {
      switch (deviceObject.DeviceIdentification.Id)
      {
      case "103D 9C41":
      case "103D 9C42":
      case "103D 9C43":
      case "103D 9C4D":
      case "103D 9C46":
        return (true);
      }
      return (false);
    }

    private static IDeviceObject GetRootDevice(IMetaObjectStub current)
    {
      IMetaObjectStub deviceStub = GetRootDeviceMetaObject(current);

      // A null stub yields null, and so does an object that is not a device, through the as cast.
      return (deviceStub == null) ? null : (ObjectMgr.GetObjectToRead(deviceStub.ProjectHandle, deviceStub.ObjectGuid).Object as IDeviceObject);
    }

    /// <summary>
    /// Walks up the parent GUIDs to the top of the tree and keeps the last device stub it meets, so
    /// the result is the outermost device ancestor, the stub itself, or null when none is a device.
    /// </summary>
    private static IMetaObjectStub GetRootDeviceMetaObject(IMetaObjectStub current)
    {
      IMetaObjectStub deviceStub = (typeof(IDeviceObject).IsAssignableFrom(current.ObjectType)) ? current : null;
      while (current.ParentObjectGuid != Guid.Empty)
      {
        current = ObjectMgr.GetMetaObjectStub(current.ProjectHandle, current.ParentObjectGuid);
        if (typeof(IDeviceObject).IsAssignableFrom(current.ObjectType))
        {
          deviceStub = current;
        }
      }
      return (deviceStub);
    }

    /// <summary>
    /// Never shown in context menus; when logged in, the single-step feature is also required, and
    /// the primary project must exist with the active application under a matching root device.
    /// </summary>
    public bool IsVisible(bool bContextMenu)
    {
      if (bContextMenu)
      {
        return false;
      }
      Guid guidActiveAppObject = OnlineCommandHelper.ActiveAppObjectGuid;
      if (guidActiveAppObject == Guid.Empty)
      {
        return false;
      }
      bool visible = OnlineFeatureHelper.CheckActiveApplication(OnlineFeatureEnum.CreateBootApplication);
      IOnlineApplication app = OnlineCommandHelper.GetApplication(guidActiveAppObject);
      if (visible && app.IsLoggedIn)
      {
        visible = OnlineFeatureHelper.CheckActiveApplication(OnlineFeatureEnum.SingleStep);
      }

      IProject project = CoDeSysEngine.GetEngine().Projects.PrimaryProject;
      if (project == null)
      {
        visible = false;
      }
      else
      {
        IMetaObjectStub application = ObjectMgr.GetMetaObjectStub(project.Handle, OnlineCommandHelper.ActiveAppObjectGuid);
        if ((application == null) || (!IsCECCDevice(GetRootDevice(application))))
        { 
          visible = false;
        }
      }

      return visible;
    }

    /// <summary>
    /// Returns false on a cancelled dialog or on any error, which is reported through the message
    /// service, and returns true once the .app file is written.
    /// </summary>
    public bool SaveBootProjectHelp(Guid guidApplication)
    {
      IOnlineApplication onlineApplication = OnlineCommandHelper.GetApplication(guidApplication);
      string stFileName = OnlineCommandHelper.GetApplicationNameByGuid(guidApplication) + ".app";

      // On the first call only, this picks the first removable drive: for an application named
      // MyApp it gives "E:\MyApp.app", so the dialog opens at "E:\"; with no removable drive the
      // path stays empty and the dialog uses its default folder.
      if (stLastPath == String.Empty)
      {
        DriveInfo[] driveList = DriveInfo.GetDrives();
        foreach (DriveInfo driveInfo in driveList)
        {
          if (driveInfo.DriveType == DriveType.Removable)
          {
            stLastPath = driveInfo.Name + stFileName;
            break;
          }
        }
      }

      // The file name is only a placeholder, because only the directory of the chosen path is used
      // below.
      SaveFileDialog saveFileDialog = new SaveFileDialog()
      {
        FileName = Resources.IgnoreFilename,
        Title    = Resources.USBTargetFolderSelection
      };

      if (stLastPath != String.Empty)
      { // initialize folder as the last path
        saveFileDialog.InitialDirectory = Path.GetDirectoryName(stLastPath);
      }

      if (saveFileDialog.ShowDialog() != DialogResult.OK)
      { // cancel
        return (false);
      }

      try
      {
        stLastPath = saveFileDialog.FileName;

        // A chosen path of "E:\x.app" gives the folder "E:\root\ffx\codesys\prj" and the file
        // "E:\root\ffx\codesys\prj\MyApp.app".
        string stPathTarget = Path.Combine(Path.GetDirectoryName(stLastPath), @"root\ffx\codesys\prj");
        string stPathRootFolder = Path.Combine(Path.GetDirectoryName(stLastPath), "root");

        // The whole root tree is removed before the active application is written, so any existing
        // visu, tmp or other content under root in that folder is lost on every run; child
        // applications are written into the same tree.
        if ((guidApplication == OnlineCommandHelper.ActiveAppObjectGuid) && Directory.Exists(stPathRootFolder))
        { // clean directory, there should be anything else in this folder
          Directory.Delete(stPathRootFolder, true);
        }
        Directory.CreateDirectory(stPathTarget);
        // FileMode.Create overwrites an earlier file of the same application name, and both the
        // writer and the stream are flushed so that the buffered download data reaches the file
        // before it is closed.
        using (FileStream appFile = new FileStream(Path.Combine(stPathTarget, stFileName), FileMode.Create))
        {
          BinaryWriter appWriter = new BinaryWriter(appFile);
          onlineApplication.StreamDownloadCommand(appWriter);
          appWriter.Flush();
          appWriter.BaseStream.Flush();
          appFile.Close();
        }
      }
      catch (CancelledByUserException)
      {
        return (false); //cancelled by user
      }
      catch (OperationCanceledException)
      {
        // This kind of cancellation is also silent and shows no message.
        return (false);
      }
      catch (OnlineManagerException onlineManagerException)
      {
        CoDeSysEngine.GetEngine().MessageService.Error(onlineManagerException.Message);
        return (false);
      }
      catch (Exception ex)
      {
        //system error (disk full)
        CoDeSysEngine.GetEngine().MessageService.Error(ex.Message);
        return (false);
      }

      return (true);
    }

    /// <summary>
    /// Returns at once for a logged-in application. When code was generated without asking, the
    /// download context is updated without asking. When the user agreed to regenerate, the user is
    /// asked about updating it. When the code was already current, the context is left alone.
    /// </summary>
    private void DoIt(Guid guidAppl)
    {
      IOnlineApplication onlineAppl = OnlineCommandHelper.GetApplication(guidAppl);
      bool bOnline = onlineAppl.IsLoggedIn;
      if (bOnline)
      { // online mode is selected so do nothing
        return;
      }

      ICompileContext appCompileContext = LanguageModelMgr.GetCompileContext(guidAppl);

      bool bIsUpToDate = false;
      bool bHasBeenGenerated = false;
      bool bHasBeenFixed = false;

      // Failed code generation aborts before any file is written.
      if (appCompileContext == null)
      { // no download context so compile it
        if (!LanguageModelMgr.GenerateCode(guidAppl, false, false))
        {
          return;
        }
        bHasBeenGenerated = true;
      }
      else if (!LanguageModelMgr.IsUpToDate(guidAppl, ref bIsUpToDate))
      { // something has changed
        // The user is asked only when the manager offers a reference context; otherwise
        // regeneration runs unasked and both flags end up true, and the generated flag takes
        // precedence later.
        ICompileContext appReferenceContext = null;
        if (LanguageModelMgr is _3S.CoDeSys.Core.LanguageModel.ILanguageModelManager2)
        {
          appReferenceContext = (LanguageModelMgr as _3S.CoDeSys.Core.LanguageModel.ILanguageModelManager2).GetReferenceContextIfAvailable(guidAppl);
        }

        // if safe offline is disabled - do not ask about the context update
        PromptResult commandResult;
        if (appReferenceContext != null)
          commandResult = CoDeSysEngine.GetEngine().MessageService.Prompt(Resources.QueryGenerateCode, PromptChoice.YesNoCancel, PromptResult.Yes);
        else
        {
          commandResult = PromptResult.Yes;
          bHasBeenGenerated = true;
        }

        // Cancel aborts everything, while No continues with the existing code and leaves the
        // download context untouched.
        if (commandResult == PromptResult.Cancel)
        { // cancel
          return;
        }
        else if (commandResult == PromptResult.Yes)
        { // generate code
          if (!LanguageModelMgr.GenerateCode(guidAppl, false, false))
          {
            return;
          }
          bHasBeenFixed = true;
        }
      }

      // A cancelled dialog or a write error here skips all later steps, including the
      // visualization, child applications and device info.
      if (!SaveBootProjectHelp(guidAppl))
      { // cancel
        return;
      }

      // For example, a missing compile context sets the generated flag, so the result is Yes
      // without a prompt.
      PromptResult commandResultSafe = PromptResult.No;
      if (bHasBeenGenerated)
      { // no need for a user intervention here 
        commandResultSafe = PromptResult.Yes;
      }
      else if (bHasBeenFixed)
      { // ask user what to do now
        commandResultSafe = CoDeSysEngine.GetEngine().MessageService.Prompt(Resources.QuerySafeReferenceContextOffline, PromptChoice.YesNo, PromptResult.Yes);
      }

      if (commandResultSafe == PromptResult.Yes)
      { // update download context
        LanguageModelMgr.UpdateDownloadContext(guidAppl);
      }

      IProject project = CoDeSysEngine.GetEngine().Projects.PrimaryProject;
      if (project != null)
      {
        if (stLastPath == String.Empty)
        {
          stLastPath = CoDeSysEngine.GetEngine().Projects.PrimaryProject.Path;
        }

        // create visu files
        Guid visuManager = OnlineCommandHelper.GetVisualManagerObjectFromApplication(project.Handle, guidAppl);
        // An empty GUID means the application has no visualization manager, and the visualization
        // step is skipped.
        if (visuManager != Guid.Empty)
        {
          IMetaObject visuManagerMeta = ObjectMgr.GetObjectToRead(project.Handle, visuManager);
          if ((visuManagerMeta != null) && (visuManagerMeta.Object is IVisualManagerObject4))
          { // visu exists and can create files for web visu
            // Visu files go next to prj under the same root, which the active application's save
            // step recreated clean.
            string stPathTarget = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(stLastPath)), @"root\ffx\codesys\visu");

            if (!Directory.Exists(stPathTarget))
            { // everything else has been deleted in previous step
              Directory.CreateDirectory(stPathTarget);
            }
            (visuManagerMeta.Object as IVisualManagerObject4).CreateVisualizationFiles(stPathTarget, false);
          }
        }
      }

      // A child application is handled only if it implements IOnlineApplicationObject4, has the
      // same login state (here always offline), accepts CreateBootProjectWithParent(true) and has
      // a precompile context. It then runs DoIt recursively, with its own save dialog, and writes
      // into the same tree, because only the active application deletes root.
      IList<IOnlineApplicationObject> appObjects = OnlineCommandHelper.GetChildApplicationObjects(guidAppl);
      foreach (IOnlineApplicationObject appObject in appObjects)
      {
        IOnlineApplicationObject4 appObject4 = appObject as IOnlineApplicationObject4;

        if (appObject4 != null)
        {
          IOnlineApplication app = OnlineCommandHelper.GetApplication(appObject4.ApplicationGuid);
          if ((app != null) && (app.IsLoggedIn == bOnline))
          { // found at leased one application and the online state does not differ
            if (appObject4.CreateBootProjectWithParent(true))
            { // download code context is okaz
              IPreCompileContext appCompileContext2 = LanguageModelMgr.GetPrecompileContext(app.ApplicationGuid);
              if (appCompileContext2 != null)
              { // found precompile context for that application, so handle it recursively
                DoIt(app.ApplicationGuid);
              }
            }
          }
        }
      }

      // The device is always the active application's root device, not that of guidAppl, so each
      // recursive call rewrites the same DeviceInfo.txt under root\tmp.
      IDeviceObject device = GetRootDevice(ObjectMgr.GetMetaObjectStub(CoDeSysEngine.GetEngine().Projects.PrimaryProject.Handle, OnlineCommandHelper.ActiveAppObjectGuid));
      if (device != null)
      { // write some device information to file
        string stPathTarget = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(stLastPath)), @"root\tmp");

        if (!Directory.Exists(stPathTarget))
        {
          Directory.CreateDirectory(stPathTarget);
        }
        List<string> content = new List<string>();

        content.Add(String.Format("Device information created at {0}", DateTime.Now));
        content.Add("-------------------------------------------------------------");
        content.Add(String.Format("Name........: {0}", device.MetaObject.Name));
        content.Add(String.Format("Type........: {0}", device.DeviceInfo.Name));
        content.Add(String.Format("ID..........: {0}", device.DeviceIdentification.Id));
        content.Add(String.Format("Vendor......: {0}", device.DeviceInfo.Vendor));
        content.Add(String.Format("Order Number: {0}", device.DeviceInfo.OrderNumber));
        content.Add(String.Format("Version.....: {0}", device.DeviceIdentification.Version));
        content.Add(String.Format("Description.: {0}", device.DeviceInfo.Description));
        // Encoding.ASCII turns any non-ASCII character in names or descriptions into '?', and an
        // existing file is overwritten.
        File.WriteAllLines(Path.Combine(stPathTarget, "DeviceInfo.txt"), content, Encoding.ASCII);
      }

      // This message appears once for every DoIt call, including each recursive child call.
      CoDeSysEngine.GetEngine().MessageService.Information(Resources.CreateUSBFilesFinished);
    }


    /// <summary>
    /// Executes the batch command on the specified args
    /// </summary>
    /// <param name="arguments">Ignored</param>
    /// <exception cref="ArgumentNullException"><paramref name="arguments"/> is a null reference.</exception>
    /// <exception cref="BatchTooManyArgumentsException">More than one argument is passed.</exception>
    public void ExecuteBatch(string[] arguments)
    {
      if (arguments == null)
        throw new ArgumentNullException("arguments");

      if (arguments.Length > 0) //0 arguments are normal!
        throw new BatchTooManyArgumentsException(new string[] { }, arguments.Length, 0);

      //save all editors, but no user interaction is allowed
      CoDeSysEngine.GetEngine().EditorManager.SaveAllEditors(true);

      // DoIt works on whichever application is active when the command runs, after the editors
      // above have been saved.
      Guid guidAppl = OnlineCommandHelper.ActiveAppObjectGuid;
      DoIt(guidAppl);
    }
  }
}
