/*
 * Wraps GET requests on a product's documents, all under products/{partNumber}/documents: list
 * all, list filtered by document type id, fetch one document's info, and fetch the content
 * resource info. Every method takes its request from configureGetRequest, adds path components and
 * optional query parameters, and runs an HttpClient whose completion callback fills a per-call
 * ServiceResult. Deserialization happens only when the request is Complete and the HTTP status is
 * 200; otherwise Data keeps its default and completedHandler still fires with the response info.
 * Exceptions while creating or executing the client are logged and reported through errorHandler.
 */
using log4net;
using Newtonsoft.Json;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.QueryModels;
using Zallevia.MyPS.Model.ResponseModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace Zallevia.MyPS.ReSTClient.Services
{
  public sealed class DocumentsService : ServiceBase, IDocumentsService
  {
    #region Private Variables

    /// <summary>
    /// Static logger named by the plain class name string, shared by all instances.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(nameof(DocumentsService));

    #endregion

    #region Constructors

    /// <summary>
    /// Only forwards the base URL to ServiceBase; no request state is kept on the instance, so
    /// separate calls never share a result object.
    /// </summary>
    public DocumentsService(Uri baseUrl) : base(baseUrl) { }

    #endregion

    #region IDocumentService

    /// <summary>
    /// Lists the documents of one product at products/{partNumber}/documents, with partNumber used
    /// as a path segment; count defaults to -1, which means no count parameter is sent.
    /// </summary>
    public void GetDocumentInfosAsync(string partNumber, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null, int count = -1)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetDocumentInfosAsync(string, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Entered method.");
        Log.Debug($"GetDocumentInfosAsync(string, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Trying to retrieve all document types for language '{language}'.");
      }
      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("products");
      requestConfig.PathComponents.Add(partNumber);
      requestConfig.PathComponents.Add("documents");
      if (language != null)
        requestConfig.Parameters.Add("language", language.Name);
      // Any value above -1 is sent, including 0: count 0 adds count=0, while -1 or any lower value
      // leaves the parameter out.
      if (count > -1)
        requestConfig.Parameters.Add("count", count);

      if (Log.IsDebugEnabled)
        Log.Debug($"GetDocumentInfosAsync(string, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Using request URL '{requestConfig.Url}'.");

      var serviceResult = new ServiceResult<IList<DocumentInfo>>();
      try
      {
        var httpClient = new HttpClient.HttpClient(requestConfig,
          (sender, info) =>
          {
            // Logged inside the callback, so the host is recorded when the callback runs rather
            // than when the request is built.
            if (Log.IsDebugEnabled)
              Log.Debug($"GetDocumentInfosAsync(string, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - HttpClient host = {requestConfig.Host}");

            serviceResult.ResponseInfo = info;
            // Both checks must pass: a Complete request with, say, status 404 leaves Data null,
            // yet completedHandler below still fires with ResponseInfo set.
            if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == (int)HttpStatusCode.OK)
            {
              // The body is parsed as a JSON array only; unlike the document type lookups there is
              // no single-object fallback here.
              var data = JsonConvert.DeserializeObject<IList<DocumentInfo>>(info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));
              serviceResult.Data = data;
            }
            completedHandler?.Invoke(this, serviceResult);
          },
          progressHandler,
          errorHandler);
        httpClient.Execute();
      } catch (Exception ex)
      {
        // Reached for exceptions from creating or executing the client; errorHandler gets an
        // HttpErrorEventArgs with just the exception, and completedHandler is not raised on this
        // path.
        if (Log.IsErrorEnabled)
          Log.Error("GetDocumentInfosAsync(string, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - ", ex);

        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetDocumentInfosAsync(string, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
    }

    /// <summary>
    /// Same listing as GetDocumentInfosAsync, narrowed by a documenttypeid query parameter that is
    /// always sent, whereas language and count stay optional.
    /// </summary>
    public void GetDocumentInfosByDocumentTypeAsync(string partNumber, Guid documentTypeId, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null, int count = -1)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetDocumentInfosByDocumentTypeAsync(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Entered method.");
        Log.Debug($"GetDocumentInfosByDocumentTypeAsync(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Trying to retrieve all document types for language '{language}'.");
      }
      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("products");
      requestConfig.PathComponents.Add(partNumber);
      requestConfig.PathComponents.Add("documents");
      // The document type goes in the query string, not the path, giving
      // products/{partNumber}/documents?documenttypeid={guid}.
      requestConfig.Parameters.Add("documenttypeid", documentTypeId.ToString());
      if (language != null)
        requestConfig.Parameters.Add("language", language.Name);
      if (count > -1)
        requestConfig.Parameters.Add("count", count);

      if (Log.IsDebugEnabled)
        Log.Debug($"GetDocumentInfosByDocumentTypeAsync(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Using request URL '{requestConfig.Url}'.");

      var serviceResult = new ServiceResult<IList<DocumentInfo>>();
      try
      {
        var httpClient = new HttpClient.HttpClient(requestConfig, (sender, info) =>
        {
          serviceResult.ResponseInfo = info;
          if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == (int)HttpStatusCode.OK)
          {
            var data = JsonConvert.DeserializeObject<IList<DocumentInfo>>(info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));
            serviceResult.Data = data;

            // Each returned document is marked ItemLocationType.Online after parsing;
            // GetDocumentInfosAsync does not set this field on its results.
            foreach (var doc in data)
            {
              doc.DocumentInfoLocation = ItemLocationType.Online;
            }
          }
          completedHandler?.Invoke(this, serviceResult);
        },
          (sender, args) => { progressHandler?.Invoke(this, args); },
          (sender, error) => { errorHandler?.Invoke(this, error); });
        httpClient.Execute();
      }
      catch (Exception ex)
      {
        if (Log.IsErrorEnabled)
          Log.Error("GetDocumentInfosByDocumentTypeAsync(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - ", ex);

        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetDocumentInfosByDocumentTypeAsync(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
    }

    /// <summary>
    /// Fetches one document's info at products/{partNumber}/documents/{documentInfoId}; it takes no
    /// language or count, and the result is a single object rather than a list.
    /// </summary>
    public void GetDocumentInfoAsync(string partNumber, Guid documentInfoId, EventHandler<ServiceResult<DocumentInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
    {
      if (Log.IsDebugEnabled)
        Log.Debug("GetDocumentInfoAsync(string, Guid, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Entered method.");

      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("products");
      requestConfig.PathComponents.Add(partNumber);
      requestConfig.PathComponents.Add("documents");
      requestConfig.PathComponents.Add(documentInfoId.ToString());

      var serviceResult = new ServiceResult<DocumentInfo>();
      try
      {
        var httpClient = new HttpClient.HttpClient(requestConfig, (sender, info) =>
        {
          serviceResult.ResponseInfo = info;
          if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == (int)HttpStatusCode.OK)
          {
            // Parsed as a single JSON object; Data stays null unless the status is both Complete
            // and 200.
            var data = JsonConvert.DeserializeObject<DocumentInfo>(info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));
            serviceResult.Data = data;
          }
          completedHandler?.Invoke(this, serviceResult);
        },
          (sender, args) => { progressHandler?.Invoke(this, args); },
          (sender, error) => { errorHandler?.Invoke(this, error); });
        httpClient.Execute();
      }
      catch (Exception ex)
      {
        if (Log.IsErrorEnabled)
          Log.Error("GetDocumentInfoAsync(string, Guid, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - ", ex);

        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetDocumentInfoAsync(string, Guid, EventHandler<ServiceResult<DocumentInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
    }

    /// <summary>
    /// Fetches resource info for a document's content at
    /// products/{PartNumber}/documents/{Id}/content, taking both segments from query, so query must
    /// not be null.
    /// </summary>
    public void GetContentUrlAsync(QueryDocumentInfo query, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
    {
      if (Log.IsDebugEnabled)
        Log.Debug($"GetContentUrlAsync(QueryDocumentInfo, EventHandler<ServiceResult<ResourceInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Entered method.");

      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("products");
      requestConfig.PathComponents.Add(query.PartNumber);
      requestConfig.PathComponents.Add("documents");
      requestConfig.PathComponents.Add(query.Id.ToString());
      requestConfig.PathComponents.Add("content");

      if (Log.IsDebugEnabled)
        Log.Debug($"GetContentUrlAsync(QueryDocumentInfo, EventHandler<ServiceResult<ResourceInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Using request URL '{requestConfig.Url}'.");

      var serviceResult = new ServiceResult<ResourceInfo>();
      try
      {
        var httpClient = new HttpClient.HttpClient(requestConfig,
          (sender, info) =>
          {
            if (Log.IsDebugEnabled)
              Log.Debug($"GetContentUrlAsync(QueryDocumentInfo, EventHandler<ServiceResult<ResourceInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - HttpClient host = {requestConfig.Host}");

            serviceResult.ResponseInfo = info;
            if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == (int)HttpStatusCode.OK)
            {
              // The response body is JSON deserialized into ResourceInfo, not handed back as raw
              // bytes.
              var data = JsonConvert.DeserializeObject<ResourceInfo>(info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));
              serviceResult.Data = data;
            }
            completedHandler?.Invoke(this, serviceResult);
          },
          (sender, args) => { progressHandler?.Invoke(this, args); },
          (sender, args) => { errorHandler?.Invoke(this, args); });
        httpClient.Execute();
      } catch (Exception ex)
      {
        if (Log.IsErrorEnabled)
          Log.Error("GetContentUrlAsync(QueryDocumentInfo, EventHandler<ServiceResult<ResourceInfo>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - ", ex);

        // The initializer sets only Exception on the forwarded event args; no response info is
        // attached on this path.
        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetContentUrlAsync(QueryDocumentInfo, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<ProgressEventArgs>, CultureInfo, int): void - Leaving method.");
    }

    #endregion
  }
}
