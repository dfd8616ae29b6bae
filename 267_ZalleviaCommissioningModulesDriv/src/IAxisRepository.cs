using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IAxisRepository
    {
        /// <summary>
        /// Gets the axis families.
        /// </summary>
        /// <returns>An <see>IList{IDeviceFamily}</see></returns>
        IList<IDeviceFamily> GetAxisFamilies();

        /// <summary>
        /// Gets the axes.
        /// </summary>
        /// <param name="axisDesign">The axis design.</param>
        /// <returns>An <see>IList{IAxis}</see></returns>
        IList<IAxis> GetAxes(string axisDesign);

        /// <summary>
        /// OMS get axis image.
        /// </summary>
        /// <param name="id">Axis image ID</param>
        /// <returns></returns>
        byte[] GetAxisImageByImageId(int id);
    }
}
