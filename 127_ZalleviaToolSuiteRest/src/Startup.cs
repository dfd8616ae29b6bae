/*
 * Builds the ASP.NET Web API pipeline for the OWIN host. The constructor parses the command line,
 * and Configuration uses the parsed isolation type and dev-deploy flag to create the dependency
 * resolver that builds each controller. Controllers are limited to this assembly's classes, and
 * attribute routes can use the apiVersion constraint.
 */
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;
using Microsoft.Web.Http.Routing;
using Owin;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Utils.Di;

namespace Zallevia.ToolSuite.Rest
{
    internal class Startup
    {
        private readonly CommandLineParser _parser;
        public Startup(string[] args)
        {
            _parser = new CommandLineParser();
            // Parsed once here, and SetupResolver reads the result later when Configuration runs.
            _parser.Parse(args);
        }

        /// <summary>
        /// Serves the controllers on their attribute routes (api/v{version:apiVersion}/...), each one built by the resolver.
        /// </summary>
        public void Configuration(IAppBuilder builder)
        {
            var config = new HttpConfiguration();

            // The controllers are this program's own public ...Controller classes.
            config.Services.Replace(typeof(IHttpControllerTypeResolver), new DefaultHttpControllerTypeResolver(type =>
                type.Assembly == typeof(Startup).Assembly && type.IsClass && type.IsPublic && !type.IsAbstract &&
                typeof(IHttpController).IsAssignableFrom(type) && type.Name.EndsWith("Controller")));

            var constraintResolver = new DefaultInlineConstraintResolver();
            // Lets route templates use {version:apiVersion}, which ApiVersionRouteConstraint
            // checks.
            constraintResolver.ConstraintMap.Add("apiVersion", typeof(ApiVersionRouteConstraint));
            config.MapHttpAttributeRoutes(constraintResolver);

            config.DependencyResolver = SetupResolver();

            builder.UseWebApi(config);
        }

        private ZalleviaResolver SetupResolver()
        {
            var args = _parser.CommandLineArguments;

            return new ZalleviaResolver(args.IsolationType, args.DevDeploy);
        }
    }
}
