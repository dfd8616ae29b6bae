using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml;
using Zallevia.Cloud.Interfaces;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Importer;
using Newtonsoft.Json;
using Zallevia.ToolSuite.Core.Utils.Json;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Deployment;
using Zallevia.ToolSuite.Core.Utils.FluentProcess;
using Zallevia.ToolSuite.Core.Utils.Registry;
using Zallevia.ToolSuite.Core.Utils.DiskSpace;
using Zallevia.ToolSuite.SDK.Threading;
using IAvailabilityHandler = Zallevia.MyProjects.Facade.Interfaces.IAvailabilityHandler;
using IUpdateHandler = Zallevia.MyProjects.Facade.Interfaces.IUpdateHandler;

namespace Zallevia.ToolSuite.Core.Managers.Updating
{
    using Configuration = Zallevia.Cloud.Interfaces.Configuration;
    /// <summary>
    /// Written for this build from its callers and its implementation UpdateManager.
    /// </summary>
    public interface IUpdateManager
    {
        bool OnlySecurePackages { get; set; }
        bool DevelopmentDeployment { get; }
        string UpdateFile { get; }
        bool LingerPackages { get; set; }
        bool RestartOnlyRequested { get; set; }
        Task<IEnumerable<UpdateInfo>> GetUpdateInfosAsync(Guid typeGuid);
        Task<IEnumerable<UpdateInfo>> GetInitUpdateInfosAsync(Guid typeGuid);
        (UpdateResult.UpdateConclusion, string?) GetUpdate(DocumentInfo[] documents, IProgress<int> progress, CancellationToken token, Func<bool> continueWith = null, Func<bool> checkIfNotify = null, bool isNewInstall = false);
        void ClearUpdateData();
        string InstallDocument(CancellationToken ct, bool asAdmin = true);
        bool PostInstall(CancellationToken ct);
        void InstallFromFile(string path, bool isTemporaryFile = false);
        void InitiateAvailableUpdate(bool shadowCopy = false);
        void PrepareImport(Uri importUri, ImporterType importerType, Uri projectPath);
        bool CheckMultiInstances();
        Task InstallAvailableUpdateAsync(string launchFileName, bool restartOnly);
        bool GetUninstall(string name, bool checkOnly = false);
        string DecodeInstallLogs(string log, string secondaryLog = null);
        Task InitSystemInfoAsync();
        Task<List<Configuration>> GetCurrentConfigurationAsync();
        Task<List<Configuration>> GetConfigurationForTelemetryStartupEvent();
        List<Configuration> GetVersions();
        string CheckSpaceRequirements(long size);
        void RestartRestApiForInstalls();
        void GeneratePackageFromRecipe(string recipe, string tempDir);
        Task<bool> CheckCloudAvailabilityAsync();
        Task<string> GetReleasedateAsync(string versionString, string elementName);

        /// <summary>
        /// The versions of the CODESYS installations found on this computer; the suite compares a loaded project's
        /// CODESYS program versions with them.
        /// </summary>
        IEnumerable<Version> CodesysVersions { get; }
    }
}
