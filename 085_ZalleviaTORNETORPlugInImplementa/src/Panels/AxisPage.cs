/*
 * A page for the single CMMX axis that rewrites pasted variable names and enables itself according
 * to a configuration flag. Pasted names of the form Cmmx.Axis.ItemN.x are reduced to Cmmx.Axis.x
 * before the base paste runs. During InitSP it subscribes to Params.Cmmx.Axis.Configuration.Exists
 * and applies the enabled state once. CleanupSP removes that handler, and change events raised on
 * other threads are marshalled onto the control's thread.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    public class AxisPage : CmmxBaseMainPage, IAxisPage
    {
        /// <summary>
        /// Only named groups are captured (ExplicitCapture), and Singleline lets the parameter
        /// group run across newlines; the item character is one character from the class [0,1].
        /// </summary>
        private readonly Regex _pasteReplaceRegex = new Regex(@"^Cmmx\.Axis\.Item(?<axisIndex>[0,1])\.(?<parameter>.+)", RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.Singleline);

        public AxisPage()
        {
        }

        public AxisPage(AxisPageConfiguration configuration)
        {
            PageConfiguration = configuration;
        }

        /// <summary>
        /// Fixed at 0, so every unit-type property below asks UnitTypeManager for axis 0.
        /// </summary>
        public int AxisIndex => 0;

        protected string UnitTypePosition => UnitTypeManager.GetPositionUnitType(AxisIndex);
        protected string UnitTypeFeedConstant => UnitTypeManager.GetFeedConstantUnitType(AxisIndex);
        protected string UnitTypePositionCoarse => UnitTypeManager.GetPositionCoarseUnitType(AxisIndex);
        protected string UnitTypeVelocity => UnitTypeManager.GetVelocityUnitType(AxisIndex);
        protected string UnitTypeAcceleration => UnitTypeManager.GetAccelerationUnitType(AxisIndex);

        /// <summary>
        /// Set only by the configuration constructor; the parameterless constructor leaves it null.
        /// </summary>
        protected AxisPageConfiguration PageConfiguration { get; }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            foreach (var v in pastedVariables)
            {
                var match = _pasteReplaceRegex.Match(v.VariableName);
                if (match.Success)
                {
                    // Edits each pasted object in place, e.g. Cmmx.Axis.Item1.Velocity becomes
                    // Cmmx.Axis.Velocity; names that don't match pass to the base paste unchanged.
                    v.VariableName = $"Cmmx.Axis.{match.Groups["parameter"]}";
                }
            }

            base.PasteVariables(pastedVariables);
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Paired with the removal in CleanupSP; without that removal the parameter's event
            // would keep a reference to this page.
            Params.Cmmx.Axis.Configuration.Exists.ValueChanged += ConfigurationExistsValueChanged;

            // Applies the current flag at once, since the event only reports later changes.
            UpdateEnabled();
        }

        protected override void CleanupSP()
        {
            base.CleanupSP();

            Params.Cmmx.Axis.Configuration.Exists.ValueChanged -= ConfigurationExistsValueChanged;
        }

        private void ConfigurationExistsValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until UpdateEnabled has run on the control's thread, where Enabled
                // has to be set.
                Invoke(new MethodInvoker(UpdateEnabled));
            }
            else
            {
                UpdateEnabled();
            }
        }

        private void UpdateEnabled()
        {
            // Always enabled when the page doesn't depend on the configuration; otherwise it
            // follows the Exists value.
            Enabled = !DependsOnConfiguration || Params.Cmmx.Axis.Configuration.Exists.Value;
        }
    }
}
