/*
 * Holds a tool instance and fetches its services by waiting on the tool's asynchronous service
 * lookup, so callers get a direct return value.
 */
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using System;

namespace Zallevia.ToolSuite.Core.Data
{
    public class ToolInstanceWrapper
    {
        readonly ITool _tool;
        public ITool Tool
        {
            get
            {
                return _tool;
            }
        }

        public ToolInstanceWrapper(ITool tool)
        {
            _tool = tool;
        }

        /// <summary>
        /// Any exception from the lookup or the wait is swallowed, so a failure yields
        /// default(TService), null for reference types.
        /// </summary>
        public TService GetService<TService>()
        {
            try
            {
                return _tool.GetServiceAsync<TService>().ResultEx();
            }
            catch (Exception)
            {
            }
            return default(TService);
        }
    }
}
