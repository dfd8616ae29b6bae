/*
 * Pairs typed result data with the HTTP response info that produced it. Dispose releases Data only
 * when it implements IDisposable, and then the response info.
 */
using System;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    public class ServiceResult<TResult> : IDisposable
    {
        public TResult Data
        {
            get;
            set;
        }

        public IHttpResponseInfo ResponseInfo
        {
            get;
            set;
        }

        public void Dispose()
        {
            (Data as IDisposable)?.Dispose();
            ResponseInfo?.Dispose();
        }
    }
}
