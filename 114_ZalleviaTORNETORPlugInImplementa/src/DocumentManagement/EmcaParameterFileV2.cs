/*
 * Stamps each new version 2 parameter file with the firmware version and the minimal plug-in
 * version held in the manager's static fields. Both are 1.3 when the fields are initialized.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.DocumentManagement
{
    public class EmcaParameterFileV2 : ZalleviaParameterFileV2
    {
        public EmcaParameterFileV2()
        {
            FirmwareMajorVersion = (ushort)EmcaParameterFileManager.CurrentParameterFileFirmwareVersion.Major;
            FirmwareMinorVersion = (ushort)EmcaParameterFileManager.CurrentParameterFileFirmwareVersion.Minor;
            MinimalPlugInMajorVersion = (ushort)EmcaParameterFileManager.CurrentParameterFileMinPluginVersion.Major;
            MinimalPlugInMinorVersion = (ushort) EmcaParameterFileManager.CurrentParameterFileMinPluginVersion.Minor;
        }
    }
}
