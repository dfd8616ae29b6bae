namespace Zallevia.MyProjects.Datastore
{
    using log4net;
    using NHibernate;
    using NHibernate.Cfg;
    using Repositories;
    using Session;
    using System.Collections.Generic;
    using TinyIoC;

    /// <summary>
    /// Class RepositoryFactory.
    /// Implements the <see cref="Zallevia.MyProjects.Datastore.IRepositoryFactory" />
    /// </summary>
    /// <seealso cref="Zallevia.MyProjects.Datastore.IRepositoryFactory" />
    public sealed class RepositoryFactory : IRepositoryFactory
    {
        /// <summary>
        /// The lock
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// The instance
        /// </summary>
        private static volatile IRepositoryFactory instance;

        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("RepositoryFactory");

        /// <summary>
        /// The container
        /// </summary>
        private readonly TinyIoCContainer container;

        /// <summary>
        /// Prevents a default instance of the <see cref="RepositoryFactory" /> class from being created.
        /// </summary>
        /// <param name="nhConfiguration">The nh configuration.</param>
        private RepositoryFactory(Configuration nhConfiguration)
        {
            if (this.container != null)
            {
                this.container.Dispose();
                this.container = null;
            }

            this.Configuration = nhConfiguration;

            // All three repositories share this one session manager, built from the configuration
            // passed on first use.
            var sessionManager = SessionManager.GetInstance(nhConfiguration);

            // Registrations go into the process-wide TinyIoC container, so any other code that
            // resolves these interfaces from it gets the same repository objects as this factory.
            this.container = TinyIoCContainer.Current;
            // One object is registered under both the generic repository interface and its
            // specific interface, so either lookup returns the same instance.
            var productImpl = new ProductInfoRepository(sessionManager);
            this.container.Register<IRepository<string, Entities.ProductInfoEntity>>(productImpl);
            this.container.Register<IProductInfoRepository>(productImpl);

            var documentImpl = new DocumentsRepository(sessionManager);
            this.container.Register<IRepository<string, Entities.DocumentEntity>>(documentImpl);
            this.container.Register<IDocumentsRepository>(documentImpl);

            var firmwareImpl = new FirmwaresRepository(sessionManager);
            this.container.Register<IRepository<string, Entities.FirmwareEntity>>(firmwareImpl);
            this.container.Register<IFirmwaresRepository>(firmwareImpl);

        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static IRepositoryFactory Instance => GetInstance(null);

        /// <summary>
        /// Gets the <see cref="IRepositoryFactory"/> singleton instance.
        /// </summary>
        /// <param name="nhConfiguration">The nh configuration.</param>
        /// <returns>IRepositoryFactory.</returns>
        public static IRepositoryFactory GetInstance(Configuration nhConfiguration)
        {
            // Once an instance exists, later calls return it and ignore the configuration
            // argument.
            if (instance != null)
            {
                return instance;
            }

            lock (Lock)
            {
                // The instance is only created when none is set yet, so the configuration given on
                // that first call is the one every store uses.
                instance = instance ?? new RepositoryFactory(nhConfiguration);
            }

            return instance;
        }

        /// <summary>
        /// Gets an instance of a T where T is one of an inherited TDataRepository.
        /// </summary>
        /// <typeparam name="T">Any Data Repository.</typeparam>
        /// <returns>Instance of T.</returns>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException">No repository is registered for T.</exception>
        public T GetRepository<T>()
        {
            // Asking for a type that was never registered is logged and the KeyNotFoundException
            // is rethrown to the caller.
            try
            {
                return (T)this.container.Resolve(typeof(T));
            }
            catch (KeyNotFoundException exception)
            {
                Log.Error("GetRepository<T>(): T - Could not locate an instance for the requested repository interface.", exception);
                throw;
            }
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <value>The configuration.</value>
        public Configuration Configuration { get; }
    }
}
