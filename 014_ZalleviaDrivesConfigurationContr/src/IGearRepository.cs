using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Providers methods to get gears from database.
    /// </summary>
    public interface IGearRepository
    {
        #region Synchronous operations

        Task<List<string>> GetAvailableGearRatiosAsync(string gearFamily);

        List<string> GetAvailableGearRatios(string gearFamily);

        /// <summary>
        /// Gets the gear for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the gears.</param>
        /// <returns>The collection of gears for part number.</returns>
        List<IGear> GetGearByPartNumber(string partNumber);

        #endregion Synchronous operations

        #region Asynchronous operations

        /// <summary>
        /// Gets the gear for identification code value.
        /// </summary>
        /// <param name="identcode">The identcode to search the gears.</param>
        /// <returns>The gear for requested identcode.</returns>
        IGear GetGearByIdentcode(string identcode);

        /// <summary>
        /// Gets the gear for identification code value.
        /// </summary>
        /// <param name="identcode">The identcode to search the gears.</param>
        /// <returns>The gear for requested identcode.</returns>
        Task<IGear> GetGearByIdentcodeAsync(string identcode);

        /// <summary>
        /// Gets the gear with requested identification property.
        /// </summary>
        /// <param name="identificationId">The requested identification property.</param>
        /// <returns>The gear for requested identification property.</returns>
        IGear GetGearByIdentificationId(int identificationId);

        /// <summary>
        /// Gets the gear with requested identification property.
        /// </summary>
        /// <param name="identificationId">The requested identification property.</param>
        /// <returns>The gear for requested identification property.</returns>
        Task<IGear> GetGearByIdentificationIdAsync(int identificationId);

        /// <summary>
        /// Gets the gear for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the gears.</param>
        /// <returns>The collection of gears for part number.</returns>
        Task<List<IGear>> GetGearByPartNumberAsync(string partNumber);

        /// <summary>
        /// Gets all unique gear families available in the database.
        /// </summary>
        Task<List<IDeviceFamily>> GetGearFamiliesAsync();

        /// <summary>
        /// Gets all gears for the specified gear family.
        /// </summary>
        /// <param name="gearFamily">The gear family name.</param>
        Task<List<IGear>> GetGearsAsync(string gearFamily);

        /// <summary>
        /// Gets the specified gear using gear family name and ration parameter.
        /// </summary>
        /// <param name="gearFamily">The gear family name.</param>
        /// <param name="ratio">The ratio of the gear.</param>
        Task<List<IGear>> GetGearByRatioAsync(string gearFamily, string ratio);

        /// <summary>
        /// Gets the specified gear using gear family name and ration parameter.
        /// </summary>
        /// <param name="gearFamily">The gear family name.</param>
        /// <param name="ratio">The ratio of the gear.</param>
        List<IGear> GetGearByRatio(string gearFamily, string ratio);

        /// <summary>
        /// Gets the gear with requested sap cacos id property.
        /// </summary>
        /// <param name="sapCacosId">The requested sap cacos id property.</param>
        /// <returns>The gear for requested sap cacos id property.</returns>
        /// <exception cref="MultipleGearFoundException">If there are multiple.</exception>
        IGear GetGearBySapCacosId(int sapCacosId);

        /// <summary>
        /// Gets the gear with requested sap cacos id property.
        /// </summary>
        /// <param name="sapCacosId">The requested sap cacos id property.</param>
        /// <returns>The gear for requested sap cacos id property.</returns>
        /// <exception cref="MultipleGearFoundException">If there are multiple.</exception>
        Task<IGear> GetGearBySapCacosIdAsync(int sapCacosId);

        #endregion Asynchronous operations

        /// <summary>
        /// Gets the gear with requested data id property.
        /// </summary>
        /// <param name="dataId">The requested data id property.</param>
        /// <returns>The gear for requested data id property.</returns>
        [Obsolete("Method is only für CMMP-AS!. If you use it, please do it carefully!")]
        IGear GetGearByDataId(int dataId);

        bool IsGearSupported(IGear gear);
        
        Task<bool> IsGearSupportedAsync(IGear gear);

        /// <summary>
        /// Gets all gears which are suitable for the specified motor.
        /// </summary>
        /// <param name="motor">The motor</param>
        Task<List<IGear>> GetSuitableGearsAsync(IMotor motor);

        /// <summary>
        /// Gets all gears which are suitable for the specified motor.
        /// </summary>
        /// <param name="motor">The motor</param>
        List<IGear> GetSuitableGears(IMotor motor);

        byte[] GetGearImage(int id);

        byte[] GetGearImageByImageId(int gearImageId);
    }
}
