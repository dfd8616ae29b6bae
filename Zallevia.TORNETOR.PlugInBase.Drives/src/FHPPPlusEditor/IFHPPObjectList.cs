// The drive plug-ins' data managers hand the FHPP+ editor the device's FHPP object list (LoadFhppObjectList) or null where
// the device has none.
namespace Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces
{
    /// <summary>The FHPP objects of a device, as the FHPP+ editor lists them.</summary>
    public interface IFHPPObjectList
    {
    }
}
