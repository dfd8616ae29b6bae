/*
 * Calculator operation taking exactly one operand, since the required and maximum operand counts
 * are both 1. The operand is an index into the controller record table. The operation copies that
 * record's variable into the runtime download record and returns the index plus one.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    public class CopyToDownloadRecord : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        public CopyToDownloadRecord(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected override string Operation
        {
            get { return "CopyToDownloadRecord"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            Int32 sourceIndex = this.Operands[0].Var.Value.IntValue;
            Params.CmmoBase.Runtime.RecordTable.DownloadRecord.GetVar().GetValueFrom(
                Params.CmmoBase.Data.Controller.RecordTable.List[sourceIndex].GetVar());

            // Returns the next index. For example, operand 3 copies record 3 and yields 4.
            return (Variant)(sourceIndex + 1);
        }
    }
}
