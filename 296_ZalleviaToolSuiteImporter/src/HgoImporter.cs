/*
 * Configures the calculation-tool importer for HGO data. The constructor tags imported values with
 * the handling-guide source, ParameterNecessary keeps two more parameter names than the base
 * importer does, and FilterChildren prunes an engineering component's children.
 */
using System;
using System.Linq;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.SDK.Enumerable;

namespace Zallevia.ToolSuite.Importer
{
    public class HgoImporter : ZalleviaCalcToolImporter
    {
        public HgoImporter()
        {
            Source = ParameterValue.Source.HandlingGuideOnline;
        }

        protected override string ExpectedApplication => "HGO";

        protected override bool ParameterNecessary(string parameter)
        {
            if (string.IsNullOrEmpty(parameter))
                return false;

            if (base.ParameterNecessary(parameter))
                return true;

            if (parameter == "ZYL_TYP" || parameter == "WIRK_DURCH")
                return true;

            return false;
        }
        
        protected override void FilterChildren(Zallevia.ComponentData.EngineeringComponent ec)
        {
            // Keeps one child per distinct Product, then groups the rest by their ComponentType
            // parameter, with a missing value counted as "unknown". A group named Drive (in any
            // letter case) survives whole, and any other group survives only if it has exactly one
            // child; for example, two "Sensor" children are both dropped.
            var filtered = ec.Children.ToArray().DistinctBy(c => c.Product).ToArray()
                .GroupBy(child => child.ParameterSet.GetValue<string>("ComponentType") ?? "unknown")
                .Where(item => item.Key.Equals("Drive", StringComparison.OrdinalIgnoreCase) || item.Count() == 1)
                .SelectMany(item => item).ToArray();

            // Equal lengths mean nothing was removed, so the list is left untouched.
            if (filtered.Length == ec.Children.Count)
                return;

            ec.Children.Clear();
            ec.Children.AddRange(filtered);
        }
    }
}
