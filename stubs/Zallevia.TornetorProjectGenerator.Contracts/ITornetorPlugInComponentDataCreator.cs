// Stand-in for the TORNETOR project generator's plug-in contract (not in the checkout): a drive plug-in that can create a
// device's data without the TORNETOR host, from a drive configuration.
using System;

namespace Zallevia.TornetorProjectGenerator.Contracts
{
    /// <summary>A plug-in that creates the data of a drive device for the project generator.</summary>
    public interface ITornetorPlugInComponentDataCreator
    {
        /// <summary>The catalogue ids of the controllers the plug-in handles.</summary>
        int[] SupportedControllerSapCacosIds { get; }

        /// <summary>The short name of the plug-in's device family.</summary>
        string PlugInFamilyName { get; }

        Version PlugInVersion { get; }

        /// <summary>Creates the device componentName in the folder componentPath with the plug-in's default data.</summary>
        void Initialize(string componentPath, string componentName);

        /// <summary>Returns the device to no configuration.</summary>
        void Reset();

        /// <summary>Moves the device to another folder and name.</summary>
        void ChangeComponentPath(string newComponentPath, string newComponentName);

        /// <summary>Configures the device from the drive configuration (unsupported items throw).</summary>
        void SetConfiguration(IDriveConfiguration driveConfiguration);

        /// <summary>Saves the device's data.</summary>
        void Save();
    }
}
