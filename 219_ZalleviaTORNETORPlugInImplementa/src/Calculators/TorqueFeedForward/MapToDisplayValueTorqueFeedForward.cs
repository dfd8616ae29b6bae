/*
 * Wraps MapTorqueFeedForward.CalculateDisplayValue as a one-operand calculator. The operand is
 * read as a long device value and converted with the feed-forward factor, then rounded to the
 * TorqueFeedForward unit's edit precision. The constructor's service provider supplies both the
 * factor and the unit table.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.TorqueFeedForward
{
    /// <summary>
    /// converts device value of the torque feed forward parameter to its corresponding display value
    /// </summary>
    class MapToDisplayValueTorqueFeedForward : MapTorqueFeedForward
    {
        public MapToDisplayValueTorqueFeedForward(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands { get { return 1; } }
        protected override int MaxOperands { get { return RequiredOperands; } }
        protected override string Operation { get { return "MapToDisplayValueTorqueFeedForward"; } }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

            return CalculateDisplayValue(ServiceProvider, deviceValue);
        }
    }
}
