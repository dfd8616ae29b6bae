using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// A value panel of a limited variable: it edits the variable and shows the limits of its value type. The limits are
    /// the runtime limits its validator checks it against, else the other bound its validator compares it with (a variable or
    /// a number), else those the type names, as the record table does: a
    /// TypeVelocityUserLimitedT value has CmmoBase.Runtime.Limits.Velocity.User.Minimum and .Maximum (else the limits of the
    /// quantity, Velocity).
    /// </summary>
    public class CmmoBaseValuePanel : LimitToolTipValuePanel
    {
        private Variable limitedValueVarLink;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Variable LimitedValueVarLink
        {
            get { return limitedValueVarLink; }
            set
            {
                if (MinimumVar != null && MaximumVar != null)
                {
                    limitedValueVarLink.ValidChanged -= Value_Changed;
                    MinimumVar.ValueChanged -= Value_Changed;
                    MaximumVar.ValueChanged -= Value_Changed;
                }
                limitedValueVarLink = value;
                TextBoxValueVarLink = value;
                MinimumVar = Limit(value, "Minimum");
                MaximumVar = Limit(value, "Maximum");
                // the error mark with the limits follows the variable's validity and its limits
                if (MinimumVar != null && MaximumVar != null)
                {
                    value.ValidChanged += Value_Changed;
                    MinimumVar.ValueChanged += Value_Changed;
                    MaximumVar.ValueChanged += Value_Changed;
                    UpdateErrorText();
                }
            }
        }

        protected override void CleanupSP()
        {
            LimitedValueVarLink = null;
            base.CleanupSP();
        }

        private void Value_Changed(object sender, System.EventArgs e)
        {
            UpdateErrorText();
        }

        private SimpleVar Limit(Variable variable, string bound)
        {
            if (variable == null || ServiceProvider == null) return null;
            // the limit the variable's validator checks it against, e.g. CmmoBase.Runtime.Limits.Position.Relative.Minimum
            ValidatorCollection validators = variable is SimpleVar ? ((SimpleVar)variable).Validators : null;
            for (int i = 0; validators != null && i < validators.Count; i++)
            {
                var validator = validators[i] as Validator;
                Match reference = validator != null ? Regex.Match(validator.Expression, @"\{(?<path>CmmoBase\.Runtime\.Limits\.[A-Za-z0-9.]+\." + bound + @")\}") : Match.Empty;
                var limit = reference.Success ? ServiceProvider.GlobalVariables.TryGetVariable(reference.Groups["path"].Value) as SimpleVar : null;
                if (limit != null) return limit;
            }
            // else the bound the validator compares it with: another variable, e.g. {parent.Velocity}, or a number
            for (int i = 0; validators != null && i < validators.Count; i++)
            {
                var validator = validators[i] as Validator;
                Match reference = validator != null ? Regex.Match(validator.Expression, @"\{this\} " + (bound == "Minimum" ? ">=" : "<=") + @" (\{(?<path>[A-Za-z0-9.]+)\}|(?<number>-?[0-9.]+))") : Match.Empty;
                if (!reference.Success) continue;
                if (reference.Groups["number"].Success)
                    return new SimpleVar((object)double.Parse(reference.Groups["number"].Value, System.Globalization.CultureInfo.InvariantCulture), bound);
                string path = reference.Groups["path"].Value;
                Variable scope = variable;
                for (; scope != null && path.StartsWith("parent."); path = path.Substring("parent.".Length)) scope = scope.Parent;
                var limit = (scope == variable ? ServiceProvider.GlobalVariables.TryGetVariable(path) : scope is ComplexVar ? ((ComplexVar)scope).TryGetVariable(path) : null) as SimpleVar;
                if (limit != null) return limit;
            }
            for (System.Type type = variable.GetType(); type != null; type = type.BaseType)
            {
                Match match = Regex.Match(type.Name, "^Type(?<words>[A-Z][A-Za-z0-9]*?)LimitedT$");
                if (!match.Success) continue;
                string[] words = Regex.Matches(match.Groups["words"].Value, "[A-Z][a-z0-9]*").Cast<Match>().Select(m => m.Value).ToArray();
                for (int length = words.Length; length > 0; length--)
                {
                    string path = "CmmoBase.Runtime.Limits." + words[0] + (length > 1 ? "." + string.Concat(words, 1, length - 1) : string.Empty) + "." + bound;
                    var limit = ServiceProvider.GlobalVariables.TryGetVariable(path) as SimpleVar;
                    if (limit != null) return limit;
                }
            }
            return null;
        }
    }
}
