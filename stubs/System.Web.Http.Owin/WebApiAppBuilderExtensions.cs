// Stand-in for System.Web.Http.Owin's WebApiAppBuilderExtensions: UseWebApi puts Web API's own HttpServer for the
// configuration into the app builder, with the host buffer policy the configuration's services give (its dependency
// resolver first), so that the host hands every request to the controllers.
using System.Web.Http;
using System.Web.Http.Owin;

namespace Owin
{
    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            var bufferPolicySelector = configuration.Services.GetHostBufferPolicySelector() ?? new OwinBufferPolicySelector();
            return builder.Use(new HttpServer(configuration), bufferPolicySelector);
        }
    }
}
