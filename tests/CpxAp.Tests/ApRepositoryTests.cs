using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using Zallevia.FunctionTool.APServices.Remoting;
using Zallevia.FunctionTool.APServices.Repository;
using Zallevia.Tool.Contract;

namespace CpxAp.Tests
{
    /// <summary>021: the AP device repository keeps its descriptions in a tree of nodes that knows what can be saved and uninstalled; the tool logs to the host.</summary>
    public class ApRepositoryTests
    {
        [Fact]
        public async Task TheLoggerForwardsToTheHostUntilTheHostIsGone()
        {
            var host = new HostLogger();
            var logger = new RemoteLoggerWrapper(host);

            await logger.InfoAsync("installed");
            host.Gone = true;
            await logger.InfoAsync("lost");
            host.Gone = false;
            await logger.InfoAsync("after");

            Assert.Equal(new[] { "installed" }, host.Messages);
            Assert.False(logger.IsInfoEnabled);
        }

        private static ApDeviceDescription Description(string id, bool isLocal, params uint[] moduleCodes) =>
            new ApDeviceDescription
            {
                DeviceIdentification = new DeviceIdentification("AP", id, "1.0"),
                IsLocal = isLocal,
                ModuleCodes = moduleCodes
            };

        private static (ApDeviceRepository Repository, ApNode Vendor, ApNode Family) Tree(params ApDeviceDescription[] descriptions)
        {
            var repository = new ApDeviceRepository();
            var vendor = new ApNode { Name = "Vendor", Repository = repository };
            repository.Nodes.Add(vendor);
            var family = new ApNode { Name = "Family" };
            vendor.Children.Add(family);
            foreach (var description in descriptions)
            {
                family.DeviceDescriptions.Add(description);
            }

            return (repository, vendor, family);
        }

        [Fact]
        public async Task UninstallingANodeRemovesItsLocalDescriptionsAndTheNodesLeftEmpty()
        {
            var local = Description("Z_64", true, 100);
            var (repository, vendor, family) = Tree(local);

            Assert.Same(family, local.Node);
            Assert.True(vendor.CanSave);
            Assert.True(vendor.CanDelete);
            Assert.NotNull(vendor.Action);

            await vendor.Action.ExecuteAsync(CancellationToken.None, null);

            Assert.Empty(family.DeviceDescriptions);
            Assert.Empty(vendor.Children);
            Assert.Empty(repository.Nodes);
        }

        [Fact]
        public void ADescriptionKeepsItsNodeWhileMovedInItAndLosesItWhenTakenOut()
        {
            var first = Description("Z_64", true, 100);
            var second = Description("Z_65", true, 101);
            var (_, _, family) = Tree(first, second);

            family.DeviceDescriptions.Move(0, 1);
            family.DeviceDescriptions.Remove(second);

            Assert.Same(family, first.Node);
            Assert.Null(second.Node);
        }

        [Fact]
        public void ADescriptionThatCameWithTheSuiteMakesItsNodesUndeletable()
        {
            var (_, vendor, family) = Tree(Description("Z_64", true, 100), Description("Z_65", false, 101));

            Assert.False(family.CanDelete);
            Assert.False(vendor.CanDelete);
            Assert.Null(vendor.Action);
            Assert.True(vendor.CanSave);

            family.DeviceDescriptions.Remove(family.DeviceDescriptions.Single(dd => !dd.IsLocal));

            Assert.True(vendor.CanDelete);
            Assert.NotNull(vendor.Action);
        }

        [Fact]
        public void SynchronizeTakesOverTheReadTreeAndDropsLocalDescriptionsNoLongerThere()
        {
            var (repository, _, family) = Tree(Description("Z_64", true, 100), Description("Z_65", false, 101));
            var (read, _, _) = Tree(Description("Z_66", true, 102));
            var other = new ApNode { Name = "Other" };
            read.Nodes.Add(other);
            other.DeviceDescriptions.Add(Description("Y_01", true, 1));
            var refreshCatalog = false;

            repository.Nodes.Synchronize(read.Nodes, ref refreshCatalog);

            Assert.Equal(new[] { "Z_65", "Z_66" }, family.DeviceDescriptions.Select(dd => dd.DeviceIdentification.Id).OrderBy(id => id).ToArray());
            Assert.Equal(new[] { "Vendor", "Other" }, repository.Nodes.Select(n => n.Name.Id).ToArray());
        }

        [Fact]
        public void FindMatchesReadsVendorAndHexModuleCodeFromTheId()
        {
            var descriptions = new DeviceDescription[] { Description("Z_64", true, 100, 0x1A), Description("Z_65", true, 101) };

            Assert.Equal("Z_64", descriptions.FindMatches(new DeviceIdentification("AP", "Z_1A", null)).Single().DeviceIdentification.Id);
            Assert.Empty(descriptions.FindMatches(new DeviceIdentification("AP", "Y_1A", null)));
            Assert.Null(descriptions.FindMatches(new DeviceIdentification("AP", "Z1A", null)));
        }

        [Fact]
        public async Task TheApRepositoryInstallsAnApddAndServesItByModuleCode()
        {
            // the AP services' repository in the folder the suite gives it (the tool's start through the tool management
            // runs in BootstrapperTests)
            var folder = new MemoryDirectoryInfo("AP");
            var repositoryService = new ApDeviceRepositoryService(new ApDeviceRepository(folder, null));
            var repository = (IDeviceRepository2)repositoryService.GetRepository("AP");

            // the device services install a module's APDD as read from the device, named after its order code
            var apdd = Encoding.UTF8.GetBytes(ApServicesTests.InputModuleWithApPorts);
            await repository.InstallDeviceFromFileAsync(new MemoryFileInfo("IN-4", apdd), CancellationToken.None, null);

            Assert.Equal(new[] { "0001_00000064_3.json" }, folder.GetFiles().Select(f => f.Name).ToArray());
            // found by the module code of its other variant, as the device services and the plug-in look modules up
            var id = new DeviceIdentification("APDevice", "0001_00000065", "");
            Assert.NotNull(repository.GetNode(id));
            Assert.Equal(apdd.Length, repository.GetFiles(id).Single().Length);
            Assert.Equal(new[] { "IN-4", "IN-8" }, repository.CatalogItemProvider.GetCatalogItems()
                .Select(c => c.MainEngineeringComponent.Product.OrderCode).ToArray());
        }

        [Fact]
        public async Task SearchingAnOrderCodePrefixFindsTheInstalledDevice()
        {
            var repository = (IDeviceRepository2)new ApDeviceRepositoryService(new ApDeviceRepository(new MemoryDirectoryInfo("AP"), null)).GetRepository("AP");
            var apdd = Encoding.UTF8.GetBytes(ApServicesTests.InputModuleWithApPorts);
            await repository.InstallDeviceFromFileAsync(new MemoryFileInfo("IN-4", apdd), CancellationToken.None, null);
            var found = new Found();

            // the catalog items carry the order code in their product only, as the catalog generation makes them
            await repository.SearchAsync("in-", found, CancellationToken.None);

            Assert.Equal("0001_00000064", found.Descriptions.Single().DeviceIdentification.Id);
        }

        /// <summary>The search's result list, as the suite's catalog collects it.</summary>
        private sealed class Found : IAsyncProgress<IDeviceDescription>
        {
            public List<IDeviceDescription> Descriptions { get; } = new List<IDeviceDescription>();

            public Task ReportAsync(IDeviceDescription value)
            {
                Descriptions.Add(value);
                return Task.CompletedTask;
            }

            public Task SupendAsync() => Task.CompletedTask;

            public Task ResumeAsync() => Task.CompletedTask;
        }

        /// <summary>The suite's repository folders: here the AP repository's, in memory.</summary>
        internal sealed class RootService : IDeviceRepositoryRootService
        {
            private readonly IDirectoryInfo _folder;

            public RootService(IDirectoryInfo folder) => _folder = folder;

            public IDirectoryInfo GetRootDirectory(string repositoryName) => repositoryName == "AP" ? _folder : null;
        }

        /// <summary>The host's logger across the process boundary; once the host is gone, each call fails as remoting does.</summary>
        private sealed class HostLogger : ILogger
        {
            public List<string> Messages { get; } = new List<string>();

            public bool Gone { get; set; }

            private Task Log(string message)
            {
                if (Gone)
                {
                    throw new RemotingException("The host process has ended.");
                }

                Messages.Add(message);
                return Task.CompletedTask;
            }

            public bool IsDebugEnabled => Gone ? throw new RemotingException() : true;
            public bool IsInfoEnabled => Gone ? throw new RemotingException() : true;
            public bool IsWarnEnabled => true;
            public bool IsErrorEnabled => true;
            public bool IsFatalEnabled => true;
            public Task DebugAsync(string message) => Log(message);
            public Task DebugAsync(string message, Exception exception) => Log(message);
            public Task InfoAsync(string message) => Log(message);
            public Task InfoAsync(string message, Exception exception) => Log(message);
            public Task WarnAsync(string message) => Log(message);
            public Task WarnAsync(string message, Exception exception) => Log(message);
            public Task ErrorAsync(string message) => Log(message);
            public Task ErrorAsync(string message, Exception exception) => Log(message);
            public Task FatalAsync(string message) => Log(message);
            public Task FatalAsync(string message, Exception exception) => Log(message);
        }
    }
}
