/*
 * Thin wrapper over an injected tool manager; GetTools returns its DeviceToolTokens sequence as
 * is, without filtering.
 */
using System.Collections.Generic;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Rest.Services
{
    internal class ToolService
    {
        private readonly IToolManager _toolManager;

        public ToolService(IToolManager toolManager)
        {
            _toolManager = toolManager;
        }

        public IEnumerable<IToolToken> GetTools()
        {
            return _toolManager.DeviceToolTokens;
        }
    }
}
