using System;
namespace Zallevia.Smi.Data;

[Serializable]
public readonly struct DiagEntry
{
    public DiagEntry(byte qualifier, ushort eventCode)
    {
        Qualifier = qualifier;
        EventCode = eventCode;
    }

    public byte Qualifier { get; }

    public ushort EventCode { get; }
}
