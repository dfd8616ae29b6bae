using System;
using Zallevia.MyPS.HttpClient;

namespace Zallevia.MyPS.Model.Common
{
    /// <summary>
    /// Result of a service call: the data read from the answer and the HTTP response it came with.
    /// </summary>
    public class ServiceResult<TResult> : IDisposable
    {
        public TResult Data { get; set; }

        public IHttpResponseInfo ResponseInfo { get; set; }

        public void Dispose()
        {
            (Data as IDisposable)?.Dispose();
            ResponseInfo?.Dispose();
        }
    }
}
