/*
 * Lists the documents of one group as separate entries, ordered by date. The constructor wraps
 * each DocumentInfo in a DocumentItemFunctionViewModel, sorts the wrappers and adds them in sorted
 * order. The host's default button is replaced by a disabled button with no command.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.UI;
using Zallevia.Suite.Contract;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
  public class VersionListFunctionViewModel : ListFunctionViewModel, IOverrideFunctionHostDefaultButton
  {
    private static readonly Log Log = new Log(nameof(DocumentListViewModel));

    #region IOverrideFunctionHostDefaultButton implementation
    private DefaultButtonSettings _defaultButtonSettings = new DefaultButtonSettings
    {
      Command = null,
      IsEnabled = false,
      Title = Resources.Suite_DocumentOpenDocument
    };
    #endregion
    
    public VersionListFunctionViewModel(
      IFunctionHost host,
      IFunctionViewModel previousFunctionViewModel,
      SystemInstances systemInstances,
      IList<DocumentInfo> docInfos,
      string title) : base(host, previousFunctionViewModel, title)
    {
      var l = new List<DocumentItemFunctionViewModel>();
      foreach (DocumentInfo docInfo in docInfos)
      {
        // A new content handler is created from systemInstances for every document, not shared
        // between them. The fourth argument is passed as null.
        l.Add(new DocumentItemFunctionViewModel(host, this, docInfo, null, systemInstances.Create<IContentHandler>(), systemInstances));
      }

      // OrderBy sorts in ascending order and is stable, so documents with equal dates keep their
      // order from docInfos. For example, dates ranked 2, 1, 2 come out as the 1 first, then the
      // two 2s in their input order.
      var sorted = l.OrderBy(info => info?.Date);
      foreach (var item in sorted)
      {
        AddItem(item);
      }
    }

    public DefaultButtonSettings GetDefaultButtonSettings()
    {
      return _defaultButtonSettings;
    }
  }
}
