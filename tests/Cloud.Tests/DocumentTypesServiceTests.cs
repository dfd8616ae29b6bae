using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyPS.ReSTClient.Services;

namespace Cloud.Tests
{
    public class DocumentTypesServiceTests
    {
        [Fact]
        public void DocumentTypeById_IsAskedForInTheGivenLanguage()
        {
            var id = Guid.Parse("5b1b6a1e-0000-4000-8000-000000000001");
            using (var server = new OneRequestServer("{\"id\":\"" + id + "\",\"name\":\"Handbuch\"}"))
            {
                var type = new Callback<ServiceResult<IList<DocumentTypeInfo>>>();

                new DocumentTypesService(server.BaseUri).GetByIdAsync(id, type.Completed, null, type.Failed, new CultureInfo("de-DE"));

                Assert.Equal("Handbuch", Assert.Single(type.Result.Data).Name);
                Assert.Equal($"GET /documenttypes/{id}?language=de-DE HTTP/1.1", server.RequestLine.Result);
            }
        }
    }
}
