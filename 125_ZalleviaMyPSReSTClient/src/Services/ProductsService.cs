namespace Zallevia.MyPS.ReSTClient.Services
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;

    using MyPS.HttpClient;
    using MyPS.Model.Common;
    using MyPS.Model.PageableResponseModels;
    using MyPS.Model.ResponseModels;
    using MyPS.Model.QueryModels;
    
    using Newtonsoft.Json;

    /// <summary>
    /// Service for accessing Product related HTTP methods.
    /// </summary>
    public sealed class ProductsService : ServiceBase, IProductsService
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ProductsService"/> class.
        /// </summary>
        /// <param name="baseUrl">Base URL.</param>
        public ProductsService(Uri baseUrl) : base(baseUrl)
        {
        }

        #region Variables

        /// <summary>
        /// This object instance is needed to get displayed on logging output in log file. 
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProductsService).Name);

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the product count asynchronously. Currently this is the only way to get the product
        /// count as the response is being screened through the platform.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">The accepted language.</param>
        public void GetCountAsync(EventHandler<ServiceResult<int>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>): void - Entered method.");
            }

            // Configure request.
            IHttpRequestConfig config = this.configureGetRequest();
            config.PathComponents.Add("products");
            config.PathComponents.Add("count");

            // Add the language to the request.
            if (language != null)
            {
                ((IDictionary<string, object>)config.Parameters).Add("language", language.Name);
            }

            // Fire the http request.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(string.Format("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>): void - Using request URL '{0}'.", config.Url));
            }

            // Shared by all three callbacks below; the completion callback fills it, and the outer
            // catch reads its ResponseInfo, which stays null if construction or Execute throws
            // before any response arrives.
            ServiceResult<int> document = new ServiceResult<int>();
            try
            {
                new HttpClient(
                    config,
                    (sender, info) =>
                    {
                        document.ResponseInfo = info;

                        // Only a completed request with HTTP 200 is parsed; any other status still
                        // reaches completedHandler, but with Data left at 0 and only ResponseInfo
                        // set.
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            // Declared outside the try so the error report can carry the raw body
                            // when decoding succeeded but JSON parsing failed; it stays empty if
                            // decoding itself throws.
                            string message = string.Empty;
                            try
                            {
                                // The encoding comes from the response Content-Type; the
                                // null-conditional passes null on when no response object is
                                // present.
                                message = info.Data.ToString(GetContentEncoding(info.Response?.ContentType));
                                document.Data = JsonConvert.DeserializeObject<int>(message);
                                document.ResponseInfo = info;
                            }
                            catch (Exception ex)
                            {
                                // A parse failure is reported here and does not stop completion:
                                // completedHandler still fires afterwards with Data at 0, so
                                // callers cannot tell a real count of zero from a failed parse by
                                // Data alone.
                                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = ex, Message = message, RequestConfig = config, ResponseInfo = info });
                            }
                        }

                        // Runs for every completion, successful or not, so callers must inspect
                        // ResponseInfo rather than assume Data is valid.
                        completedHandler?.Invoke(this, document);
                    },
                    (sender, args) =>
                    {
                        progressHandler?.Invoke(this, args);
                    },
                    (sender, error) =>
                    {
                        errorHandler?.Invoke(this, error);
                    }
                ).Execute();
            }
            catch (Exception ex)
            {
                // Only exceptions thrown synchronously while building or starting the request land
                // here; failures raised later during the transfer arrive through the error
                // callback instead.
                if (Log.IsErrorEnabled)
                {
                    Log.Error("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>) void - ", ex);
                }

                // RequestConfig is taken from the local config, so it is set even when no response
                // was ever received.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = ex, Message = ex.Message, RequestConfig = config, ResponseInfo = document.ResponseInfo });
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetCount(EventHandler<ServiceResult<int>>, EventHandler<ProgressEventArgs>): void - Leaving method.");
            }
        }

        /// <summary>
        /// Get product by <see cref="ProductInfo.PartNumber"/> asynchronously.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">The accepted language.</param>
        public void GetAsync(string partNumber, EventHandler<ServiceResult<ProductInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Get(string, EventHandler<ServiceResult<Product>>, EventHandler<ProgressEventArgs>): void - Entered method.");
            }

            // Create product query.
            QueryProductInfo productQuery = new QueryProductInfo() { PartNumber = partNumber, Language = language };

            // Reuses the filtered query with only PartNumber and Language set; the query's
            // Language goes into the request as its language parameter.
            this.GetByQueryAsync(productQuery,
                (sender, result) =>
                {
                    // Only the first product is kept; if the query matched none, or failed so Data
                    // was never set, Data is null and ResponseInfo still tells the caller why.
                    ServiceResult<ProductInfo> serviceResult = new ServiceResult<ProductInfo>()
                    {
                        Data = result.Data != null && result.Data.Count > 0 ? result.Data.ProductInfos[0] : null,
                        ResponseInfo = result.ResponseInfo
                    }; 

                    // Indicate the method handled the response.
                    if (completedHandler != null)
                    {
                        // Invoked once per completion of the inner query, including failed ones,
                        // since GetByQueryAsync always calls its completion handler.
                        completedHandler(this, serviceResult);
                    }
                }
                ,
                progressHandler, 
                errorHandler 
                );

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Get(string, EventHandler<ServiceResult<Product>>, EventHandler<ProgressEventArgs>): void - Leaving method.");
            }
        }

        /// <summary>
        /// Gets the list of <see cref="ProductInfo"/> asynchronously.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        public void GetByQueryAsync(QueryProductInfo productQuery, EventHandler<ServiceResult<PageableProductInfoList>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByQueryAsync(QueryProductInfo, EventHandler<ServiceResult<IList<Product>>>, EventHandler<ProgressEventArgs>): void - Entered method.");
            }

            // Configure request.
            IHttpRequestConfig config = this.configureGetRequest();
            config.PathComponents.Add("products");

            // Include properties as query parameters
            if (productQuery != null)
            {
                // Every public property of the query becomes a lowercase query parameter, so
                // adding a property to the query model silently adds a parameter to the request
                // URL.
                foreach (PropertyInfo info in productQuery.GetType().GetProperties())
                {
                    // Check only if its not enum.
                    if (!info.PropertyType.IsEnum && info.GetValue(productQuery, null) != null)
                    {
                        // If its value type then (value types are like - value of Version type), comparing it to default value does not works.
                        if (!info.PropertyType.IsValueType)
                        {
                            // Most probably it is guid like in case of EditUserProfile documents and we know the default value for GUIDs.
                            // So we will find the GUID and compare that to Guid.Empty.
                            if (info.PropertyType == typeof(Guid))
                            {
                                // This branch is inside the non-value-type check, and Guid is a
                                // value type, so it is never reached; Guid properties are skipped
                                // by the loop, which is why DocumentTypeId is added separately
                                // below.
                                if ((Guid)info.GetValue(productQuery, null) != Guid.Empty)
                                {
                                    ((IDictionary<string, object>)config.Parameters).Add(info.Name.ToLower(), info.GetValue(productQuery, null));
                                }
                            }
                            else
                            {
                                ((IDictionary<string, object>)config.Parameters).Add(info.Name.ToLower(), info.GetValue(productQuery, null));
                            }
                        }
                    }
                }

                // Document type id does not gets added by the above loop. So adding it manually.
                if (!productQuery.DocumentTypeId.Equals(Guid.Empty))
                {
                    ((IDictionary<string, object>)config.Parameters).Add("documenttypeid", productQuery.DocumentTypeId);
                }

                // Add product state if its filled.
                if (productQuery.ProductState != QueryStateType.Unknown)
                {
                    ((IDictionary<string, object>)config.Parameters).Add("state", productQuery.ProductState);
                }
            }

            // Fire the http request.
            if (Log.IsDebugEnabled)
            {
                Log.Debug(string.Format("GetByQueryAsync(QueryProductInfo, EventHandler<ServiceResult<IList<Product>>>, EventHandler<ProgressEventArgs>): void - Using request URL '{0}'.", config.Url));
            }

            // Shared by the callbacks and the outer catch; ResponseInfo stays null if the request
            // fails before any response, so the catch's RequestConfig is null then.
            ServiceResult<PageableProductInfoList> document = new ServiceResult<PageableProductInfoList>();
            try
            {
                new HttpClient(
                    config,
                    (sender, info) =>
                    {
                        // Set before the status check so that non-200 and failed responses still
                        // pass their ResponseInfo to completedHandler.
                        document.ResponseInfo = info;

                        // Check for Success/Completed
                        if (info.RequestStatus == HttpRequestStatusType.Complete && info.ResponseStatus == 200)
                        {
                            try
                            {
                                // Deserialize the message
                                PageableProductInfoList pResults = JsonConvert.DeserializeObject<PageableProductInfoList>(info.Data.ToString(GetContentEncoding(info.Response?.ContentType)));

                                // Add the location to each product.
                                foreach (ProductInfo result in pResults.ProductInfos)
                                {
                                    // Every product returned by this service is marked as coming
                                    // from the machine location.
                                    result.ProductInfoLocation = ItemLocationType.Machine;
                                }

                                document.ResponseInfo = info;
                                // An empty result is replaced by a fresh list with Count, Offset
                                // and Total at 0, so callers get zero totals even if the server
                                // reported a non-zero Total with an empty page.
                                document.Data = pResults.ProductInfos.Count > 0 ? pResults : new PageableProductInfoList() { Count = 0, Offset = 0, Total = 0 };
                                
                            }
                            catch (Exception ex)
                            {
                                if (Log.IsWarnEnabled)
                                {
                                    Log.Warn(string.Format("GetByQueryAsync(ProductInfo, EventHandler<ServiceResult<IList<Product>>>, EventHandler<ProgressEventArgs>): void - Deserialisation error: '{0}'.", ex));
                                }

                                // RequestConfig is not set here, unlike in GetCountAsync, so error
                                // handlers must not rely on it for deserialisation errors.
                                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = ex, Message = "Deserialisation error", ResponseInfo = info });
                            }
                        }

                        // Indicate the method handled the response.
                        completedHandler?.Invoke(this, document);

                    },
                    (sender, args) =>
                    {
                        progressHandler?.Invoke(this, args);
                    },
                    (sender, error) =>
                    {
                        errorHandler?.Invoke(this, error);
                    }
                ).Execute();
            }
            catch(Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error("GetByQueryAsync(QueryProductInfo, EventHandler<ServiceResult<IList<Product>>>, EventHandler<ProgressEventArgs>) void - ", ex);
                }

                // RequestConfig is recovered from the response info, so it is null when the
                // failure happened before any response.
                errorHandler?.Invoke(this, new HttpErrorEventArgs { Exception = ex, Message = ex.Message, RequestConfig = document.ResponseInfo?.HttpRequestConfig, ResponseInfo = document.ResponseInfo });
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug("GetByQueryAsync(QueryProductInfo, EventHandler<ServiceResult<IList<Product>>>, EventHandler<ProgressEventArgs>): void - Leaving method.");
            }
        }

        #endregion
    }
}
