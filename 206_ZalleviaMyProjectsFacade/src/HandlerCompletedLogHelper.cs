/*
 * Writes one error log entry for a service call that failed, and only when the logger has error
 * level enabled. The text starts with the caller's signature and adds status, request URI and
 * proxy from the response info. It then adds a line chosen by the exact compile-time type T of the
 * data and attaches the response's exception when there is one.
 */
using System;
using System.Net;
using System.Text;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Data;
using log4net;

namespace Zallevia.MyProjects.Facade
{
    internal static class HandlerCompletedLogHelper
    {
        public static void LogServiceResult<T>(string callingMethodSignature, ServiceResult<T> response, ILog log)
        {
            if (log.IsErrorEnabled)
            {
                StringBuilder sb = new StringBuilder(callingMethodSignature);
                sb.AppendLine(" - Error while collecting document infos!");
                // A null response gets a single marker line and skips both append helpers, which
                // read members of the response directly.
                if (response == null)
                    sb.AppendLine("Response was null!");
                else
                {
                    AppendCommonResponseInfo<T>(sb, response);
                    AppendTypeSpecificLog<T>(sb, response.Data);
                }
                if (response?.ResponseInfo?.Exception != null)
                    log.Error(sb.ToString(), response.ResponseInfo.Exception);
                else
                    log.Error(sb.ToString());
            }
        }
        /// <summary>
        /// A null ResponseInfo or Data is marked first; the lines after it use null-conditional
        /// access, so each label is still written, with an empty value.
        /// </summary>
        private static void AppendCommonResponseInfo<T>(StringBuilder sb, ServiceResult<T> response)
        {
            if (response.ResponseInfo == null)
                sb.AppendLine("ResponseInfo was null!");
            if (response.Data == null)
                sb.AppendLine("Data was null!");
            sb.AppendLine($"Responsestatus:      {response.ResponseInfo?.ResponseStatus}");
            sb.AppendLine($"Response statustext: " + response.ResponseInfo?.StatusText);
            sb.AppendLine($"Requeststatus:       {response.ResponseInfo?.RequestStatus}");
            sb.AppendLine($"RequestUri:          {response.ResponseInfo?.HttpRequestConfig?.Url}");
            sb.AppendLine($"Proxy used:          {response.ResponseInfo?.HttpRequestConfig?.Proxy}");
        }
        /// <summary>
        /// Matches typeof(T) exactly, so T must be declared as the listed type: a call whose T is
        /// List&lt;DocumentInfo&gt; matches none of these checks. ResourceInfo passes two checks
        /// and gets both a ResourceUrl line and an Info line. Every other type matches at most one
        /// check.
        /// </summary>
        private static void AppendTypeSpecificLog<T>(StringBuilder sb, T data)
        {
            if (typeof(T) == typeof(System.Collections.Generic.IList<DocumentInfo>))
            {
                sb.AppendLine($"Count (DocumentInfos): {(data as System.Collections.Generic.IList<DocumentInfo>)?.Count}");
            }
            if (typeof(T) == typeof(System.Collections.Generic.IList<ProductInfo>))
            {
                sb.AppendLine($"Count (ProductInfo): {(data as System.Collections.Generic.IList<ProductInfo>)?.Count}");
            }

            if (typeof(T) == typeof(ResourceInfo))
            {
                sb.AppendLine($"ResourceUrl: {(data as ResourceInfo)?.ResourceUrl}");
            }
            if (typeof(T) == typeof(ProductInfo))
            {
                sb.AppendLine($"ProductPartNumber: " + (data as ProductInfo)?.PartNumber);
            }
            if (typeof(T) == typeof(System.Collections.Generic.IList<DocumentTypeInfo>))
            {
                sb.AppendLine($"Count (DocumentTypeInfos): {(data as System.Collections.Generic.IList<DocumentTypeInfo>)?.Count}");
            }

            if (typeof(T) == typeof(IBuffer))
                sb.AppendLine($"Stream is null: {(data as IBuffer)}");

            if (typeof(T) == typeof(PageableProductInfoList))
            {
                sb.AppendLine($"Count (Total PageableProdInfoList): {(data as PageableProductInfoList)?.Total}");
            }

            // For int and string, the data value itself is written into the line.
            if (typeof(T) == typeof(int))
            {
                sb.AppendLine($"Count (Products): {data}");
            }
            if (typeof(T) == typeof(ResourceInfo))
            {
                sb.AppendLine($"Info: " + data);
            }

            if (typeof(T) == typeof(string))
            {
                sb.AppendLine($"List of blobs: {data}");
            }

            if (typeof(T) == typeof(HttpStatusCode))
            {
                sb.AppendLine($"Cnt (Products): " + data);
            }
        }
    }
}
