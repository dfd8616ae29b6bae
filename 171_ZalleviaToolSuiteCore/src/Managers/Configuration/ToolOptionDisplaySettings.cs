/*
 * Holds localization keys for an option's action and description, plus its order, read from the
 * "display" JSON. Action and Description localize on every read, so the current language applies.
 * A non-object src falls back to the option name as both keys and int.MaxValue as the order.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionDisplaySettings
    {
        private readonly string _actionKey;
        private readonly string _descriptionKey;
        private readonly ToolOptionService _toolOptionService;

        public ToolOptionDisplaySettings(ToolOptionService toolOptionService, JToken src, string fallbackName)
        {
            _toolOptionService = toolOptionService;

            fallbackName = fallbackName ?? "Option undefined";
            if (src is JObject jsrc)
            {
                _actionKey = jsrc["action"]?.Value<string>();
                _descriptionKey = jsrc["description"]?.Value<string>();
                // A display object without "order" gets 0, not the fallback's int.MaxValue.
                Order = jsrc["order"]?.Value<int>() ?? 0;
            }
            else
            {
                _actionKey = fallbackName;
                _descriptionKey = fallbackName;
                Order = int.MaxValue;
            }
        }

        public string Action => _toolOptionService.LocalizationManager.Localize(_actionKey);
        public string Description => _toolOptionService.LocalizationManager.Localize(_descriptionKey);
        public int Order { get; }

        /// <summary>
        /// Writes localized text, not the keys.
        /// </summary>
        internal JObject ToJson()
        {
            return new JObject(new JProperty("action", Action),
                new JProperty("description", Description),
                new JProperty("order", Order));
        }
    }
}
