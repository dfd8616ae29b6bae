/*
 * Assigns fixed integer numbers to file kinds, starting at 1.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public enum FileNumber
    {
        ProjectData = 1,
        IdentificationData,
        AdaptionData,
        ErrorStack,
        FRAMData,
        SubstitutionFile,
        TestData,
        /// <summary>
        /// Value 8 is unused, and the values continue from 9 through 13.
        /// </summary>
        TraceConfiguration = 9,
        TraceData,
        MemoryData,
        Firmware,
        ControlCharCBUS,
    }
}
