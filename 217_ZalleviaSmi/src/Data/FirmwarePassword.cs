namespace Zallevia.Smi.Data;

public class FirmwarePassword : DataObject
{
    public string Password { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        // Uses the writer's string encoding, which ReadString must match.
        writer.Write(Password);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        Password = reader.ReadString();
    }
}
