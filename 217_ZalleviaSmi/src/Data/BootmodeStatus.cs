/*
 * Carries a single flag, written and read as one boolean, telling whether the bootloader is
 * active.
 */
namespace Zallevia.Smi.Data;

public class BootmodeStatus : DataObject
{
    public bool BootloaderActive { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(BootloaderActive);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        BootloaderActive = reader.ReadBoolean();
    }
}
