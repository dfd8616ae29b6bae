/*
 * Configures the Nancy REST host around a SystemInstances object given to the constructor. Nancy
 * calls the overrides to register that object in the application container, together with a
 * ServiceLocatorWrapper around its ServiceLocator and a new JobStore. It also serves /swagger from
 * the /REST/Swagger folder and adds CORS headers to each response.
 */
using System;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.TinyIoc;
using Zallevia.ToolSuite.REST.Jobs;
using Zallevia.ToolSuite.REST.Wrappers;
using Nancy.IO;

namespace Zallevia.ToolSuite.REST
{

    public class CustomBootstrapper : DefaultNancyBootstrapper
    {
        public const string Protocol = "http";
        public const string Address = "localhost";
        public const int Port = 1234;

        private readonly SystemInstances _systemInstances;

        public CustomBootstrapper(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public static readonly string Url = String.Format("{0}://{1}:{2}", Protocol, Address, Port);

        /// <summary>
        /// Runs for each request. The hook is appended at the end of AfterRequest, so the module
        /// has already produced ctx.Response when the headers are added.
        /// </summary>
        protected override void RequestStartup(TinyIoCContainer container, Nancy.Bootstrapper.IPipelines pipelines, NancyContext context)
        {
            // Needed for Swagger-UI
            pipelines.AfterRequest.AddItemToEndOfPipeline(ctx => ctx.Response
                .WithHeader("Access-Control-Allow-Origin", Url)
                .WithHeader("Access-Control-Allow-Methods", "POST,GET")
                .WithHeader("Access-Control-Allow-Headers", "Accept, Origin, Content-type"));
        }

        protected override void ConfigureApplicationContainer(TinyIoCContainer container)
        {
            base.ConfigureApplicationContainer(container);

            // The wrapper is built from the instance passed to the constructor, so a null
            // _systemInstances throws here.
            container.Register(new ServiceLocatorWrapper(_systemInstances.ServiceLocator));
            // One JobStore object is created per application container, and every module that
            // resolves it gets that same object.
            container.Register(new JobStore());
            container.Register(_systemInstances);
        }

        protected override void ConfigureConventions(NancyConventions nancyConventions)
        {
            nancyConventions.StaticContentsConventions.Add(
                StaticContentConventionBuilder.AddDirectory("/swagger", "/REST/Swagger"));

            base.ConfigureConventions(nancyConventions);
        }
    }
}
