using System;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;

namespace Suite.TestTool
{
    /// <summary>
    /// A tool that only follows its life cycle: each step sets its state and raises StateChanged.
    /// </summary>
    public class EchoTool : ITool
    {
        public event EventHandler<ToolStateEventArgs> StateChanged;

        public ToolState State { get; private set; }

        public Task InitializeAsync(IHost host) => Change(ToolState.Initialized);

        public Task StartAsync() => Change(ToolState.Started);

        public Task StopAsync() => Change(ToolState.Stopped);

        public Task<TService> GetServiceAsync<TService>() => Task.FromResult(default(TService));

        public void Dispose()
        {
        }

        private Task Change(ToolState state)
        {
            State = state;
            StateChanged?.Invoke(this, new ToolStateEventArgs { State = state });
            return Task.CompletedTask;
        }
    }

    public class EchoToolManifest : DeviceToolManifest
    {
        public static readonly Guid Guid = new Guid("3d5a1f0e-6b0c-4a55-9a6b-1c0a7e2f4d11");

        public EchoToolManifest()
        {
            Id = "Suite.TestTool.Echo";
            Version = "1.0";
            ToolGuid = Guid;
            BusinessLogicAssemblyPath = "Suite.TestTool.Manifest.dll";
            // The product the suite's catalog lists for this tool.
            Metadata.Add("CatalogV2.0", "{\"CatalogItems\":[{\"ToolGuid\":\"" + Guid + "\",\"OrderCode\":\"ECHO-1\",\"PartNumber\":\"4711\",\"State\":\"Valid\"}]}");
        }

        public override bool Maintains(string typecode) => false;
    }

    public class EchoFunctionToolManifest : FunctionToolManifest
    {
        public static readonly Guid Guid = new Guid("7c21b4e9-02f7-4d1c-8c1e-5a9f3b6d2e20");

        public EchoFunctionToolManifest()
        {
            Id = "Suite.TestTool.EchoFunction";
            Version = "1.0";
            ToolGuid = Guid;
            BusinessLogicAssemblyPath = "Suite.TestTool.Manifest.dll";
        }
    }
}
