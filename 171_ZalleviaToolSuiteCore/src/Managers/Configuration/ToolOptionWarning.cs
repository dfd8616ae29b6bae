/*
 * Represents one warning rule: a message plus a boolean condition over option names. The condition
 * is converted to postfix tokens once, at construction. ValidateOptions evaluates those tokens
 * against the current option values and returns true when the warning applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.ExpressionEngine;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionWarning
    {
        private readonly ToolOptionService _container;

        public string Warning { get; }

        public string LocalizedWarning => _container.LocalizationManager.Localize(Warning);

        public string Condition { get; }

        public IEnumerable<string> RpnTokenizedCondition { get; }

        public IEnumerable<string> VariableNames { get; }
        

        public ToolOptionWarning(ToolOptionService container, JToken src)
        {
            _container = container;

            if (!(src is JObject jobj))
            {
                // Each warning entry must be a JSON object; anything else throws.
                throw new ArgumentException(nameof(src));
            }

            Warning = ((string)jobj["warning"]);
            Condition = ((string)jobj["condition"]);

            RpnTokenizedCondition = ExpressionProcessor.Instance.ToPostfix(Condition);
            VariableNames = ExpressionProcessor.Instance.GetVariableNames(RpnTokenizedCondition);
        }

        internal bool ValidateOptions(IEnumerable<ToolOption> options)
        {
            // Every option's name becomes a variable in the condition, and duplicate names make
            // ToDictionary throw. The bool cast throws if the condition evaluates to something
            // other than a boolean.
            var parameters = options.ToDictionary(o => o.Name, o => o.GetValue());
            return (bool)ExpressionProcessor.Instance.Evaluate(RpnTokenizedCondition, parameters);
        }

        internal JObject ToJson()
        {
            return new JObject(new JProperty("warning", Warning), new JProperty("condition", Condition));
        }
    }
}
