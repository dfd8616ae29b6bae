/*
 * Returns the current installation's settings as indented JSON. GetProducts awaits the update
 * service's current installation and turns each entry into an object that holds its type, written
 * through ToString, as ProductName and its configurations as an array of Key and Value pairs.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Zallevia.ToolSuite.Rest.Models.Configuration;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// The two attributes place this controller under both v1.0 and v2.0 of the route prefix.
    /// </summary>
    [Microsoft.Web.Http.ApiVersion("1.0")]
    [Microsoft.Web.Http.ApiVersion("2.0")]
    [RoutePrefix("api/v{version:apiVersion}")]
    [InternalExceptionFilter]
    public class ConfigurationController : ApiController
    {
        /// <summary>
        /// Static and set by the constructor, so each construction replaces the service for all
        /// instances.
        /// </summary>
        private static UpdateService _updateService;

        internal ConfigurationController(UpdateService updateService)
        {
            _updateService = updateService;
        }

        /// <summary>
        /// Get all important Configurations
        /// </summary>
        [Route("configuration")]
        [HttpGet]
        [ResponseType(typeof(RestConfigurationModel))]
        public async Task<HttpResponseMessage> GetProducts()
        {
            var configurations = await _updateService.GetCurrentInstallation();
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(
                    JsonConvert.SerializeObject(
                        configurations.Select(x =>
                            new {ProductName = x.Type.ToString(), Configs = x.Configurations.Select(y => new{y.Key, y.Value}).ToArray()}),
                        Formatting.Indented),
                    Encoding.UTF8,
                    "application/json")
            };
        }
    }
}
