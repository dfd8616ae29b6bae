namespace Zallevia.MyPS.ReSTClient.Services
{
    using System;
    using System.Collections.Generic;

    using MyPS.HttpClient;
    using MyPS.Model.Common;

    /// <summary>
    /// Rest service to get metadata.
    /// </summary>
    public interface IMetadataService
    {
        #region Public methods
        
        /// <summary>
        /// Gets the version asynchronously.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetVersionAsync(EventHandler<ServiceResult<Version>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Gets the endpoints asynchronous.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetEndpointsAsync(EventHandler<ServiceResult<IList<string>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        #endregion
    }
}
