/*
 * Adds to the firmware repository a way to fetch a firmware's document buffer and to fill in
 * missing hashes.
 */
namespace Zallevia.MyProjects.Datastore.Repositories
{
	using Cloud.Interfaces;
	using Zallevia.MyProjects.Datastore.Entities;
	using System;

    /// <summary>
    /// Represents a firmware repository.
    /// </summary>
    public interface IFirmwaresRepository : IRepository<string, FirmwareEntity>
    {
        IBuffer GetDocument(Guid guid);

        void EnsureHash();
    }
}
