/*
 * Imports electric motion sizing XML projects into the topology, either from a file picked on disk
 * or from selected cloud engineering results. Both paths wrap the file in a buffer and run an
 * ImportWorkflow with an EmsImporter. They then select the designer components that the workflow
 * reports as imported, hide the backstage and open the topology designer. The cloud path handles
 * each selected result in turn and records success or failure per project. It then shows one
 * summary dialog. Filter decides which cloud results are listed, CanImportData enables the cloud
 * import, and a token-change message reloads the project list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.Importer;
using Resources = Zallevia.ToolSuite.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import;

class ElectricMotionSizingImportViewModel : ImportViewModelBase
{
  #region statics

  /// <summary>
  /// A new Uri is built on every read; only its host and path are used, for the displayed Url.
  /// </summary>
  static private Uri _url => new Uri("https://www.automation-vendor.example/ems");

  #endregion statics


  #region ctor

  public ElectricMotionSizingImportViewModel(
    SystemInstances systemInstances,
    Zallevia.CustomWindow.BackstageViewModels.BackstageViewModel backstageViewModel)
    : base(systemInstances, backstageViewModel)
  {
    AutomationId = AutomationIds.BackstageAutomationIds.ImportElectricMotionSizingId;
    BackstageViewModel = backstageViewModel;
    Caption = "Electric Motion Sizing";
    Info = Zallevia.ToolSuite.Properties.Resources.Suite_EmsInfo;
    ImagePath = "../../../Resources/Images/ems_icon.png";
    Url = _url.Host + _url.AbsolutePath;

    IsLoginHintVisible = true;
    IsProjectTreeVisible = true;
    IsRefreshing = false;
  }
  #endregion ctor

  #region import

  protected override async Task BrowseImportPathAndImportAsync()
  {
    // Open file browser
    var fileBrowser = new FileDialogViewModel
                      {
                        Title = Resources.Suite_SelectElectricMotionSizingFileTitle,
                        Filter = @"Electric motion sizing project (*.xml)|*.xml",
                        DefaultExt = "xml",
                        AddExtension = true
                      };

    // ResultEx waits synchronously for the dialog; on Cancel the method returns before any buffer
    // or workflow exists, so nothing is imported.
    if (SystemInstances.DialogService.ShowOpenFileDialogAsync(fileBrowser).ResultEx() ==
        DialogResult.Cancel)
      return;

    // The buffer's Name is the full chosen path, not only the file name.
    var ft_buffer = new LinkedFileBuffer(new FileInfo(fileBrowser.FileName), true)
                    {
                      Name = fileBrowser.FileName
                    };
    // The importer receives the file name without folder or extension; for example
    // "D:\axes\drive.xml" gives "drive".
    var wf = new ImportWorkflow(new EmsImporter(Path.GetFileNameWithoutExtension(fileBrowser.FileName)),
                                SystemInstances.DataModelRunner, SystemInstances.ProductInstallationHelper, ft_buffer);
    bool success = await wf.ExecuteAsync();

    if (success)
    {
      // The query is deferred LINQ and runs when SelectItems enumerates it; it keeps the designer
      // view models whose Component is in the workflow's ImportedComponents.
      var components = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items
                                      .OfType<TopologyComponentViewModel>()
                                      .Where(vm => wf.ImportedComponents.Contains(vm.Component));
      SelectionManager.Instance.SelectItems(this, components);
      BackstageViewModel.IsBackstageVisible = false;
      SystemInstances.MainNavigator.NavigateToTopologyDesigner();
    }
  }

  /// <summary>
  /// Runs when the mediator sends "TokenHandlerChanged". The load is started without awaiting, with
  /// ApplyExceptionHandler attached, so this method returns before the projects arrive.
  /// </summary>
  [MediatorMessageSink("TokenHandlerChanged")]
  protected void LoadEngineeringProjects(Func<bool, Task<string>> refreshTokenHandler)
  {
    // Prove and use already existing Auth token otherwise log in to retrieve a new one.
    LoadEngineeringProjectsAsync(refreshTokenHandler).ApplyExceptionHandler();
  }

  /// <summary>
  /// Comparisons use ToLower, so casing is ignored. A result is listed only when its tool name is
  /// "electric motion sizing" and it has a non-null file list with at least one ".xml" name;
  /// "Axis.XML" qualifies.
  /// </summary>
  protected override bool Filter(EngineeringResult engineeringResult)
  {
    return engineeringResult.ToolName.ToLower() == "electric motion sizing" &&
           engineeringResult.Files != null &&
           engineeringResult.Files.Any(f => f.Name.ToLower().EndsWith(".xml"));
  }

  protected override async Task GetDataAndImportAsync()
  {
    // The telemetry event is tracked before the selection check, so it is recorded even when
    // nothing is selected.
    SystemInstances.TelemetryManager.TrackEvent(TelemetryNames.EngineeringProjectImport);
    // SelectedItems can hold other node types; only result view models are kept, and an empty list
    // returns before the progress dialog opens.
    var results = SelectedItems.Select(o => o as EngineeringResultViewModel).Where(rvm => rvm != null).ToList();
    if (!results.Any())
      return;

    var suiteComponents = new List<TopologyComponentViewModel>();

    // One progress dialog covers the whole batch; FireCompleted closes out both the abort path and
    // the normal end.
    var progress = new ProgressDialogViewModel
                   {
                     Caption = Resources.Suite_ImportStartPageCaption,
                     Message = Resources.Suite_HGOImportProgressDataIntoProject
                   };
    await SystemInstances.DialogService.ShowProgressDialogAsync(progress);

    var succeeded = new List<(string Project, string Name)>();
    var failed = new List<(string Project, string Name)>();

    foreach (var result in results)
    {
      // Facade bug: requesting result files does not return correct links after select actions (view only some results)
      var filterFile = result.Files.FirstOrDefault(f => f.Name.ToLower().EndsWith(".xml"));
      // A result with no XML file is skipped silently and appears in neither the success list nor
      // the failure list.
      if (filterFile == null)
        continue;
      // Downloads the file through the project handler, using the project's visibility, the
      // project and result ids, and RefreshTokenHandler; the buffer is disposed once this result's
      // workflow has finished.
      using (var buffer =
             await SystemInstances.Create<IProjectHandler>().GetFileAsync(result.Project.Visibility, result.Project.Id,
                                                                          result.Id, filterFile.Name,
                                                                          RefreshTokenHandler,
                                                                          System.Threading.CancellationToken.None))
      {
        // A null buffer is treated as a sign-in or connectivity problem. The error dialog is not
        // awaited and the whole batch stops: no summary, selection or navigation follows, even for
        // results that were already imported.
        if (buffer == null)
        {
          SystemInstances.DialogService.ShowMessageDialogAsync(
            Resources.Suite_SignInNoInternet,
            Resources.Suite_EMSImportCaption,
            DialogIcon.Error, DialogButtons.Ok);
          progress.FireCompleted();

          return;
        }

        var wf = new ImportWorkflow(new EmsImporter(result.Name), SystemInstances.DataModelRunner,
                                    SystemInstances.ProductInstallationHelper, buffer);
        // The workflow's own handler is wrapped in a MultiImportMessageHandler that is given the
        // Error and Fatal severity levels.
        wf.SetMessageHandler(new MultiImportMessageHandler(wf.MessageHandler,
                                                           SeverityLevel.Error,
                                                           SeverityLevel.Fatal));
        if (await wf.ExecuteAsync())
        {
          // Components are collected across all results, so the final selection covers the whole
          // batch.
          suiteComponents.AddRange(SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items
                                                  .OfType<TopologyComponentViewModel>().Where(vm =>
                                                                                                wf.ImportedComponents
                                                                                                  .Contains(
                                                                                                    vm.Component)));
          succeeded.Add((result.Project.Name, result.Name));
        }
        else
        {
          failed.Add((result.Project.Name, result.Name));
        }
      }
    }

    progress.FireCompleted();

    // For succeeded [(A,r1),(A,r2),(B,r3)] the text reads "Successfully imported:", "\tProject A",
    // "\t\tr1", "\t\tr2", "\tProject B", "\t\tr3". A header is written only when the project
    // differs from the previous entry.
    var sb = new System.Text.StringBuilder();
    // Shared by both sections and reset before the failures, so each section starts with its own
    // project header.
    var lastProject = string.Empty;

    if (succeeded.Count > 0)
    {
      sb.AppendLine("Successfully imported:");
      foreach (var suc in succeeded)
      {
        if (lastProject != suc.Project)
          sb.AppendLine("\tProject " + (lastProject = suc.Project));
        sb.AppendLine("\t\t" + suc.Name);
      }

      sb.AppendLine();
    }

    if (failed.Count > 0)
    {
      sb.AppendLine("Failed imports:");
      lastProject = string.Empty;
      foreach (var fai in failed)
      {
        if (lastProject != fai.Project)
          sb.AppendLine("\tProject " + (lastProject = fai.Project));
        sb.AppendLine("\t\t" + fai.Name);
      }
    }

    // The dialog is shown whatever the counts; if every result was skipped, the text is empty.
    await SystemInstances.DialogService.ShowMessageDialogAsync(sb.ToString(), Resources.Suite_Import,
                                                               DialogIcon.Information,
                                                               DialogButtons.Ok);
    // Selection, hiding the backstage and navigation happen even when no import succeeded.
    SelectionManager.Instance.SelectItems(this, suiteComponents);
    BackstageViewModel.IsBackstageVisible = false;
    SystemInstances.MainNavigator.NavigateToTopologyDesigner();
  }

  protected override bool CanImportData(object obj)
  {
    return SelectedItems.Any(o => o is EngineeringResultViewModel);
  }
  #endregion import
}
