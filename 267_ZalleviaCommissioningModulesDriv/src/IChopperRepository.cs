/*
 * Declares a repository with one call, GetChoppers, which returns choppers as a concrete List.
 */
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IChopperRepository
    {
        /// <summary>
        /// for OMS
        /// </summary>
        /// <returns></returns>
        List<IChopper> GetChoppers();
    }
}
