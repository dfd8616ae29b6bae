using System.Collections.Generic;
using Zallevia.MyProjects.Datastore.Entities;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    /// <summary>
    /// Repository interface
    /// </summary>
    /// <typeparam name="TEntity">Entity type</typeparam>
    public interface IRepository<TEntity>
        where TEntity : EntityBase
	{
        /// <summary>
        /// Saves an entity to the object store.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>Identifier of the saved entity.</returns>
        string               Save(TEntity entity);
        /// <summary>
        /// Persistence operations shared by all entity repositories; entity ids are strings.
        /// </summary>
        void                 SaveOrUpdate(TEntity entity);
        void                 Delete(TEntity entity);
        void                 Update(TEntity entity);
        TEntity              GetById(string id);

        /// <summary>
        /// Gets all the entities for the TEntity type.
        /// </summary>
        /// <returns>A list of all entities.</returns>
        IEnumerable<TEntity> GetAll();
        void                 Clear();

        /// <summary>
        /// Gets the number of entities of the TEntity type in the object store.
        /// </summary>
        int                  Count { get; }
        bool                 Exists(string id);

        /// <summary>
        /// Gets all the entities that satisfy the "equals" criteria specified by the
        /// values in an instance of TEntity.
        /// </summary>
        /// <param name="exampleInstance">Instance of an IEntity.</param>
        /// <returns>A list of the entities found.</returns>
        IEnumerable<TEntity> GetByExample(TEntity exampleInstance, params string[] propertiesToInclude);
        /// <summary>
        /// Storage usage figures and an operation to shrink the store.
        /// </summary>
        IStatistics          GetStatistics();
        void                 OptimizeSize();
	}

    public interface IStatistics
    {
        long                UnusedBytes { get; }
        long                TotalBytes { get; }
        double              StorageEfficiency { get; }
    }
}
