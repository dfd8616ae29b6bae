/*
 * Builds one VersionListFunctionViewModel per language from a map of culture to documents, passing
 * that language's documents and the culture's DisplayName as its title.
 */
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document
{
    public class LanguageListFunctionViewModel : ListFunctionViewModel
    {
        public LanguageListFunctionViewModel(
            IFunctionHost host,
            IFunctionViewModel previousFunctionViewModel,
            SystemInstancesBase systemInstances,
            IDialogService dialogService,
            IDictionary<CultureInfo, IList<DocumentInfo>> groupedDocs,
            string title)
            : base(host, previousFunctionViewModel, title, "LanguageList")
        {
            // Items follow the dictionary's enumeration order, which Dictionary does not
            // guarantee, and an empty map yields an empty list.
            foreach (var groupedDoc in groupedDocs)
            {
                AddItem(new VersionListFunctionViewModel(host, this, systemInstances, dialogService, groupedDoc.Value, groupedDoc.Key.DisplayName));
            }
        }
    }
}
