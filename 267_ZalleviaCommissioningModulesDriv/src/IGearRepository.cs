using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IGearRepository
    {
        /// <summary>
        /// Gets the gear by its identification id.
        /// </summary>
        /// <param name="identificationId">The identification id.</param>
        /// <returns>A <see cref="IGear"/>.</returns>
        IGear GetGearByIdentificationId(int identificationId);

        /// <summary>
        /// Gets the gears which are suitable for the given motor.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <returns>
        /// A list of <see cref="IGear" />.
        /// </returns>
        IList<IGear> GetSuitableGears(IMotor motor);

        /// <summary>
        /// Gets the gear image by image id to use for OMS
        /// This method should by used instead of GetGearImageByKomponentenNummer(uint unitAId) for OMS
        /// </summary>
        byte[] GetGearImageByImageId(int gearImageId);

        /// <summary>
        /// Gets the gears.
        /// </summary>
        /// <param name="family">The family.</param>
        /// <returns></returns>
        IList<IGear> GetGears(string family);

        /// <summary>
        /// Gets the gear families.
        /// </summary>
        /// <returns>An <see>IList{IDeviceFamily}</see></returns>
        IList<IDeviceFamily> GetGearFamilies();
    }
}
