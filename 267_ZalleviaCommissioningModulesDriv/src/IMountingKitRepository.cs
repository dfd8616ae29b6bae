using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IMountingKitRepository
    {
        /// <summary>
        /// Gets all mounting kit famililies.
        /// </summary>
        /// <returns></returns>
        List<IDeviceFamily> GetMountingKitFamilies();

        /// <summary>
        /// Gets the mounting kits.
        /// </summary>
        /// <param name="family">The family.</param>
        /// <returns></returns>
        List<IMountingKit> GetMountingKits(string family);

        /// <summary>
        /// Gets the MountingKitImage by image id to use for OMS
        /// This method should by used instead of GetMountingKitImageById(uint id) for OMS
        /// </summary>
        /// <param name="mountingKitImageId"></param>
        byte[] GetMountingKitImageByImageId(int mountingKitImageId);

        List<IDoubleAxisCombination> GetDoubleAxisCombinations();
    }
}
