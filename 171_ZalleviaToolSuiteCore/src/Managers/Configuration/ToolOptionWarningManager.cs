/*
 * Collects a tool's warning rules from a JSON array and evaluates them together. Validate runs
 * every rule against the given options and raises ToolOptionWarningTriggered with the rules whose
 * condition held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.ExpressionEngine;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionWaringTriggeredEventArgs : EventArgs
    {
        public IEnumerable<ToolOptionWarning> Warnings { get; }

        public ToolOptionWaringTriggeredEventArgs(IEnumerable<ToolOptionWarning> warnings)
        {
            Warnings = warnings;
        }
    }

    public class ToolOptionWarningManager
    {
        public event ToolOptionWarningTriggeredEventHander ToolOptionWarningTriggered;

        public IEnumerable<ToolOptionWarning> Warnings { get; }

        public ToolOptionWarningManager(ToolOptionService container, JToken src)
        {
            if (!(src is JArray jarr))
            {
                // A missing or non-array "warnings" entry means no warnings rather than an error.
                Warnings = Enumerable.Empty<ToolOptionWarning>();
            }
            else
            {
                // Select is deferred, so each enumeration of Warnings builds new ToolOptionWarning
                // instances and tokenizes their conditions again. An invalid condition therefore
                // throws only when Warnings is enumerated.
                Warnings = jarr.Select(s => new ToolOptionWarning(container, s));
            }
        }

        public void Validate(IEnumerable<ToolOption> options)
        {
            var triggeredWarnings = new List<ToolOptionWarning>();
            // Check warnings
            foreach (var toolOptionWarning in Warnings)
            {
                if(toolOptionWarning.ValidateOptions(options))
                {
                    triggeredWarnings.Add(toolOptionWarning);
                }
            }
            // Raised on every call, even when the list is empty, which tells listeners that no
            // warning currently applies.
            ToolOptionWarningTriggered?.Invoke(this, new ToolOptionWaringTriggeredEventArgs(triggeredWarnings));
        }

        public JArray ToJson()
        {
            return new JArray(Warnings.Select(w => w.ToJson()));
        }
    }
}
