namespace Zallevia.MyProjects.Datastore.Repositories
{
	using System.Collections.Generic;

    /// <summary>
    /// Represents a repository for <code>TEntity</code> entities.
    /// </summary>
    /// <typeparam name="TId">The type of the primary identifier of the <code>TEntity</code> entity.</typeparam>
    /// <typeparam name="TEntity">The type of the <code>TEntity</code> entity, must be a domain object deriving from <code>EntityBase</code>.</typeparam>
    public interface IRepository<TId, TEntity> where TEntity : class
    {
        /// <summary>
        /// Saves the entity to the database as a new database row.
        /// </summary>
        /// <param name="entity">The entity to save.</param>
        /// <returns>The assigned identifier attached to the object.</returns>
        TId Save(TEntity entity);

        /// <summary>
        /// Saves or updates the entity to the database. Assigns new identifier if required.
        /// </summary>
        /// <param name="entity">The entity to save or update.</param>
        void SaveOrUpdate(TEntity entity);

        /// <summary>
        /// Deletes the entity from the database.
        /// </summary>
        /// <param name="entity">The entity to delete.</param>
        void Delete(TEntity entity);

        /// <summary>
        /// Updates the in-memory entity to the database.
        /// </summary>
        /// <param name="entity">The entity to update.</param>
        void Update(TEntity entity);

        /// <summary>
        /// Gets an entity from the database based on the supplied identifier.
        /// </summary>
        /// <param name="id">The identifier of the entity.</param>
        /// <returns>The entity with the given identifier.</returns>
        TEntity GetById(TId id);

        /// <summary>
        /// Gets all of the entities from the database.
        /// </summary>
        /// <returns>An enumerator that can be used in a foreach.</returns>
        IEnumerable<TEntity> GetAll();

        /// <summary>
        /// Clears the table of all entities
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets the number of entities in the table.
        /// </summary>
        /// <value>The entity count.</value>
        int Count { get; }

        /// <summary>
        /// Checks if an entity exists in the database.
        /// </summary>
        /// <param name="id">The identifier of the entity.</param>
        bool Exists(TId id);

        /// <summary>
        /// Gets an enumerator of all items matching the statement
        /// </summary>
        IEnumerable<TEntity> GetByExample(TEntity exampleInstance, params string[] propertiesToInclude);

        /// <summary>
        /// Gets the database usage statistics.
        /// </summary>
        IStatistics GetStatistics();

        /// <summary>
        /// Optimises the size of the database.
        /// </summary>
        void OptimizeSize();
    }
}
