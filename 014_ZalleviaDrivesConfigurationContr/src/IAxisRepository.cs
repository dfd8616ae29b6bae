using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Provides read-only method to get axes and their details.
    /// </summary>
    public interface IAxisRepository
    {
        string ControllerPattern { get; }

        /// <summary>
        /// Gets description of  the specified axis. The description includes the available axis sizes.
        /// </summary>
        /// <param name="id">The id of axis for which description should be retrieved.</param>
        /// <param name="workingStroke">working stroke for which the description should be retrieved. Can be NULL or 0.0</param>
        /// <param name="unlimited">true if unlimited stroke length is enabled. Otherwise false</param>
        /// <param name="lengthUnitFactor">The unit factor to convert the string length by using this unit.</param>
        /// <returns>Description of the specified axis.</returns>
        string GetAxisDescription(int id, double? workingStroke, bool unlimited, double lengthUnitFactor);

        /// <summary>
        /// Gets description of  the specified axis. The description includes the available axis sizes.
        /// </summary>
        /// <param name="id">The id of axis for which description should be retrieved.</param>
        /// <param name="workingStroke">working stroke for which the description should be retrieved. Can be NULL or 0.0</param>
        /// <param name="unlimited">true if unlimited stroke length is enabled. Otherwise false</param>
        /// <param name="lengthUnitFactor">The unit factor to convert the string length by using this unit.</param>
        /// <returns>Description of the specified axis.</returns>
        Task<string> GetAxisDescriptionAsync(int id, double? workingStroke, bool unlimited, double lengthUnitFactor);

        /// <summary>
        /// Gets description of  the specified axis. The description includes the available axis sizes.
        /// </summary>
        /// <param name="axis">The axis for which description should be returned.</param>
        /// <returns>Description of the specified axis.</returns>
        string GetAxisDescription(IAxis axis, double lengthUnitFactor);

        /// <summary>
        /// Gets description of  the specified axis. The description includes the available axis sizes.
        /// </summary>
        /// <param name="axis">The axis for which description should be returned.</param>
        /// <returns>Description of the specified axis.</returns>
        Task<string> GetAxisDescriptionAsync(IAxis axis, double lengthUnitFactor);

        /// <summary>
        /// Gets the axis which corresponds to provides id.
        /// </summary>
        /// <param name="id">The axis id.</param>
        /// <seealso cref="IAxis.Id"/>
        /// <returns>Requested axis.</returns>
        IAxis GetAxisById(int id);

        /// <summary>
        /// Gets the axis which corresponds to provides id.
        /// </summary>
        /// <param name="id">The axis id.</param>
        /// <seealso cref="IAxis.Id"/>
        /// <returns>Requested axis.</returns>
        Task<IAxis> GetAxisByIdAsync(int id);

        /// <summary>
        /// Gets the axis with requested sap cacos id property.
        /// </summary>
        /// <param name="sapCacosId">The requested sap cacos id property.</param>
        /// <returns>The axis for requested sap cacos id property.</returns>
        /// <remarks>
        /// If there is more that one axis with requested cacos id get only first occurence.
        /// The cacos ids should be unique in axes collection.
        /// </remarks>
        /// <exception cref="MultipleAxisFoundException">If there are multiple axis.</exception>
        IAxis GetAxisBySapCacosId(int sapCacosId);

        /// <summary>
        /// Gets the axis with requested sap cacos id property.
        /// </summary>
        /// <param name="sapCacosId">The requested sap cacos id property.</param>
        /// <returns>The axis for requested sap cacos id property.</returns>
        /// <remarks>
        /// If there is more that one axis with requested cacos id get only first occurence.
        /// The cacos ids should be unique in axes collection.
        /// </remarks>
        Task<IAxis> GetAxisBySapCacosIdAsync(int sapCacosId);

        /// <summary>
        /// Gets the axis with requested motor id property.
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <returns>The axis for requested motor id property.</returns>
        IAxis GetAxisByMotorId(int motorId);

        /// <summary>
        /// Gets the axis with requested motor id property.
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <returns>The axis for requested motor id property.</returns>
        Task<IAxis> GetAxisByMotorIdAsync(int motorId);

        /// <summary>
        /// Gets the axes for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the axes.</param>
        /// <returns>The collection of axes.</returns>
        Task<List<IAxis>> GetAxisByPartNumberAsync(string partNumber);

        /// <summary>
        /// Gets the axes for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the axes.</param>
        /// <returns>The collection of axes.</returns>
        List<IAxis> GetAxisByPartNumber(string partNumber);

        /// <summary>
        /// Gets the axes for requested design.
        /// </summary>
        /// <param name="design">The design to filter the axes.</param>
        /// <returns>The collection of axes.</returns>
        List<IAxis> GetAxisByDesign(string design);

        /// <summary>
        /// Gets the axes for requested design.
        /// </summary>
        /// <param name="design">The design to filter the axes.</param>
        /// <returns>The collection of axes.</returns>
        Task<List<IAxis>> GetAxisByDesignAsync(string design);

        /// <summary>
        /// Gets the axis after specified condition. It should be used to check if axis is present in database as releaced or not.
        /// </summary>
        /// <param name="axis">The axis to check if it is supported.</param>
        /// <returns>true if axis is supported. Otherwise false.</returns>
        bool IsAxisSupported(IAxis axis);

        /// <summary>
        /// Gets the axis after specified condition. It should be used to check if axis is present in database as releaced or not.
        /// </summary>
        /// <param name="axis">The axis to check if it is supported.</param>
        /// <returns>true if axis is supported. Otherwise false.</returns>
        Task<bool> IsAxisSupportedAsync(IAxis axis);

        /// <summary>
        /// Gets unique axis families available in database.
        /// The family could be TKI, TK, TRK etc.
        /// </summary>
        /// <returns>The collection of axis device families.</returns>
        Task<List<IDeviceFamily>> GetAxisFamiliesAsync();

        /// <summary>
        /// Gets unique axis families available in database.
        /// The family could be TKI, TK, TRK etc.
        /// </summary>
        /// <returns>The collection of axis device families.</returns>
        List<IDeviceFamily> GetAxisFamilies();

        /// <summary>
        /// Gets unique axes size available in database.
        /// The size could be 0 
        /// </summary>
        /// <returns>The collection of axes sizes.</returns>
        Task<List<int>> GetAxisSizesAsync(string axisDesign);

        /// <summary>
        /// Gets unique axes size available in database.
        /// </summary>
        /// <returns>The collection of axes sizes.</returns>
        Task<List<int>> GetAxisSizesAsync(string axisDesign, string forceTransferPrinciple, string guidance, int? workingStroke);

        /// <summary>
        /// Gets unique axes force transfer principle available in database.
        /// The principle could be IGUS_BALL, BALL etc.
        /// </summary>
        /// <returns>The collection of axes force transfer principle.</returns>
        Task<List<string>> GetAxisForceTransferPrincipleAsync(string axisDesign);

        /// <summary>
        /// Gets unique axes force transfer principle available in database.
        /// The principle could be IGUS_BALL, BALL etc.
        /// </summary>
        /// <returns>The collection of axes force transfer principle.</returns>
        Task<List<string>> GetAxisForceTransferPrincipleAsync(string axisDesign, int? size, string guidance, int? workingStroke);

        /// <summary>
        /// Gets unique axes guidance available in database.
        /// The principle could be SLIDE, SLIDE_FORCED, BALANCED etc.
        /// </summary>
        /// <returns>The collection of axes guidance.</returns>
        Task<List<string>> GetAxisGuidanceAsync(string axisDesign);

        /// <summary>
        /// Gets unique axes guidance available in database.
        /// The principle could be SLIDE, SLIDE_FORCED, BALANCED etc.
        /// </summary>
        /// <returns>The collection of axes guidance.</returns>
        Task<List<string>> GetAxisGuidanceAsync(string axisDesign, int? size, string forceTransferPrinciple, int? workingStroke);

        /// <summary>
        /// Gets unique axes size available in database.
        /// The size could be 0 
        /// </summary>
        /// <returns>The collection of axes sizes.</returns>
        List<int> GetAxisSizes(string axisDesign);

        /// <summary>
        /// Gets the axes with specifief parameters. 
        /// </summary>
        /// <returns>The collection of axes.</returns>
        Task<List<IAxis>> GetAxesAsync(string axisDesign, int? axisSize, string forceTransferPrinciple, string guidance, int? _selectedWorkingStroke);

        /// <summary>
        /// Gets the axes with specifief parameters. 
        /// </summary>
        /// <returns>The collection of axes.</returns>
        List<IAxis> GetAxes(string axisDesign, int? axisSize, string forceTransferPrinciple, string guidance, int? _selectedWorkingStroke);

        /// <summary>
        /// Gets the axes with specifief parameters. 
        /// </summary>
        /// <returns>The collection of axes.</returns>
        Task<List<IAxis>> GetAxesAsync(string axisDesign, int? axisSize);

        /// <summary>
        /// Gets the axes with specifief parameters. 
        /// </summary>
        /// <returns>The collection of axes.</returns>
        List<IAxis> GetAxes(string axisDesign, int? axisSize);

        /// <summary>
        /// Gets the axes with specifief parameters. 
        /// </summary>
        /// <returns>The collection of axes.</returns>
        Task<List<IAxis>> GetAxesAsync(string axisDesign);

        /// <summary>
        /// Gets the axes with specifief parameters. 
        /// </summary>
        /// <returns>The collection of axes.</returns>
        List<IAxis> GetAxes(string axisDesign);

        /// <summary>
        /// Gets unique axes lenth available in database.
        /// </summary>
        /// <returns>The collection of axes lenth.</returns>
        Task<List<int>> GetAxisLengthsAsync(string family, int? size, string forceTransferPrinciple, string guidance);
        IEnumerable<IIdentcodeCharacteristic> GetAxisIdentcodeCharacteristics(int identificationId);

        Task<IEnumerable<IIdentcodeCharacteristic>> GetAxisIdentcodeCharacteristicsAsync(int identificationId);

        List<AxisSetup> GetSupportedAxisSetups(IMotor motor, IGear gear, IAxis axis);

        Task<List<AxisSetup>> GetSupportedAxisSetupsAsync(IMotor motor, IGear gear, IAxis axis);

        byte[] GetAxisImage(int id);

        IAxis GetAxisByTypeCode(string typeCode, string partNumber = "");

        byte[] GetAxisImageByImageId(int id);
    }
}
