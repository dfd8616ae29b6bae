/*
 * Holds app repository data: a version string alongside a current-version constant, and AppModel
 * entries keyed by Guid, starting empty.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    internal class AppRepositoryData
    {
        public const string CurrentSuiteAppRepositoryVersion = "1.0.3";

        public string RepositoryVersion { get; set; }

        public Dictionary<Guid, AppModel> Apps { get; set; } = new Dictionary<Guid, AppModel>();

    }
}
