// Written for this build from its callers (the drive plug-ins' data managers hand the FHPP+ editor the list of the
// device's FHPP objects, or none): the first commit holds no declaration.
namespace Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces
{
    /// <summary>The FHPP objects of a device that the FHPP+ editor offers.</summary>
    public interface IFHPPObjectList
    {
    }
}
