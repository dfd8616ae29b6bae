using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Utils.Di;

namespace Zallevia.ToolSuite.Rest
{
    /// <summary>
    /// Parses the same arguments Main received to build the dependency resolver.
    /// </summary>
    internal class Startup
    {
        private readonly CommandLineParser _parser;
        public Startup(string[] args)
        {
            _parser = new CommandLineParser();
            _parser.Parse(args);
        }

        private ZalleviaResolver SetupResolver()
        {
            var args = _parser.CommandLineArguments;

            // The isolation type and dev-deploy flag come straight from the parsed command line.
            return new ZalleviaResolver(args.IsolationType, args.DevDeploy);
        }
    }
}
