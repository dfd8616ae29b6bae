namespace Zallevia.MyPS.ReSTClient.Services
{
    using System;
    using System.Collections.Generic;

    using MyPS.HttpClient;
    using MyPS.Model.Common;
    using MyPS.Model.PostedDataModels;
    using MyPS.Model.ResponseModels.WibuLicensing;

    /// <summary>
    /// Rest service for License related method.
    /// </summary>
    public interface ILicenseService : IServiceBase
    {
        /// <summary>
        /// Gets the tickets asynchronous.
        /// </summary>
        /// <param name="productKey">The product key.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetWibuTicketsAsync(string productKey, EventHandler<ServiceResult<IList<Ticket>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Gets the ticket asynchronous.
        /// </summary>
        /// <param name="ticketId">The ticket id.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetWibuTicketAsync(string ticketId, EventHandler<ServiceResult<Ticket>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Gets the ticket licenses asynchronous.
        /// </summary>
        /// <param name="ticketId">The ticket id.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetWibuTicketLicensesAsync(string ticketId, EventHandler<ServiceResult<List<License>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Gets the ticket license asynchronous.
        /// </summary>
        /// <param name="ticketId">The ticket id.</param>
        /// <param name="licenseId">The license id.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetWibuTicketLicenseAsync(string ticketId, string licenseId, EventHandler<ServiceResult<License>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Posts the ticket license asynchronous.
        /// </summary>
        /// <param name="ticketId">The ticket id.</param>
        /// <param name="postLicense">The license.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void PostWibuTicketLicenseAsync(string ticketId, PostLicense postLicense, EventHandler<ServiceResult<License>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);
    }
}
