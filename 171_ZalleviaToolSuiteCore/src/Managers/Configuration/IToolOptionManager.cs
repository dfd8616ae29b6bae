/*
 * Gives access to option services keyed by tool Guid, and lists tool and extension Guids with
 * their names. It also initializes and stores the option configuration; TryGetToolOptionService
 * reports through its bool result whether a service came back.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public interface IToolOptionManager
    {
        bool TryGetToolOptionService(Guid toolGuid, out ToolOptionService toolOptionService);

        bool ToolOptionExists(Guid toolGuid, string optionName);

        IEnumerable<Guid> GetToolGuids();

        string GetToolName(Guid toolGuid);

        IEnumerable<Guid> GetExtensionGuids();

        string GetExtensionName(Guid toolGuid);

        void Initialize(bool canThrow = false);

        void StoreConfiguration();
    }
}
