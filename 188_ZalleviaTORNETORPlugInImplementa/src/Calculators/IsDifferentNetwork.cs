/*
 * Decides whether two addresses lie on different networks: own address, remote address, own mask
 * and remote mask come from the four operands as long values, each address is masked with its own
 * mask, and the result is true when the two network parts differ.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    public class IsDifferentNetwork : FunctionCalc
    {
        protected override Variant Calculate()
        {
            long ownIpValue      = base.Operands[0].Var.Value.LongValue;
            long remoteIpValue   = base.Operands[1].Var.Value.LongValue;
            long ownSubmaskValue = base.Operands[2].Var.Value.LongValue;
            long submaskValue    = base.Operands[3].Var.Value.LongValue;
            // With both masks 0xFFFFFF00, addresses 0xC0A8010A and 0xC0A80105 both give
            // 0xC0A80100, so the result is false.
            long network1 = ownIpValue & ownSubmaskValue;
            long network2 = remoteIpValue & submaskValue;
            return !(network1 == network2);            
        }

        protected override string Operation
        {
            get { return "IsDifferentNetwork"; }
        }

        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }
    }
}
