/*
 * Hides the CODESYS main form when there is one, then decides on the captured UI dispatcher what
 * to show. Only the first URI segment counts, URL-decoded and trimmed of whitespace, slashes and
 * backslashes. "topology" hides the backstage and opens the topology designer; any other value is
 * ignored. A path starting with "/" gives an empty first segment and matches nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite
{

	public class SuiteNavigator : INavigator
    {
        private readonly SystemInstances _systemInstances;

        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public SuiteNavigator(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public async Task NavigateToAsync(Uri uri)
        {
            var mainForm = _systemInstances.CodesysManager.MainForm;
            if (mainForm != null) await mainForm.HideAsync();

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                switch (uri.Segments.Select(us=> HttpUtility.UrlDecode(us.Trim().Trim('\\', '/'))).FirstOrDefault())
                {
                    case "topology":
                        NavigateToTopology();
                        break;
                }
            });
        }

        private void NavigateToTopology()
        {
            _systemInstances.BackstageViewModel.IsBackstageVisible = false;
            _systemInstances.MainNavigator.NavigateToTopologyDesigner();

        }
    }
}
