/*
 * Base for request and response payloads that serializes the variable address. Subclasses call the
 * base first, so the address always leads the payload.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public abstract class SmiReqResPayload : SmiPayload
{
    /// <summary>
    /// The address like (index, subindex).
    /// </summary>
    public VarAddress Address { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(Address);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        Address = reader.ReadVarAddress();
    }
}
