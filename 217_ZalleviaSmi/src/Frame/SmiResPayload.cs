/*
 * Adds a result after the address in response payloads. Successful mirrors that result, which
 * counts as success only when its value is zero, whatever its type.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public abstract class SmiResPayload : SmiReqResPayload
{
    /// <summary>
    /// The result info (success/error).
    /// </summary>
    public SmiResult Result { get; set; }

    public bool Successful { get { return Result.Successful; } }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        base.WriteTo(writer);
        writer.Write(Result);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        base.ReadFrom(reader);
        Result = reader.ReadSmiResult();
    }
}
