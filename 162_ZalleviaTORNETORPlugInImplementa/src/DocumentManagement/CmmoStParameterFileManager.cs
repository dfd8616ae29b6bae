/*
 * Creates this device family's parameter files. New templates register formats 1 to 3, new files
 * are format 3, and the current firmware version is 1.7. Closed-loop calculation is requested only
 * for one device type, identified by a fixed numeric code, at firmware 1.0.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement
{
    public class CmmoStParameterFileManager : ZalleviaParameterFileManager
    {
        /// <summary>
        /// Also stamped into every new CmmoStParameterFileV3, so changing it changes the firmware
        /// version of newly created files.
        /// </summary>
        public static readonly Version CurrentParameterFileFirmwareVersion = new Version(1, 7);

        public static readonly Version CurrentParameterFileMinPluginVersion = new Version(1, 7);

        public CmmoStParameterFileManager(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public override ZalleviaParameterFileTemplate CreateNewParameterFileTemplate()
        {
            return new CmmoStParameterFileTemplate();
        }

        protected override ZalleviaParameterFile CreateNewParameterFile()
        {
            return new CmmoStParameterFileV3();
        }

        protected override Version GetCurrentParameterFileFirmwareVersion()
        {
            return CurrentParameterFileFirmwareVersion;
        }

        protected override bool IsClosedLoopCalculationNecessary(ZalleviaParameterFile document)
        {
            var deviceFirmwareVersion = new Version(document.FirmwareMajorVersion, document.FirmwareMinorVersion);
            // Both versions have two components, so Equals matches exactly 1.0. For example,
            // firmware 1.2 of that type, or 1.0 of another type, returns false.
            if ((int)document.Type == 117702927 && deviceFirmwareVersion.Equals(new Version(1, 0)))
            {
                return true;
            }

            return false;
        }
    }
}
