/*
 * Read request payload that carries only the variable address from its base.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiReadReqPayload : SmiReqResPayload
{
    public override ServiceId Service => ServiceId.ReadReq;
}
