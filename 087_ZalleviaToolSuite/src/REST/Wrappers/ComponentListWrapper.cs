/*
 * Turns suite components into serializable entries that hold each component's Id, name, tool Guid
 * and its own URL. The list keeps the input order. The parameterless constructors set nothing and
 * exist for deserializers, so Components is then null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.REST.Wrappers
{
    public class ComponentListWrapper
    {
        public ComponentListWrapper()
        {

        }

        public ComponentListWrapper(IEnumerable<SuiteComponent> components, string baseUrl)
        {
            Components = new List<ComponentWrapper>();
            for (var i = 0; i < components.Count(); i++)
            {
                // The URL is baseUrl, a slash, then the Id, so "/components" gives
                // "/components/{Id}" with no trailing slash.
                Components.Add(new ComponentWrapper(components.ElementAt(i), $"{baseUrl}/{components.ElementAt(i).Id}"));
            }
        }

        public List<ComponentWrapper> Components { get; set; }
        public class ComponentWrapper
        {
            public ComponentWrapper()
            {

            }

            public ComponentWrapper(SuiteComponent component, string baseUrl)
            {
                Guid = component.Id;
                Name = component.Name;
                ToolGuid = component.ToolGuid;
                Url = baseUrl;
            }

            public string Url { get; set; }
            public Guid ToolGuid { get; set; }
            public string Name { get; set; }
            public Guid Guid { get; set; }
        }
    }
}
