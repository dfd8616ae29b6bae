/*
 * Wraps three GET requests on the documenttypes resource: the count, the full list, and one entry
 * by Guid. Each method follows the same sequence: take a request from configureGetRequest, append
 * path components and an optional language query parameter, create an HttpClient with a completion
 * callback plus progress and error callbacks, then call Execute. The completion callback stores
 * the response info on a ServiceResult, deserializes the JSON body with Json.NET when the request
 * status is Complete, and passes the result to completedHandler. Exceptions raised while creating
 * or executing the client are logged and forwarded to errorHandler.
 */
using log4net;
using Newtonsoft.Json;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.ResponseModels;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.MyPS.ReSTClient.Services
{
  public sealed class DocumentTypesService : ServiceBase, IDocumentTypesService
  {
    #region Private Variables

    /// <summary>
    /// One logger shared by all instances, named by the plain class name string rather than the
    /// full type name.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(nameof(DocumentTypesService));

    #endregion

    #region Constructors

    /// <summary>
    /// The base URL is handed to ServiceBase and this class keeps no per-instance state of its own,
    /// so each call builds its own request and result.
    /// </summary>
    public DocumentTypesService(Uri baseUrl) : base(baseUrl) { }

    #endregion

    #region IDocumentTypeService

    /// <summary>
    /// Requests documenttypes/count and reports an integer through completedHandler. Any of the
    /// handlers may be null, because every invocation goes through ?.Invoke and an omitted handler
    /// is skipped.
    /// </summary>
    public void GetCountAsync(EventHandler<ServiceResult<int>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null)
    {
      // The IsDebugEnabled guard keeps the interpolated messages from being built when debug
      // logging is off.
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Entered method.");
        Log.Debug($"GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Trying to retrieve document types count for language '{language}'.");
      }
      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("documenttypes");
      requestConfig.PathComponents.Add("count");
      // With language de-DE the request gets language=de-DE from CultureInfo.Name; with null the
      // parameter is left out entirely.
      if (language != null)
        requestConfig.Parameters.Add("language", language.Name);
      if (Log.IsDebugEnabled)
        Log.Debug($"GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Using request URL '{requestConfig.Url}'.");

      // Data starts at -1, so a callback that runs without a Complete status delivers -1 rather
      // than 0, which a real count could be.
      var serviceResult = new ServiceResult<int>{Data = -1};
      try
      {
        // The three lambdas capture serviceResult and the caller's handlers; the progress and
        // error lambdas re-raise the events with this service as sender instead of the HttpClient.
        var httpClient = new HttpClient.HttpClient(requestConfig, (sender, info) =>
          {
            serviceResult.ResponseInfo = info;
            if (info.RequestStatus == HttpRequestStatusType.Complete)
            {
              // The body bytes become a string using the encoding GetContentEncoding returns for
              // the content type (null is passed when there is no Response), then parse as a bare
              // JSON number: a body of 12 gives Data = 12.
              var count = JsonConvert.DeserializeObject<int>(info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));
              serviceResult.Data = count;
            }
            // completedHandler is raised whatever the request status, so callers must inspect
            // ResponseInfo to tell a real count from the -1 default.
            completedHandler?.Invoke(this, serviceResult);
          },
          (sender, args) => { progressHandler?.Invoke(this, args); },
          (sender, error) => { errorHandler?.Invoke(this, error); });
        httpClient.Execute();
      }
      catch (Exception ex)
      {
        // Covers exceptions from constructing the client and from Execute; it forwards an
        // HttpErrorEventArgs carrying only the exception, and completedHandler is not raised on
        // this path.
        if (Log.IsErrorEnabled)
          Log.Error("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>, CultureInfo language) void - ", ex);

        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Leaving method.");
    }

    /// <summary>
    /// Requests documenttypes with no further path segment and delivers the types as a list; Data
    /// stays null unless the callback sees a Complete status.
    /// </summary>
    public void GetAllAsync(EventHandler<ServiceResult<IList<DocumentTypeInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug("GetAll(EventHandler<ServiceResult<IList<DocumentType>>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Entered method.");
        Log.Debug($"GetAll(EventHandler<ServiceResult<IList<DocumentType>>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Trying to retrieve all document types for language '{language}'.");
      }

      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("documenttypes");
      if (language != null)
        requestConfig.Parameters.Add("language", language.Name);
      if (Log.IsDebugEnabled)
        Log.Debug($"GetAll(EventHandler<ServiceResult<IList<DocumentType>>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Using request URL '{requestConfig.Url}'.");

      var serviceResult = new ServiceResult<IList<DocumentTypeInfo>>();
      try
      {
        var httpClient = new HttpClient.HttpClient(requestConfig,
          (sender, info) =>
          {
            serviceResult.ResponseInfo = info;
            if (info.RequestStatus == HttpRequestStatusType.Complete)
            {
              var responseData = info.Data.ToString(GetContentEncoding(info.Response?.ContentType));
              // The body is first parsed as a JSON array; if that throws, it is parsed again as a
              // single object and wrapped in a one-element list, so a body holding one object
              // yields a list of count 1. An exception from the second parse is not caught inside
              // this callback.
              IList<DocumentTypeInfo> data;
              try
              {
                data = JsonConvert.DeserializeObject<IList<DocumentTypeInfo>>(responseData);
              }
              catch
              { 
                // Perhaps one document type will come
                var data_temp = JsonConvert.DeserializeObject<DocumentTypeInfo>(responseData);
                data = new List<DocumentTypeInfo>();
                data.Add(data_temp);
              }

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
          Log.Error("GetAll(EventHandler<ServiceResult<IList<DocumentType>>>, EventHandler<ProgressEventArgs>, CultureInfo language) void - ", ex);

        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetAll(EventHandler<ServiceResult<IList<DocumentType>>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Leaving method.");
    }

    /// <summary>
    /// Requests documenttypes/{id}. The result is typed as a list because the server may answer
    /// with either an array or one object. The language argument, when given, is added to the
    /// request.
    /// </summary>
    public void GetByIdAsync(Guid id, EventHandler<ServiceResult<IList<DocumentTypeInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null,
      CultureInfo language = null)
    {
      if (Log.IsDebugEnabled)
        Log.Debug("GetById(Guid, EventHandler<ServiceResult<DocumentType>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Entered method.");

      var requestConfig = configureGetRequest();
      requestConfig.PathComponents.Add("documenttypes");
      // Guid.ToString() gives the hyphenated 36-character form, producing a path such as
      // documenttypes/{guid}.
      requestConfig.PathComponents.Add(id.ToString());
      if (language != null)
        requestConfig.Parameters.Add("language", language.Name);
      if (Log.IsDebugEnabled)
        Log.Debug($"GetById(Guid, EventHandler<ServiceResult<DocumentType>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Using request URL '{requestConfig.Url}'.");

      // Uses the same array-then-single-object parsing as GetAllAsync, so a single returned object
      // still arrives as a one-element list.
      var serviceResult = new ServiceResult<IList<DocumentTypeInfo>>();
      try
      {
        var httpClient = new HttpClient.HttpClient(requestConfig,
          (sender, info) =>
          {
            serviceResult.ResponseInfo = info;
            if (info.RequestStatus == HttpRequestStatusType.Complete)
            {
              var responseData = info.Data.ToString(GetContentEncoding(info.Response?.ContentType));
              IList<DocumentTypeInfo> data;
              try
              {
                data = JsonConvert.DeserializeObject<IList<DocumentTypeInfo>>(responseData);
              }
              catch
              {
                // Perhaps one document type will come
                var data_temp = JsonConvert.DeserializeObject<DocumentTypeInfo>(responseData);
                data = new List<DocumentTypeInfo>();
                data.Add(data_temp);
              }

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
          Log.Error("GetAll(Guid, EventHandler<ServiceResult<DocumentType>>, EventHandler<ProgressEventArgs>, CultureInfo language) void - ", ex);

        errorHandler?.Invoke(this, new HttpErrorEventArgs
        {
          Exception = ex
        });
      }

      if (Log.IsDebugEnabled)
        Log.Debug("GetById(Guid, EventHandler<ServiceResult<DocumentType>>, EventHandler<ProgressEventArgs>, CultureInfo language): void - Leaving method.");
    }

    #endregion
  }
}
