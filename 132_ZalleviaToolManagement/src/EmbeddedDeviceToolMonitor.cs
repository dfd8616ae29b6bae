/*
 * Runs an embedded device tool without a hosting monitor. Activation asks the factory for an
 * instance by the token's tool GUID and keeps it. Deactivation drops that reference, so a later
 * activation can create a new instance.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolManagement
{
    internal sealed class EmbeddedDeviceToolMonitor : ToolMonitor
    {
        private readonly IDeviceToolFactory _factory;
        
        private ITool _instance;

        public EmbeddedDeviceToolMonitor(IDeviceToolFactory factory, IToolToken token)
            : base(token)
        {
            _factory = factory;
        }

        public override ITool Instance
        {
            get { return _instance; }
        }

        protected override IsolationContext GetIsolationContext()
        {
            // Always returns the shared default context, because there is no hosting monitor to
            // ask.
            return ToolManagement.IsolationContext.Default;
        }

        protected internal async override Task DeactivateAsync()
        {
            _instance = null;

            await Task.CompletedTask;
        }

        protected internal override Task<ITool> ActivateAsync(IsolationType isolationType)
        {
            // Both public overloads ignore their argument and share the private activation path.
            return ActivateAsync();
        }

        protected internal override Task<ITool> ActivateAsync(IsolationContext isolationContext)
        {
            return ActivateAsync();
        }

        private async Task<ITool> ActivateAsync()
        {
            if (_instance != null) 
            { 
                // This is thrown on a second activation with no DeactivateAsync in between.
                throw new InvalidOperationException("Instance already created!");
            }

            await TaskContext.ToThreadPool();

            // Token.Manifest is read here at activation time, not at construction, so the current
            // manifest decides the GUID.
            _instance = _factory.CreateInstance(Token.Manifest.ToolGuid);

            return _instance;
        }
    }
}
