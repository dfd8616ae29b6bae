using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    ///   Describes all operations that should be done to read controller related devices.
    /// </summary>
    public interface IControllerRepository
    {
        /// <summary>
        /// Gets the related controllers.
        /// </summary>
        List<IController> GetRelatedControllers();

        /// <summary>
        /// Gets the Controller image by image id to use for OMS
        /// That method should by used instead of GetControllerImageById(uint unitAId) for OMS
        /// </summary>
        /// <param name="controllerImageId"></param>
        /// <returns>Controller image</returns>
        byte[] GetcControllerImageByImageId(int controllerImageId);
    }
}
