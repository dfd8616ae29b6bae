/*
 * Trace file formats, each tagged with a version in its name.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public enum FileFormat
    {
        CSV_V1_0,
        FMD_V1_0,
        FMD_V1_1,
        MFMD_V1_0
    }
}
