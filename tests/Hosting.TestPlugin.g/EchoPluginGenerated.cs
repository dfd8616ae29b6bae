using System;
using Zallevia.Plugin.Contract.Services;

namespace Hosting.TestPlugin
{
    /// <summary>Plug-in side: the plug-in object as it crosses the process boundary.</summary>
    internal class IEchoPluginGeneratedRemoteObject : MarshalByRefObject
    {
        private readonly IEchoPlugin _baseObject;

        public IEchoPluginGeneratedRemoteObject(IEchoPlugin baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
        }

        public string Echo(string text) => _baseObject.Echo(text);

        public override object InitializeLifetimeService() => null;
    }

    /// <summary>Host side: the remote object seen as the plug-in interface.</summary>
    internal class IEchoPluginGeneratedAdapter : IEchoPlugin
    {
        private readonly IEchoPluginGeneratedRemoteObject _remoteObject;

        public IEchoPluginGeneratedAdapter(IEchoPluginGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
        }

        public string Echo(string text) => _remoteObject.Echo(text);
    }

    public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {
        public SpecificServiceTypeLibrary(IDispatcherService dispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewCache)
        {
            DispatcherService = dispatcher;
            PipeElementResolver = pipeElementResolver;
        }

        public override object CreateListAdapter<T>(object listContract) => listContract;
    }
}
