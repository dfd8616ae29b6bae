using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
    public interface IControllerRepository
    {
        string ControllerPattern { get; }

        /// <summary>
        /// Gets the controller with requested controller name property.
        /// </summary>
        /// <param name="controllerName">The requested controller name property.</param>
        /// <returns>The controller for requested controller name property.</returns>
        /// <exception cref="MultipleControllerFoundException">If there are multiple.</exception>
        IController GetController(string controllerName);

        /// <summary>
        /// Gets the controller with requested controller name property.
        /// </summary>
        /// <param name="controllerName">The requested controller name property.</param>
        /// <returns>The controller for requested controller name property.</returns>
        /// <exception cref="MultipleControllerFoundException">If there are multiple.</exception>
        Task<IController> GetControllerAsync(string controllerName);

        /// <summary>
        /// Gets the controller for requested id property.
        /// </summary>
        /// <param name="id">The requested controller id property.</param>
        /// <returns>The controller for requested controller id property.</returns>
        IController GetControllerById(int id);

        /// <summary>
        /// Gets the controller for requested id property.
        /// </summary>
        /// <param name="id">The requested controller id property.</param>
        /// <returns>The controller for requested controller id property.</returns>
        Task<IController> GetControllerByIdAsync(int id);

        /// <summary>
        /// Gets the controller for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the controllers.</param>
        /// <returns>The collection of controllers for part number.</returns>
        List<IController> GetControllerByPartNumber(string partNumber);

        /// <summary>
        /// Gets the controller for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the controllers.</param>
        /// <returns>The collection of controllers for part number.</returns>
        Task<List<IController>> GetControllerByPartNumberAsync(string partNumber);

        /// <summary>
        /// Gets the controller with requested sap cacos id property.
        /// </summary>
        /// <param name="sapCacosId">The requested sap cacos id property.</param>
        /// <returns>The controller for requested sap cacos id property.</returns>
        /// <exception cref="MultipleControllerFoundException">If there are multiple.</exception>
        IController GetControllerBySapCacosId(int sapCacosId);

        /// <summary>
        /// Gets the controller with requested sap cacos id property.
        /// </summary>
        /// <param name="sapCacosId">The requested sap cacos id property.</param>
        /// <returns>The controller for requested sap cacos id property.</returns>
        /// <exception cref="MultipleControllerFoundException">If there are multiple.</exception>
        Task<IController> GetControllerBySapCacosIdAsync(int sapCacosId);

        /// <summary>
        /// Gets the related controllers for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the controllers.</param>
        /// <returns>The collection of controllers for part number.</returns>
        List<IController> GetRelatedControllerByPartNumber(string partNumber);

        /// <summary>
        /// Gets the related controllers for requested part number.
        /// </summary>
        /// <param name="partNumber">The part number to filter the controllers.</param>
        /// <returns>The collection of controllers for part number.</returns>
        Task<List<IController>> GetRelatedControllerByPartNumberAsync(string partNumber);

        List<IController> GetRelatedControllers();

        Task<List<IController>> GetRelatedControllersAsync();

        bool IsControllerSupported(IController controller);

        Task<bool> IsControllerSupportedAsync(IController controller);

        Task<List<IDeviceFamily>> GetControllerFamiliesAsync();

        List<IDeviceFamily> GetControllerFamilies();

        byte[] GetcControllerImage(int id);

        byte[] GetcControllerImageByImageId(int controllerImageId);
    }
}
