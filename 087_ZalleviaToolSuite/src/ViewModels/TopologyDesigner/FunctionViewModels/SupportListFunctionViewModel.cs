/*
 * Shows the same five document-category lists, but takes the part numbers from a component's
 * engineering components and rebuilds the lists whenever that collection changes. The constructor
 * first builds the lists from the main engineering component's part number. It then subscribes to
 * the collection's Changed event and calls RefreshEngineeringData. That method moves to the
 * dispatcher thread, calls the host's SetContent with this list if an entry below it is active,
 * and rebuilds the children from every product's part number. Child IsSearching notifications are
 * combined into this list's status flags, and Destroy detaches from the component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.ComponentData;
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
  public class SupportListFunctionViewModel : DocumentListFunctionViewModel, IOverrideFunctionHostDefaultButton
  {
    private SuiteComponent _component;
    private readonly SystemInstances _systemInstances;
    private readonly IFunctionHost _functionHost;

    #region IOverrideFunctionHostDefaultButton implementation
    private readonly DefaultButtonSettings _defaultButtonSettings = new DefaultButtonSettings
    {
      Command = null,
      IsEnabled = false,
      Title = Resources.Suite_DocumentOpenDocument
    };
    #endregion

    public SupportListFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstances systemInstances, SuiteComponent component)
      : base(functionHost, previousFunctionViewModel, "Support")
    {
      AutomationId = HomeAutomationIds.SupportItemViewId;
      // The field is set directly rather than through Component, so the constructor subscribes to
      // the change event itself further down. The component must not be null, because Init and
      // that subscription both dereference it.
      _component = component;
      _systemInstances = systemInstances;
      _functionHost = functionHost;
      FilteredItems.Filter += Filter;
      PropertyChanged += OnPropertyChanged;
      // RefreshEngineeringData replaces the entries Init creates. If the constructor runs on the
      // dispatcher thread, that happens before the constructor returns; otherwise the rebuild is
      // queued.
      Init();

      _component.EngineeringComponents.Changed += EngineeringComponents_Changed;
      RefreshEngineeringData();
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only IsActive changes count, in either direction.
      if (e.PropertyName != nameof(IsActive))
      {
        return;
      }

      // One child reporting the server unavailable is enough to reload all children.
      if (Items.OfType<DocumentListFunctionViewModel>().Any(it => it.ServerUnavailable))
      {
        RefreshItems();
      }
    }

    private bool Filter(IFunctionViewModel item)
    {
      // Only document lists with at least one document are shown.
      return item is DocumentListFunctionViewModel documentItem && documentItem.Documents.Count > 0;
    }
    private void EngineeringComponents_Changed(object sender, Zallevia.ComponentData.Contract.ItemListEventArgs<EngineeringComponent> e)
    {
      // Any change to the collection, whatever its kind, triggers a full rebuild.
      RefreshEngineeringData();
    }

    /// <inheritdoc />
    public override void Destroy()
    {
      // Base cleanup runs first. Then the component's event handler is removed, so the component
      // no longer refers to this list.
      base.Destroy();
      DestroySupportListFunctionViewModel();
    }

    public void DestroySupportListFunctionViewModel()
    {
      // A second call finds _component null and does nothing. After this call,
      // RefreshEngineeringData no longer rebuilds, because it needs a component.
      if (_component != null)
      {
        _component.EngineeringComponents.Changed -= EngineeringComponents_Changed;
      }

      _component = null;
    }

    public DefaultButtonSettings GetDefaultButtonSettings()
    {
      return _defaultButtonSettings;
    }

    public SuiteComponent Component
    {
      get => _component;
      set
      {
        // object.Equals treats two nulls as equal and otherwise uses the component's Equals. An
        // equal value therefore keeps the existing subscription.
        if (object.Equals(_component, value))
        {
          return;
        }
        // The handler moves from the old component to the new one, so only the current component's
        // changes trigger rebuilds. Null is allowed on either side.
        if (_component != null)
        {
          _component.EngineeringComponents.Changed -= EngineeringComponents_Changed;
        }
        _component = value;
        if (_component != null)
        {
          _component.EngineeringComponents.Changed += EngineeringComponents_Changed;
        }
        // The new component, which may be null, is passed on to every existing category.
        foreach (var doc in Items.OfType<DocumentListFunctionViewModel>())
        {
          doc.Component = _component;
        }
      }
    }

    private void Init()
    {
      // Null-conditional access gives null when there is no main engineering component or product.
      // IsNullOrWhiteSpace then skips creating children, and the list stays empty.
      if (!String.IsNullOrWhiteSpace(_component.MainEngineeringComponent?.Product?.PartNumber))
      {
        var partNrList = new List<string>
        {
          _component.MainEngineeringComponent?.Product?.PartNumber
        };

        AddItems(partNrList);
      }
    }

    private void RefreshEngineeringData()
    {
      // Off the dispatcher thread, the refresh is queued with InvokeAsync and this call returns at
      // once without waiting.
      if (!_systemInstances.Dispatcher.CheckAccess())
      {
        _systemInstances.Dispatcher.InvokeAsync(() =>
        {
          RefreshEngineeringData();
          return true;
        });
        return;
      }

      if (_component != null)
      {
        // This runs before Items.Clear. If the host shows a child or a deeper entry that is about
        // to be thrown away, the host is first set to show this list.
        CheckForActive();

        var partNrList = new List<string>();
        // Components without a product are skipped. Part numbers are used as they are, so null or
        // duplicate numbers reach the children unchanged. Example: three engineering components,
        // one of them without a product, give a list of two part numbers.
        foreach (var product in _component.EngineeringComponents.Select(c => c.Product).Where(p => p != null))
        {
          partNrList.Add(product.PartNumber);
        }

        foreach (var item in Items.ToList())
        {
          // Handlers are removed before the clear, so old children can no longer change the
          // combined searching state.
          item.PropertyChanged -= VmOnPropertyChanged;
        }
        Items.Clear();
        AddItems(partNrList);
      }
    }

    private void AddItems(List<string> partNrList)
    {
      // All five categories get the same part number list. Each is subscribed before RefreshItems
      // starts the loads at the end.
      var vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNrList, new List<Guid>
          {
            KnownDocumentTypes.ManualsId
            , KnownDocumentTypes.DocumentationId
            , KnownDocumentTypes.OperatingInstructionsId
            , KnownDocumentTypes.InstructionsId
            , KnownDocumentTypes.DescriptionsId
            , KnownDocumentTypes.ShortDocumentationsId
            , KnownDocumentTypes.DeviceDocumentsId
          }, Resources.Suite_Manuals,
        HomeAutomationIds.ManualsItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNrList, new List<Guid> { KnownDocumentTypes.ApplicationNotesId }, Resources.Suite_AppNotes,
        HomeAutomationIds.ApplicationNotesItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, _component, partNrList, new List<Guid> { KnownDocumentTypes.DeviceDescriptionId }, Resources.Suite_DeviceDescriptions,
        HomeAutomationIds.DeviceDescriptionsItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      // Component returns _component, so these children get the same component as the first three.
      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, Component, partNrList, new List<Guid> { KnownDocumentTypes.FunctionBlocksId }, Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_FunctionBlocks,
        HomeAutomationIds.FunctionBlocksItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      vm = new DocumentListFunctionViewModel(_functionHost, this, _systemInstances, Component, partNrList, new List<Guid> { KnownDocumentTypes.CertificateId, KnownDocumentTypes.CertificatesId }, Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_Certificates,
        HomeAutomationIds.CertificatesItemId);
      vm.PropertyChanged += VmOnPropertyChanged;
      AddItem(vm);

      RefreshItems();
    }

    private void VmOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (!(sender is DocumentListFunctionViewModel))
      {
        return;
      }

      if (e.PropertyName != nameof(IsSearching))
      {
        return;
      }

      // While any child is still searching, this list stays in the searching state. Status is
      // recomputed only once every child is idle.
      if (!Items.OfType<DocumentListFunctionViewModel>().All(it => !it.IsSearching))
      {
        IsSearching = true;
        return;
      }

      FilteredItems.Refresh();
      // Both checks use All. If every child reports no documents, ServerUnAvailable is set only
      // when every child also reports the server unavailable; otherwise NoDocsAvailable is set. If
      // any child has documents, both flags are cleared.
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
        NoDocsAvailable = false;
        ServerUnAvailable = false;
      }
      IsSearching = false;
    }

    public void RefreshItems()
    {
      // Loads are started without being awaited, so this method returns before any of them
      // finishes.
      foreach (var doc in Items.OfType<DocumentListFunctionViewModel>())
      {
        doc.LoadDocumentsAsync();
      }
    }

    private void CheckForActive()
    {
      // Depth-first search for an active entry: categories, their documents, the version lists
      // under each LanguageVm, then the items in each version list. The first hit sets this list
      // as the host's content and ends the search. Cast throws if any level holds a different
      // type.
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
              // Documents without a language list are skipped at this level.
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
