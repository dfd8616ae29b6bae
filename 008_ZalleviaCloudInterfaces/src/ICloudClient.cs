/*
 * Describes a disposable client that exposes one get-only handler property per cloud service area,
 * from availability and updates through licensing, projects and apps. Init receives two base URIs,
 * a proxy, a timeout and an API token, and IdBaseUri and ProjectsBaseUri are get-only properties
 * with matching names.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Net;

    public interface ICloudClient : IDisposable
    {
        /// <summary>
        /// Init is a method rather than a constructor parameter list, so an implementation can
        /// exist before it receives its endpoints and credentials.
        /// </summary>
        void Init(Uri idBaseUri, Uri projectsBaseUri, IWebProxy webProxy, TimeSpan timeout, string apiToken);

        Uri IdBaseUri { get; }

        Uri ProjectsBaseUri { get; }

        IAvailabilityHandler AvailabilityHandler { get; }

        IUpdateHandler UpdateHandler { get; }

        IFirmwareHandler FirmwareHandler { get; }

        IContentHandler ContentHandler { get; }

        IDocumentsHandler DocumentsHandler { get; }

        IErrorReportsHandler ErrorReportsHandler { get; }

        IDocumentTypesHandler DocumentTypesHandler { get; }

        IProductsHandler ProductsHandler { get; }

        ILicenseHandler LicenseHandler { get; }

        IProductSearchHandler ProductSearchHandler { get; }

        ITelemetryHandler TelemetryHandler { get; }

        IProjectsHandler ProjectsHandler { get; }

        IUserInfoHandler UserInfoHandler { get; }

        IIODDHandler IODDHandler { get; }

        IAppHandler AppHandler { get; }

        IApddHandler ApddHandler { get; }
    }
}
