using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyPS.ReSTClient.Services;

namespace Cloud.Tests
{
    public class ServiceBaseTests
    {
        [Fact]
        public void ProxyWithCredentials_SendsTheRequestThroughTheConfiguredProxy()
        {
            using (var proxy = new OneRequestServer("[]"))
            {
                // 0.0.0.0 is no loopback name, so the proxy is not bypassed; straight there it would be refused.
                var service = new DocumentTypesService(new Uri("http://0.0.0.0:9/service/"))
                {
                    WebProxySettings = new WebProxySettings { Behavior = 3, Domain = "127.0.0.1", Port = proxy.Port }
                };
                var types = new Callback<ServiceResult<IList<DocumentTypeInfo>>>();

                service.GetAllAsync(types.Completed, null, types.Failed);

                Assert.Empty(types.Result.Data);
                Assert.Equal("GET http://0.0.0.0:9/service/documenttypes HTTP/1.1", proxy.RequestLine.Result);
            }
        }
    }
}
