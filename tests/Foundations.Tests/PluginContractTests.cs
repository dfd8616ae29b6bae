using System;
using Xunit;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Plugin.Contract.Services;

namespace Foundations.Tests
{
    public interface IGreeter { string Name { get; } }
    public interface IUnmapped { }
    [UIService] public interface IGreeterView { }

    public class Greeter : IGreeter { public string Name => "local"; }

    public class GreeterGeneratedRemoteObject : MarshalByRefObject, IGreeter
    {
        private readonly IGreeter inner;
        public GreeterGeneratedRemoteObject(IGreeter inner, ServiceTypeLibrary library) { this.inner = inner; }
        public string Name => "remote " + inner.Name;
    }

    public class GreeterAdapter : IGreeter
    {
        private readonly GreeterGeneratedRemoteObject remote;
        public GreeterAdapter(GreeterGeneratedRemoteObject remote, ServiceTypeLibrary library) { this.remote = remote; }
        public string Name => "adapted " + remote.Name;
    }

    public class PluginContractTests
    {
        private class Resolver : IPipeElementResolver
        {
            public int Calls;
            public PipeElementsMapper ResolvePipeElementsMapper(Type iface)
            {
                Calls++;
                return iface == typeof(IGreeter)
                    ? new PipeElementsMapper(typeof(IGreeter), typeof(GreeterGeneratedRemoteObject), typeof(GreeterAdapter), null)
                    : null;
            }
        }

        private class Library : ServiceTypeLibrary
        {
            public Library(IPipeElementResolver resolver) { PipeElementResolver = resolver; }
            public override object CreateListAdapter<T>(object listContract) => throw new NotSupportedException();
        }

        [Fact]
        public void WrapsServicesIntoRemoteObjectsAndAdaptersThroughResolvedMappers()
        {
            var resolver = new Resolver();
            var library = new Library(resolver);

            object remote = library.CreateRemoteObject(new Greeter(), typeof(IGreeter));
            Assert.Equal("remote local", ((IGreeter)remote).Name);
            var adapter = (IGreeter)library.CreateAdapterFromRemoteObject(remote);
            Assert.Equal("adapted remote local", adapter.Name);
            Assert.Equal(typeof(GreeterAdapter), library.GetAdapterObjectType<IGreeter>());
            Assert.Equal(1, resolver.Calls);                      // the mapper is cached after the first lookup

            Assert.Same("text", library.CreateRemoteObject("text", typeof(string)));   // pass-through types stay as they are
            Assert.Throws<TypeLoadException>(() => library.CreateAdapterObject(new object(), typeof(IUnmapped)));
            Assert.Null(library.CreateAdapterObject<IUnmapped>(new Greeter()));
            Assert.True(library.IsUiService<IGreeterView>());
            Assert.False(library.IsUiService<IGreeter>());
        }
    }
}
