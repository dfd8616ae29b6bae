namespace Zallevia.Plugin.Hosting
{
    using System;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.Portable.Helper;

    /// <summary>
    /// Resolves pipe element mappers for an interface from the generated assemblies under a fixed
    /// base path.
    /// </summary>
    public class PipeElementResolver : IPipeElementResolver
    {
        private readonly string _generatedAssembliesBasePath;
        private NativeWindowsServices _nativeServiceFactory;

        public PipeElementResolver(string generatedAssembliesBasePath)
        {
            _generatedAssembliesBasePath = generatedAssembliesBasePath;
            this._nativeServiceFactory = new NativeWindowsServices();
        }

        public PipeElementsMapper ResolvePipeElementsMapper(Type iface)
        {
            // The base path must be an absolute URI, or the Uri constructor throws.
            return PipeElementTypeResolver.ResolvePipeElementsMapper(new Uri(_generatedAssembliesBasePath), iface, this._nativeServiceFactory);
        }
    }
}
