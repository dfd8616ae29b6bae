/*
 * Imports Handling Guide Online data by three routes: a local XML file, a typed system id, or
 * selected cloud results whose id is taken from the result name. Every route ends in an
 * ImportWorkflow with an HgoImporter and selects the imported components. The backstage is hidden
 * and the topology designer opened only when the import succeeds. For the id-based routes,
 * GetCalcToolWorkflow supplies a stream that is copied into a SegmentedMemoryBuffer before the
 * import. The UI context captured at construction lets work that continues on the thread pool hand
 * the backstage and navigation changes back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.Suite.Design;
using Zallevia.DialogService;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Plugins;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.SDK.Commands;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.Importer;
using Resources = Zallevia.ToolSuite.Properties.Resources;
using DialogButtons = Zallevia.DialogService.DialogButtons;
using SegmentedMemoryBuffer = Zallevia.MyProjects.Datastore.Entities.SegmentedMemoryBuffer;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import;

public class HandlingGuideOnlineImportViewModel : ImportViewModelBase
{
  #region statics

  static private Uri _url => new Uri("https://www.automation-vendor.example/hgo");

  #endregion statics

  #region data

  /// <summary>
  /// Holds the typed system id; its setter raises PropertyChanged only when the value actually
  /// changes.
  /// </summary>
  private string _hgoSysId;

  /// <summary>
  /// Captured on the thread that constructs the view model and used after the import methods have
  /// moved to the thread pool.
  /// </summary>
  private readonly UIContext _uiContext = UIContext.FromCurrentThread();

  #endregion data

  #region properties

  public string HgoSysId
  {
    get { return _hgoSysId; }
    set
    {
      if (value == _hgoSysId)
        return;
      _hgoSysId = value;
      OnPropertyChanged();
    }
  }

  public EngineeringProjectViewModel SelectedProject { get; set; }

  #endregion properties   
  #region ctor

  public HandlingGuideOnlineImportViewModel(SystemInstances systemInstances,
                                            Zallevia.CustomWindow.BackstageViewModels.BackstageViewModel backstageViewModel)
    : base(systemInstances, backstageViewModel)
  {
    AutomationId = AutomationIds.BackstageAutomationIds.ImportHandlingGuideOnlineId;
    BackstageViewModel = backstageViewModel;
    Caption = "Handling Guide Online";
    Info = Zallevia.ToolSuite.Properties.Resources.Suite_HgoInfo;
    ImagePath = "../../../Resources/Images/hgo_icon.png";
    Url = _url.Host + _url.AbsolutePath;
    // Clicking the tile runs the same command as the import button.
    ClickCommand = ImportCommand;

    IsLoginHintVisible = true;
    IsProjectTreeVisible = true;
    IsRefreshing = false;
  }

  protected override bool CanImportData(object obj)
  {
    // The typed-id import is enabled while HgoSysId contains non-whitespace text; the cloud import
    // instead needs a selected result.
    return !string.IsNullOrWhiteSpace(HgoSysId);
  }

  protected override bool CanImportHGOCloudData(object obj)
  {
    return SelectedItems.Any(o => o is EngineeringResultViewModel);
  }

  #endregion ctor

  #region import

  protected override async Task BrowseImportPathAndImportAsync()
  {
    // Open file browser
    var fileBrowser = new FileDialogViewModel
                      {
                        Title = Resources.Suite_HGOImportDialogCaption,
                        Filter = Resources.Suite_HGOImportDialogFileFilter,
                        DefaultExt = "xml",
                        AddExtension = true
                      };

    if (SystemInstances.DialogService.ShowOpenFileDialogAsync(fileBrowser).ResultEx() ==
        DialogResult.Cancel)
      return;

    var ft_buffer = new LinkedFileBuffer(new FileInfo(fileBrowser.FileName), true)
                    {
                      Name = fileBrowser.FileName
                    };
    var wf = new ImportWorkflow(new HgoImporter(), SystemInstances.DataModelRunner,
                                SystemInstances.ProductInstallationHelper, ft_buffer);

    // ExecuteImport has already selected the imported components, so only the backstage and
    // navigation steps remain here.
    if (await ExecuteImport(wf))
    {
      BackstageViewModel.IsBackstageVisible = false;
      SystemInstances.MainNavigator.NavigateToTopologyDesigner();
    }
  }

  protected override async Task GetDataAndImportAsync()
  {
    // For example "  c1234 " becomes "C1234"; each assignment notifies bindings only if the text
    // changed.
    if (!string.IsNullOrWhiteSpace(HgoSysId))
    {
      // Trim and convert to upper case. Just for better usability
      HgoSysId = HgoSysId.Trim();
      HgoSysId = HgoSysId.ToUpper();
    }

    // Switch to threadpool context for slow actions
    await TaskContext.ToThreadPool();

    // The using block disposes the progress dialog at its end, including the early return when no
    // stream arrives.
    using (var progress = new LazyProgressDialog(SystemInstances.DialogService, 0))
    {
      await progress.UpdateCaptionAsync(Resources.Suite_HGOImportProgressCaption);
      await progress.UpdateMessageAsync(Resources.Suite_HGOImportProgessDataFromCloud);
      var getCalcToolWf = new GetCalcToolWorkflow(HgoSysId, SystemInstances);
      // Its result only decides later whether the backstage closes; without a stream the
      // workflow has already shown its error, and the import stops.
      bool getCalcToolWfResult = await getCalcToolWf.ExecuteAsync();
      if (getCalcToolWf.CalcToolXmlStream == null)
        return;

      // Continue with import wf
      await progress.UpdateMessageAsync(Resources.Suite_HGOImportProgressDataIntoProject);
      // The inner using disposes the writing stream before the import reads the buffer.
      var buffer = new SegmentedMemoryBuffer();

      using (var stream = buffer.Open())
      {
        await getCalcToolWf.CalcToolXmlStream.CopyToAsync(stream);
      }

      var wf = new ImportWorkflow(new HgoImporter(), SystemInstances.DataModelRunner,
                                  SystemInstances.ProductInstallationHelper, buffer, HgoSysId);
      bool importWfResult = await ExecuteImport(wf);
      getCalcToolWf.CalcToolXmlStream.Dispose();

      // Both the fetch and the import must succeed. Then the id is cleared, and the backstage and
      // navigation changes are dispatched to the captured UI context, because this code now runs
      // on the thread pool.
      if (getCalcToolWfResult && importWfResult)
      {
        HgoSysId = string.Empty;
        await _uiContext.Dispatcher.InvokeAsync(() =>
                                                {
                                                  BackstageViewModel.IsBackstageVisible     = false;
                                                  SystemInstances.MainNavigator.NavigateToTopologyDesigner();
                                                });
      }

      await progress.KeepVisibleFor(2000);
    }
  }

  /// <summary>
  /// Shared by the file route and the typed-id route. It returns the workflow's result and, on
  /// success, selects the designer items whose Component the workflow imported.
  /// </summary>
  private async Task<bool> ExecuteImport(ImportWorkflow wf)
  {
    // Execute workflow and handle import results after successfull import
    bool wfResult = await wf.ExecuteAsync();

    if (wfResult)
    {
      var components = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
                                      .Where(vm => wf.ImportedComponents.Contains(vm.Component));
      SelectionManager.Instance.SelectItems(this, components);
    }
    return wfResult;
  }

  [MediatorMessageSink("TokenHandlerChanged")]
  protected void LoadEngineeringProjects(Func<bool, Task<string>> refreshTokenHandler)
  {
    // Prove and use already existing Auth token otherwise log in to retrieve a new one.
    LoadEngineeringProjectsAsync(refreshTokenHandler).ApplyExceptionHandler();
  }

  protected override bool Filter(EngineeringResult engineeringResult)
  {
    // Accepts the tool names "Handling Guide Online" or "Handling" in any casing. Result files are
    // not checked, because the cloud import fetches data by system id.
    return engineeringResult.ToolName.ToLower() == "handling guide online" ||
           engineeringResult.ToolName.ToLower() == "handling";
  }

  protected override async Task GetDataAndImportFromCloudAsync()
  {
    // Only result view models are kept; with none selected, the method returns before any dialog
    // opens.
    var results = SelectedItems.Select(o => o as EngineeringResultViewModel).Where(rvm => rvm != null).ToList();
    if (!results.Any())
      return;

    var suiteComponents = new List<TopologyComponentViewModel>();

    var progress = new ProgressDialogViewModel
                   {
                     Caption = Resources.Suite_ImportStartPageCaption,
                     Message = Resources.Suite_HGOImportProgressDataIntoProject
                   };
    await SystemInstances.DialogService.ShowProgressDialogAsync(progress);

    var succeeded = new List<(string Project, string Name)>();
    var failed = new List<(string Project, string Name)>();

    bool importsSuccessful = false;
    // The first "C" followed by digits in the result name is used, so "Gripper C1234 v2" gives
    // "C1234". When nothing matches, an empty id is still passed to GetCalcToolWorkflow.
    var pattern = @"C\d+";

    // The rest of the method runs on the thread pool; the final navigation is therefore dispatched
    // back through _uiContext.
    await TaskContext.ToThreadPool();
    foreach (var hgo in results)
    {
      var match = System.Text.RegularExpressions.Regex.Match(hgo.Name, pattern);
      var hgoSysId = "";
      if (match.Success)
      {
        hgoSysId = match.Value;
      }

      var getCalcToolWf = new GetCalcToolWorkflow(hgoSysId, SystemInstances);
      // The workflow's return value is ignored; only a missing CalcToolXmlStream marks the result
      // as failed.
      await getCalcToolWf.ExecuteAsync();

      if (getCalcToolWf.CalcToolXmlStream == null)
      {
        failed.Add((hgo.Project.Name, hgo.Name));
        continue;
      }

      // The stream is copied into the buffer and disposed before the import starts, so each
      // iteration releases it even when the import fails.
      var buffer = new SegmentedMemoryBuffer();
      using (var stream = buffer.Open())
      {
        await getCalcToolWf.CalcToolXmlStream.CopyToAsync(stream);
      }
      getCalcToolWf.CalcToolXmlStream.Dispose();

      var wf = new ImportWorkflow(new HgoImporter(), SystemInstances.DataModelRunner,
                                  SystemInstances.ProductInstallationHelper, buffer, hgoSysId);

      // As in the electric motion sizing import, the handler is wrapped and given the Error and
      // Fatal levels.
      wf.SetMessageHandler(new MultiImportMessageHandler(wf.MessageHandler,
                                                         SeverityLevel.Error,
                                                         SeverityLevel.Fatal));
      if (await wf.ExecuteAsync())
      {
        suiteComponents.AddRange(SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items
                                                .OfType<TopologyComponentViewModel>().Where(vm =>
                                                                                              wf.ImportedComponents
                                                                                                .Contains(
                                                                                                  vm.Component)));
        succeeded.Add((hgo.Project.Name, hgo.Name));
      }
      else
      {
        failed.Add((hgo.Project.Name, hgo.Name));
      }
    }

    progress.FireCompleted();

    var sb = new System.Text.StringBuilder();
    // Headers here use the "Project : " form. lastProject is reset before the failures, so each
    // section starts with its own header.
    var lastProject = string.Empty;

    if (succeeded.Count > 0)
    {
      // A single success is enough to close the backstage after the summary.
      importsSuccessful = true;
      sb.AppendLine("Successfully imported:");
      foreach (var suc in succeeded)
      {
        if (lastProject != suc.Project)
          sb.AppendLine("\tProject : " + (lastProject = suc.Project));
        sb.AppendLine("\t\t" + suc.Name);
      }

      sb.AppendLine();
    }

    if (failed.Count > 0)
    {
      lastProject = string.Empty;
      sb.AppendLine("Failed imports:");
      foreach (var fai in failed)
      {
        if (lastProject != fai.Project)
          sb.AppendLine("\tProject : " + (lastProject = fai.Project));
        sb.AppendLine("\t\t" + fai.Name);
      }
    }

    // The summary is awaited before navigation and appears even when every result failed.
    await SystemInstances.DialogService.ShowMessageDialogAsync(sb.ToString(), Resources.Suite_Import, DialogIcon.Information,
                                           DialogButtons.Ok);

    if (importsSuccessful)
    {
      // Dispatched to the captured UI context because this method continues on the thread pool.
      await _uiContext.Dispatcher.InvokeAsync(() =>
                                              {
        BackstageViewModel.IsBackstageVisible = false;
        SystemInstances.MainNavigator.NavigateToTopologyDesigner();
      });
    }
  }

  #endregion import
}
