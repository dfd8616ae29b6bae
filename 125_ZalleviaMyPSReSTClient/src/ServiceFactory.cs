using Zallevia.MyPS.ReSTClient.Services;

using log4net;
using System;
using System.Collections.Generic;

namespace Zallevia.MyPS.ReSTClient
{
    /// <summary>
    /// Represents a lightweight service factory.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        /// <summary>
        /// Singleton instance of the factory.
        /// </summary>
        private static volatile IServiceFactory instance;
        /// <summary>
        /// Container to hold known services.
        /// </summary>
        private readonly IDictionary<object, object> container;

        private static readonly object Lock = new object();
        private static readonly ILog Log = LogManager.GetLogger("ServiceFactory");
        private static Uri _baseUrl;
        /// <summary>
        /// Provides a singleton instance of the factory.
        /// </summary>
        public static IServiceFactory GetInstance(string baseUrl)
        {
            if (instance != null)
            {
                if (baseUrl == _baseUrl.ToString())
                    return instance;
            }
            
            // Any other base URL replaces the singleton. Instances handed out earlier keep their
            // own services and URL.
            lock (Lock)
            {
                // If the URL is invalid, the constructor throws before either static field is
                // changed.
                var factory = new ServiceFactory(baseUrl);
                _baseUrl = new Uri(baseUrl);
                instance = factory;
            }

            return instance;
        }
        public static IServiceFactory GetInstance(Uri baseUrl)
        {
            // ToString gives the normalized form, so repeated calls with the same Uri hit the fast
            // path.
            return GetInstance(baseUrl.ToString());
        }

        /// <summary>
        /// Gets the base URL.
        /// </summary>
        public Uri BaseUrl { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceFactory"/> class.
        /// </summary>
        private ServiceFactory(string baseUrl)
        {
            this.BaseUrl = new Uri(baseUrl);
            container = new Dictionary<object, object>();

            register();
        }
        
        /// <summary>
        /// Registers known services.
        /// </summary>
        private void register()
        {
            // Add throws on a duplicate key, so each interface is registered once. Services are
            // built eagerly, all with the factory's base URL.
            container.Add(typeof(IDocumentTypesService), new DocumentTypesService(BaseUrl));
            container.Add(typeof(IProductsService),      new ProductsService(BaseUrl));
            container.Add(typeof(IDocumentsService),     new DocumentsService(BaseUrl));
            container.Add(typeof(IMetadataService),      new MetadataService(BaseUrl));
            container.Add(typeof(IErrorReportsService),      new ErrorReportsService(BaseUrl));
            container.Add(typeof(IContentService),       new ContentService(BaseUrl));
            container.Add(typeof(ILicenseService),        new LicenseService(BaseUrl));
        }
        
        /// <summary>
        /// Gets an implementation of the specified service interface.
        /// </summary>
        /// <typeparam name="T">The service interface.</typeparam>
        /// <returns></returns>
        public T GetService<T>()
        {
            try
            {
                // Keys are interface types, so asking for a concrete class is not found. That is
                // logged and rethrown.
                return (T)container[typeof(T)];
            }
            catch (KeyNotFoundException ex)
            {
                Log.Error("GetService<T>(): T - Could not locate an instance for the requested service interface.", ex);
                throw;
            }
        }
    }
}
