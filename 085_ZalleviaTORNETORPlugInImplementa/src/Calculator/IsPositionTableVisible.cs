/*
 * Exposes "IsPositionTableVisible", which is true when any entry in a range of the position table
 * has DisplayEnable set. The table is read through Params on the EnhancedFunctionCalc base.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

    public class IsPositionTableVisible : EnhancedFunctionCalc<ICMMXBaseVarsT>
    {
        
        public IsPositionTableVisible(EditorSDK.IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {

        }

        protected override int RequiredOperands
        {
            get { return 3; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "IsPositionTableVisible"; }
        }

        protected override Variant Calculate()
        {
       
            // Operand 1, held in nrOfPostions, is the first index checked and operand 2 is the
            // last; both ends are included.
            var nrOfPostions = Operands[1].Var.Value.IntValue;
            var lastPostitionIndex = Operands[2].Var.Value.IntValue;
            var visible = false;

            // For 3 and 5, entries 3, 4 and 5 are checked. If the start is greater than the end,
            // the loop does not run and false is returned. Both indices must lie within
            // PositionList.
            for (var position = nrOfPostions; position <= lastPostitionIndex; position++)
            {
                visible |= Params.Cmmx.Axis.Controller.PositionTable.PositionList[position].DisplayEnable.Value;
            }

            return visible;
        }
    }
}
