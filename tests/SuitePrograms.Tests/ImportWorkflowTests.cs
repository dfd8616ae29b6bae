using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Workflows;
using Connector = Zallevia.ComponentData.Connector;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite core's (171) import of a topology's components into the project.
    /// </summary>
    public class ImportWorkflowTests
    {
        /// <summary>An interface whose every call is answered by one function.</summary>
        private sealed class Stub<T> : RealProxy
        {
            private readonly Func<IMethodCallMessage, object> _answer;

            public Stub(Func<IMethodCallMessage, object> answer) : base(typeof(T)) { _answer = answer; }

            public T Instance => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                return new ReturnMessage(_answer(call), null, 0, call.LogicalCallContext, call);
            }
        }

        private sealed class Import : ImportWorkflowBase
        {
            public Import(SystemInstancesBase systemInstances, params SuiteComponent[] components)
                : base(new ProductInstallationHelper(systemInstances), systemInstances.DataModelRunner)
            {
                foreach (var component in components)
                    _toImportTopologyGraph.AddVertex(component);
            }

            public Task CreateComponentsAsync() => CreateComponentsAsync(new Dictionary<Connector, Connector>());

            protected override Task<bool> MainExecuteAsync(CancellationToken ct) => throw new NotSupportedException();
        }

        [Fact]
        public async Task AComponentSkippedForItsConnectorsLetsTheNextComponentsBeImported()
        {
            // the catalog's controller lacks the topology's bus connector, and the user answers No to importing it anyway
            var catalogItem = new SuiteCatalogItem(new CatalogItemData2
            {
                MainEngineeringComponent = new EngineeringComponentData { Product = new EngineeringProductData { PartNumber = "8047502" } }
            });
            var systemInstances = new SystemInstancesBase();
            systemInstances.Register<ICatalogManager>(new Stub<ICatalogManager>(call => new[] { catalogItem }).Instance);
            var controller = new SuiteComponent();
            controller.EngineeringComponents.ImportData(new[]
            {
                new EngineeringComponentData
                {
                    Product = new EngineeringProductData { PartNumber = "8047502" },
                    Connectors = new List<ConnectorData> { new ConnectorData("X1", ConnectorRole.Master, ConnectorFactory.KnownConnectionTypes.First()) }
                }
            });
            var empty = new SuiteComponent();
            var import = new Import(systemInstances, controller, empty);
            import.SetMessageHandler(new Stub<IMessageHandler>(call => Task.FromResult(MessageOption.No)).Instance);

            await import.CreateComponentsAsync();

            Assert.Equal(new[] { controller, empty }, import.NotImportedComponents);
        }
    }
}
