// Stand-in for Owin's IAppBuilder: what a host hands to an application's start-up, which registers its middleware on it
// (here the Web API server of the REST server, 127, through System.Web.Http.Owin's UseWebApi).
namespace Owin
{
    public interface IAppBuilder
    {
        /// <summary>
        /// Adds a middleware with the arguments it is built with; returns the builder for the next one.
        /// </summary>
        IAppBuilder Use(object middleware, params object[] args);
    }
}
