/*
 * Current parameter file format. It builds on the format-2 base class without overriding Save,
 * unlike V1 and V2, and takes firmware 1.7 and minimal plug-in version 1.7 from the manager's
 * static fields at construction.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement
{
    public class CmmoStParameterFileV3 : ZalleviaParameterFileV2
    {
        public CmmoStParameterFileV3()
        {
            // Editing the manager's version fields changes what every newly created file of this
            // format carries.
            FirmwareMajorVersion = (ushort)CmmoStParameterFileManager.CurrentParameterFileFirmwareVersion.Major;
            FirmwareMinorVersion = (ushort)CmmoStParameterFileManager.CurrentParameterFileFirmwareVersion.Minor;
            MinimalPlugInMajorVersion = (ushort)CmmoStParameterFileManager.CurrentParameterFileMinPluginVersion.Major;
            MinimalPlugInMinorVersion = (ushort)CmmoStParameterFileManager.CurrentParameterFileMinPluginVersion.Minor;
        }
    }
}
