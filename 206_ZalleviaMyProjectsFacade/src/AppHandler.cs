/*
 * Wraps the cloud client's app endpoints behind the facade interface. App queries are flattened
 * into a list of AppModel objects built by ConvertToAppModel, and downloads are passed straight
 * through with progress values rescaled. The only state is the cloud client given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.MyProjects.Facade
{
    public class AppHandler: Interfaces.IAppHandler
    {
        /// <summary>
        /// Default instance of <see cref="ICloudClient"/>
        /// </summary>
        private readonly ICloudClient _cloudClient;

        /// <summary>
        /// Constructor for <see cref="AppHandler"/> class
        /// </summary>
        /// <param name="cloudClient"></param>
        public AppHandler(ICloudClient cloudClient)
        {
            // A null client is rejected here, so every later call can use _cloudClient without
            // checking it.
            _cloudClient = cloudClient ?? throw new ArgumentNullException(nameof(cloudClient));
        }

        public async Task<List<AppModel>>  GetAllAppsForParametersAsync(string cultureCode, string manufacturerName, string partNumber, string typeCode, CancellationToken ct = new())
        {
            var x = await _cloudClient.AppHandler.GetAllAppsForParametersAsync(cultureCode, manufacturerName, partNumber, typeCode);
            // Each entry of the result's Values is a sequence of AppInfo. SelectMany flattens them
            // all into one list and converts each item in order.
            return x.Values.SelectMany(t => t.Safe().Select(ConvertToAppModel)).ToList();
        }

        public Task<ServiceResult<string>> DownloadAppAsync(string url, string saveFolder, Action<double> progress, int maxRetries = 3,
            int delayBetweenRetriesMs = 2000, CancellationToken ct = new CancellationToken())
        {
            // Reported fractions are multiplied by 100, so 0.25 reaches the caller as 25.
            // Progress<double> posts each report to the synchronization context captured here, if
            // one exists.
            var p = new Progress<double>(p => progress.Invoke(p * 100));
            return _cloudClient.AppHandler.DownloadAppAsync(url, saveFolder, p, maxRetries, delayBetweenRetriesMs, ct);
        }

        private AppModel ConvertToAppModel(AppInfo appInfo)
        {
            // Every model is marked Remote and Release, with ProductGroup set to unknown.
            // Guid.Parse throws if HashForFas is not a GUID string, and new Uri throws for a
            // relative URL. A URL path ending in /apps/tool.zip gives the FileName tool.zip.
            // Created is the UTC time of conversion.
            var app = new AppModel
            {
                Name = appInfo.AppInfoName,
                Version = appInfo.Version,
                DocumentLocation = ItemLocationType.Remote,
                Manufacturer = appInfo.AppInfoManufacturer,
                DocumentId = Guid.Parse(appInfo.HashForFas),
                SupportedProducts = appInfo.ProductIdentifiers?.Select(p => new SupportedProduct
                {
                    TypeCode = p.TypeCode,
                    ProductGroup = "unknown",
                    PartNumber = p.PartNumber
                }).ToList() ?? new List<SupportedProduct>(),
                FileName = new Uri(appInfo.Url).Segments.Last(),
                Url = appInfo.Url,
                AppReleaseStatus = AppReleaseStatusType.Release,
                Hash = appInfo.Hash,
                MinFirmwareVersion = appInfo.AppInfominFirmwareVersion,
                DateTime = appInfo.DateTime,
                Created = DateTime.UtcNow,
                Identifier = appInfo.AppInfoIdentifier
            };
            // Exactly one en-US localization is added, and its title comes from Name rather than
            // AppInfoName.
            app.Localizations.Add(new Localization
            {
                Language = System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag("en-US"),
                Title = appInfo.Name,
                ReleaseNotes = string.Empty
            });
            return app;
        }
    }
}
