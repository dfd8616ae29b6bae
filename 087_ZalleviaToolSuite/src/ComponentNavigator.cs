/*
 * Resolves a URI whose path starts with a component GUID and hands the rest of the path to a
 * ToolNavigator for that component. For example, "/<guid>/topologyEditor/x" splits into three
 * parts, the component is looked up by the GUID, and "local:topologyEditor/x" is navigated. A
 * missing path, a first part that is not a GUID or an unknown component ends navigation silently.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite
{

    public class ComponentNavigator : INavigator
    {
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Captured on the constructing thread and passed to every ToolNavigator this class
        /// creates.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public ComponentNavigator(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public async Task NavigateToAsync(Uri uri)
        {
            // e.g. bfbf38c7-7e49-4552-acc8-d69e7f4a5ddf/topologyEditor/topologyEditorA645B4CF_595E3F75_3603666F_B97A68CA_ECAB47CF_2A57CE3A
            var absolutePath = uri?.AbsolutePath;
            if (absolutePath == null) return;

            var pathStrings = absolutePath.TrimStart('/').Split(new[] { '/' });
            if (pathStrings.Length == 0) return;

            if (Guid.TryParse(pathStrings[0], out var guid))
            {
                var component = _systemInstances.ComponentManager.GetComponent(guid);
                if (component == null) return;

                var toolNavigator = new ToolNavigator(_systemInstances, component, _uiContext);
                var toolUri = new Uri("local:" + string.Join("/", pathStrings.Skip(1)));
                await toolNavigator.NavigateToAsync(toolUri);
            }
        }
    }
}
