/*
 * Builds a navigation list with one child per culture in an already grouped set of documents. Each
 * child is a version list that holds that culture's documents and is titled with the culture's
 * display name. The host's default button is replaced by a disabled button with no command.
 */
using System.Collections.Generic;
using Zallevia.Cloud.Interfaces;
using System.Globalization;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.UI;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
  public class LanguageListFunctionViewModel : ListFunctionViewModel, IOverrideFunctionHostDefaultButton
  {
    private static readonly Log Log = new Log(nameof(LanguageListFunctionViewModel));

    #region IOverrideFunctionHostDefaultButton implementation
    private readonly DefaultButtonSettings _defaultButtonSettings = new DefaultButtonSettings
    {
      Command = null,
      IsEnabled = false,
      Title = Resources.Suite_DocumentOpenDocument
    };
    #endregion

    public LanguageListFunctionViewModel(
      IFunctionHost host,
      IFunctionViewModel previousFunctionViewModel,
      SystemInstances systemInstances,
      IDictionary<CultureInfo,IList< DocumentInfo>> groupedDocs,
      string title) : base(host, previousFunctionViewModel, title)
    {
      
      // Children are added in the dictionary's enumeration order. An empty dictionary leaves this
      // list with no entries.
      foreach (KeyValuePair<CultureInfo, IList<DocumentInfo>> keyValuePair in groupedDocs)
      {
        AddItem(new VersionListFunctionViewModel(host, this, systemInstances, keyValuePair.Value, keyValuePair.Key.DisplayName));      
      }
    }

    public DefaultButtonSettings GetDefaultButtonSettings()
    {
      // The same settings instance is returned on every call.
      return _defaultButtonSettings;
    }
  }
}
