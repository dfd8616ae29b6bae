/*
 * Shows five document-category lists for a list of part numbers supplied from outside: manuals,
 * application notes, device descriptions, function blocks and certificates. PartnumberChanged
 * rebuilds these children on the dispatcher thread and then starts their loads. Each child's
 * IsSearching notifications go to VmOnPropertyChanged, which combines them into this list's own
 * searching, no-documents and server-unavailable flags. A filter hides categories that hold no
 * documents. When the list's IsActive changes and a child has reported the server unavailable,
 * every child is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Data;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.UI;
using Zallevia.ToolSuite.UI.Extensions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Properties;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
  public class PartnumberSupportListFunctionViewModel : DocumentListFunctionViewModel
  {
    private readonly SystemInstances _systemInstances;
    private readonly IFunctionHost _functionHost;
    private SuiteComponent _component;

    public PartnumberSupportListFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstances systemInstances, SuiteComponent component) :
      base(functionHost, previousFunctionViewModel, "Support")
    {
      AutomationId = HomeAutomationIds.SupportItemViewId;
      _systemInstances = systemInstances;
      _functionHost = functionHost;
      // This goes through the property, but no children exist yet, so nothing is passed on.
      // Children only appear once PartnumberChanged runs.
      Component = component;
      
      // With this handler attached, every later FilteredItems.Refresh runs Filter again for each
      // child.
      FilteredItems.Filter += Filter;
      PropertyChanged += OnPropertyChanged;
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only IsActive changes count, in either direction. All other property notifications are
      // ignored.
      if (e.PropertyName != nameof(IsActive))
      {
        return;
      }

      // One child reporting the server unavailable is enough to reload all children, not just the
      // failed one.
      if (Items.OfType<DocumentListFunctionViewModel>().Any(it => it.ServerUnavailable))
      {
        RefreshItems();
      }
    }

    private bool Filter(IFunctionViewModel item)
    {
      // A category is shown only while it is a document list with at least one document. Any other
      // item type is always hidden.
      return item is DocumentListFunctionViewModel documentItem && documentItem.Documents.Count > 0;
    }


    public void PartnumberChanged(List<string> partNumbers)
    {
      // Off the dispatcher thread, the call is run again on that thread with the same list. Invoke
      // blocks until that run completes, so the rest of the method only executes on the dispatcher
      // thread.
      if (!_systemInstances.Dispatcher.CheckAccess())
      {
        _systemInstances.Dispatcher.Invoke(() => PartnumberChanged(partNumbers));
        return;
      }

      //to avoid that the host is still inside the document list
      _functionHost.GoToInitFunction();

      foreach (var item in Items.ToList())
      {
        // Handlers are removed before the clear, so children that are thrown away can no longer
        // change this list's searching state.
        item.PropertyChanged -= VmOnPropertyChanged;
      }
      Items.Clear();

      // Manuals combine seven document type ids into one category. The other categories use one id
      // each, except certificates, which use two.
      var vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNumbers, new List<Guid> { KnownDocumentTypes.ManualsId
        , KnownDocumentTypes.DocumentationId
        , KnownDocumentTypes.OperatingInstructionsId
        , KnownDocumentTypes.InstructionsId
        , KnownDocumentTypes.DescriptionsId
        , KnownDocumentTypes.ShortDocumentationsId
        , KnownDocumentTypes.DeviceDocumentsId
      }, Resources.Suite_Manuals,
        HomeAutomationIds.ManualsItemId);
      // Each child is subscribed before it is added and before RefreshItems starts the loads.
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNumbers, new List<Guid> { KnownDocumentTypes.ApplicationNotesId }, Resources.Suite_AppNotes,
        HomeAutomationIds.ApplicationNotesItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNumbers, new List<Guid> { KnownDocumentTypes.DeviceDescriptionId }, Resources.Suite_DeviceDescriptions,
        HomeAutomationIds.DeviceDescriptionsItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNumbers, new List<Guid> { KnownDocumentTypes.FunctionBlocksId }, Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_FunctionBlocks,
        HomeAutomationIds.FunctionBlocksItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNumbers, new List<Guid> { KnownDocumentTypes.CertificateId, KnownDocumentTypes.CertificatesId }, Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_Certificates,
        HomeAutomationIds.CertificatesItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      // Loads start only after all five children exist, so the aggregation in VmOnPropertyChanged
      // sees the full set.
      RefreshItems();
    }

    private void VmOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (!(sender is DocumentListFunctionViewModel))
      {
        return;
      }

      // Only IsSearching changes from document-list children affect the combined state.
      if (e.PropertyName != nameof(IsSearching))
      {
        return;
      }

      // While any child is still searching, this list reports itself as searching. The filter and
      // status flags are recomputed only once the last child has finished.
      if (Items.OfType<DocumentListFunctionViewModel>().All(it => !it.IsSearching))
      {
        FilteredItems.Refresh();
        // Both flags use All. Example: five children all report no documents, and three of them
        // report the server unavailable. Then noDocs is true and serverUnavailable is false, so
        // NoDocsAvailable is set. ServerUnAvailable wins only when every child reports both.
        var noDocs = Items.OfType<DocumentListFunctionViewModel>().All(it => it.NoDocsAvailable);
        var serverUnavailable = Items.OfType<DocumentListFunctionViewModel>().All(it => it.ServerUnavailable);
        if (noDocs)
        {
          if (serverUnavailable)
          {
            NoDocsAvailable = false;
            ServerUnAvailable = true;
          }
          else
          {
            ServerUnAvailable = false;
            NoDocsAvailable = true;
          }
        }
        else
        {
          // If any child has documents, neither status is set, even when other children could not
          // reach the server.
          NoDocsAvailable = false;
          ServerUnAvailable = false;
        }

        IsSearching = false;
      }
      else
      {
        IsSearching = true;
      }
    }

    public void RefreshItems()
    {
      // Each load is started without being awaited, so this method returns before any load
      // finishes.
      foreach (var doc in Items.OfType<DocumentListFunctionViewModel>())
      {
        doc.LoadDocumentsAsync();
      }
    }

    public SuiteComponent Component
    {
      get => _component;
      set
      {
        // An unchanged value is not passed on to the children again.
        if (_component == value)
        {
          return;
        }

        _component = value;
        foreach (var doc in Items.OfType<DocumentListFunctionViewModel>())
        {
          doc.Component = _component;
        }
      }
    }


    /// <summary>
    /// Walks the tree depth first: each category, then its documents, then the version lists under
    /// each document's LanguageVm, then the items in each version list. At the first active entry
    /// found, the host is given this list as content and the walk stops. Every level must hold the
    /// type it is cast to, because Cast throws for any other type.
    /// </summary>
    private void CheckForActive()
    {
      foreach (var documentListFunctionViewModel in Items.Cast<DocumentListFunctionViewModel>())
      {
        if (documentListFunctionViewModel.IsActive)
        {
          _functionHost.SetContent(this);
          return;
        }
        else
        {
          foreach (var document in documentListFunctionViewModel.Documents.OfType<DocumentItemFunctionViewModel>())
          {
            if (document.IsActive)
            {
              _functionHost.SetContent(this);
              return;
            }
            else
            {
              // Documents without a language list are skipped. Versions and their items are only
              // checked under a non-null LanguageVm.
              if (document.LanguageVm != null)
                foreach (var version in document.LanguageVm.Items.Cast<VersionListFunctionViewModel>())
                {
                  if (version.IsActive)
                  {
                    _functionHost.SetContent(this);
                    return;
                  }
                  else
                  {
                    foreach (var item in version.Items.Cast<DocumentItemFunctionViewModel>())
                    {
                      if (item.IsActive)
                      {
                        _functionHost.SetContent(this);
                        return;
                      }
                    }
                  }
                }
            }
          }
        }
      }
    }
  }
}
