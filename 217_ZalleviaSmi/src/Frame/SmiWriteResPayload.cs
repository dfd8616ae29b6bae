/*
 * Write response: only the address and result inherited from its base.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiWriteResPayload : SmiResPayload
{
    public override ServiceId Service { get { return ServiceId.WriteRes; } }
}
