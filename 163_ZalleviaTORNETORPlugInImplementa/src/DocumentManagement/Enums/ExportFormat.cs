/*
 * Export file formats, numbered from 0 in the order they are declared.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum ExportFormat
    {
        Csv,
        Txt,
        Prn,
        Xml,
        ZalleviaParameterFile,
    }
}
