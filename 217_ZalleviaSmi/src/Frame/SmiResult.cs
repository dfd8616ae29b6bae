/*
 * Immutable result type and 16-bit code. A zero code means success, and ToString prints the type,
 * a colon and the code as four hex digits.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public readonly struct SmiResult
{
    public SmiResult(ResultType type, ushort value)
    {
        Type = type;
        Value = value;
    }

    public bool Successful => Value == 0;

    public ResultType Type { get; }

    public ushort Value { get; }

    public override string ToString()
    {
        return $"{Type}:0x{Value:X4}";
    }
}
