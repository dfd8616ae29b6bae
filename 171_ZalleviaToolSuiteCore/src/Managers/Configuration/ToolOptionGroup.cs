/*
 * Describes an option group from JSON: a name, a title localization key resolved on each
 * GroupTitle read, and an order that defaults to int.MaxValue when absent.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionGroup
    {
        private readonly string _groupTitleKey;
        private readonly ToolOptionService _toolOptionService;

        public ToolOptionGroup(ToolOptionService toolOptionService, JToken src)
        {
            _toolOptionService = toolOptionService;

            // A non-object src leaves GroupName and the title key null and Order 0.
            if (src is JObject jsrc)
            {
                _groupTitleKey = jsrc["title"]?.Value<string>();
                this.GroupName = jsrc["name"]?.Value<string>();
                Order = jsrc["order"]?.Value<int>() ?? Int32.MaxValue;
            }
        }

        public string GroupName { get; }
        public string GroupTitle => _toolOptionService.LocalizationManager.Localize(_groupTitleKey);
        public int Order { get; }
    }
}
