/*
 * Returns any object as a job result by serializing it to UTF-8 JSON with Json.NET when the HTTP
 * content is formatted; a null Object is written as the JSON text null.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Results
{
    public class ObjectJobResult : JobResult
    {
        public object Object { get; set; }

        public ObjectJobResult(object obj)
        {
            Object = obj;
        }

        public override HttpContent FormatAsHttpContent()
        {
            return new StringContent(JsonConvert.SerializeObject(Object), Encoding.UTF8, "application/json");
        }
    }
}
