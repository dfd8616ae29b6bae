/*
 * Collects usage telemetry events and metrics and forwards them to a TelemetryProvider built from
 * details the cloud sends, holding them back while that provider is not ready. Initialize prunes
 * expired offline files and starts InitializeTelemetryProviderAsync on the thread pool, which sets
 * _providerState to Initialized, InitializationFailed or Forbidden. TrackEvent and TrackMetric add
 * a name prefix and drop disabled or blacklisted names. They then either pass items straight to
 * the provider or keep them in the pre-collection lists, which after a failed initialization are
 * merged into a gzip-compressed JSON file. A later successful initialization replays the lists and
 * every offline file, while turning off usage analysis, or a refusal from the cloud, erases all
 * stored data. The class also shares in-flight cloud lookups for URLs and API details, so callers
 * that ask at the same time reuse one request.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.ExtensionMethods;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Managers.Logger;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.SDK.Threading;
using log4net.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using ITelemetryHandler = Zallevia.MyProjects.Facade.Interfaces.ITelemetryHandler;

namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    using File = System.IO.File;
    using Configuration = Zallevia.Cloud.Interfaces.Configuration;
    /// <summary>
    /// Tracks its lifecycle in _providerState: it starts as NotInitialized, and Initialize moves it
    /// on. Until the state is Initialized, tracked items are only buffered or written to offline
    /// files.
    /// </summary>
    public class TelemetryManager : ITelemetryManager
    {
        #region Attributes

        /// <summary>
        /// Folder that holds the offline telemetry files and is also passed to the
        /// TelemetryProvider. DeleteAllFiles empties every file in it, whatever its name.
        /// </summary>
        private static readonly string TelemetryPath = Path.Combine(PathManager.ApplicationDataPath, "Telemetry");

        /// <summary>
        /// An offline file whose SessionStart lies this many whole days in the past is deleted at
        /// startup instead of being replayed.
        /// </summary>
        private const int ExpiryDays = 2;
        /// <summary>
        /// Number of buffered events plus metrics that triggers a write to the offline file, and
        /// only after a failed initialization.
        /// </summary>
        private const int WriteInterval = 30;
        /// <summary>
        /// Every offline file name starts with this prefix, and GetFilePathsByPrefix finds files by
        /// it.
        /// </summary>
        private const string FilePrefix = "OfflineTelemetry";

        private readonly Log _logger = new Log("TelemetryManager");
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Guards the check-and-create of the two URL tasks, so that concurrent callers cannot
        /// start duplicate requests.
        /// </summary>
        private readonly object _syncRoot = new object();
        private readonly string _installationInstanceId;
        private readonly string _applicationVersion;
        private readonly ITelemetryHandler _handler;

        /// <summary>
        /// Starts as the bare prefix path. CreateFileName appends a timestamp suffix when
        /// initialization fails, so each failed session writes its own file.
        /// </summary>
        private string _currentFilePath = Path.Combine(TelemetryPath, FilePrefix);
        /// <summary>
        /// Stays null until the cloud supplies a connection string, which is why every call on it
        /// uses the null-conditional operator.
        /// </summary>
        private TelemetryProvider _provider;
        private TelemetryProviderStateEnum _providerState;
        private List<EventTelemetryParameters> _eventsPreCollected;
        private List<MetricTelemetryParameters> _metricsPreCollected;
        /// <summary>
        /// Exact names that must not be sent. It comes from the cloud and stays null until
        /// initialization succeeds.
        /// </summary>
        private List<string> _nameBlackList;
        /// <summary>
        /// Name prefixes that must not be sent. It is sorted from shortest to longest after
        /// initialization.
        /// </summary>
        private List<string> _prefixBlackList;

        /// <summary>
        /// Task for getting the feedback URL.
        /// It may also contain future requests that had been initiated before.
        /// Note: This is quite a clean solution as simultaneously initiated requests always get executed in only one actual HTTP request.
        /// </summary>
        private Task<string> _feedbackUrlTask;

        /// <summary>
        /// Task for getting the CODESYS installation URL.
        /// It may also contain future requests that had been initiated before.
        /// Note: This is quite a clean solution as simultaneously initiated requests always get executed in only one actual HTTP request.
        /// </summary>
        private Task<string> _codesysInstallationUrlTask;

        /// <summary>
        /// Task for getting the Wibu license details.
        /// It may also contain future requests that had been initiated before.
        /// Note: This is quite a clean solution as simultaneously initiated requests always get executed in only one actual HTTP request.
        /// </summary>
        private Task<ApiDetails> _wibuDetailsTask;

        /// <summary>
        /// Task for getting the PIM details.
        /// It may also contain future requests that had been initiated before.
        /// Note: This is quite a clean solution as simultaneously initiated requests always get executed in only one actual HTTP request.
        /// </summary>
        private Task<ApiDetails> _pimDetailsTask;

        /// <summary>
        /// Contains the application configurations that were gathered at the startup event.
        /// </summary>
        public Task<List<Configuration>> ApplicationConfigurationForStartupEventTask { get; set; }

        #region Properties

        /// <summary>
        /// True once the provider is up and usage analysis is on. Before that, it is true only if
        /// the previous activation succeeded and the cloud has not forbidden telemetry, so nothing
        /// is buffered for a user whose telemetry was never activated.
        /// </summary>
        private bool IsEnabled
        {
            get
            {
                if (_systemInstances.SettingsManager.UsageAnalysis &&
                        _providerState == TelemetryProviderStateEnum.Initialized)
                {
                    return true;
                }

                // Covers the NotInitialized and InitializationFailed states, where items can only
                // be buffered.
                if (_systemInstances.SettingsManager.UsageAnalysis &&
                        _providerState != TelemetryProviderStateEnum.Forbidden &&
                        _systemInstances.SettingsManager.LastTelemetryActivationStatus)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True while tracked items must be buffered rather than sent: telemetry counts as enabled,
        /// but the provider is still uninitialized or its initialization failed.
        /// </summary>
        private bool IsPreCollectEnabled
        {
            get
            {
                if (IsEnabled)
                {
                    if (_providerState == TelemetryProviderStateEnum.NotInitialized ||
                        _providerState == TelemetryProviderStateEnum.InitializationFailed)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #endregion

        #endregion

        /// <param name="installationInstanceId">The installation instance id for the telemetry communication. If empty the telemetry provider will be forbidden.</param>
        /// <param name="applicationVersion">The version number of the actual application. It will be used for the telemetry communication.</param>
        public TelemetryManager(SystemInstancesBase systemInstances, string installationInstanceId, string applicationVersion)
        {
            _systemInstances = systemInstances;
            _installationInstanceId = installationInstanceId;
            _applicationVersion = applicationVersion;
            _providerState = TelemetryProviderStateEnum.NotInitialized;

            // The lists must exist before any TrackEvent or TrackMetric call, because both add to
            // them without a null check.
            RecreatePreCollections();

            // Only a change that switches usage analysis off is acted upon; see
            // OnUsageAnalysisChanged.
            _systemInstances.SettingsManager.OnSettingChanged += OnUsageAnalysisChanged;

            _handler = _systemInstances.Create<ITelemetryHandler>();

            // Starts both URL lookups right away and discards the tasks. Later getter calls then
            // reuse the request in flight or its result instead of starting a new one.
            GetFeedbackUrlAsync();
            GetCodesysInstallationUrlAsync();
        }

        #region Methods

        /// <summary>
        /// Runs on the thread pool and ends in one of three states. Without network, without
        /// details, or on an HttpRequestException the state becomes InitializationFailed, so a
        /// later Initialize call can retry. An empty connection string, or any other exception,
        /// makes it Forbidden for the rest of the session.
        /// </summary>
        private async Task InitializeTelemetryProviderAsync()
        {
            try
            {
                await TaskContext.ToThreadPool();

                if (!IsNetworkAvailable())
                {
                    InitializationFailed();
                    return;
                }

                // The installation id is URL-encoded because the handler receives it as a value
                // for a request.
                var telemetryDetails = await _handler.GetTelemetryDetailsAsync(HttpUtility.UrlEncode(_installationInstanceId), _applicationVersion);

                if (telemetryDetails == null)
                {
                    InitializationFailed();
                    return;
                }

                // An empty connection string is the cloud's signal to refuse telemetry. The
                // refusal is saved in LastTelemetryActivationStatus, so IsEnabled stays false next
                // session until the cloud accepts again, and all buffered and offline data is
                // removed.
                if (string.IsNullOrEmpty(telemetryDetails.ConnectionString))
                {
                    _logger.Info("Telemetry is disabled by the Cloud.");
                    _providerState = TelemetryProviderStateEnum.Forbidden;
                    _systemInstances.SettingsManager.LastTelemetryActivationStatus = false;
                    RemoveTelemetry();
                    return;
                }

                // A new GUID is created on each initialization and handed to the provider
                // alongside the installation id.
                _provider = new TelemetryProvider(telemetryDetails.ConnectionString, _installationInstanceId, Guid.NewGuid().ToString(), _applicationVersion, TelemetryPath);
                _nameBlackList = telemetryDetails.NameBlackList;
                _prefixBlackList = telemetryDetails.PrefixBlackList;

                _providerState = TelemetryProviderStateEnum.Initialized;
                _logger.Info("InitializeTelemetryProviderAsync(): TelemetryProvider is initialized.");
                // Saving true here lets the next session buffer items before its own
                // initialization completes, because IsEnabled accepts that status.
                _systemInstances.SettingsManager.LastTelemetryActivationStatus = true;

                // Sorted before the flushes, because they filter through IsBlackListed, which goes
                // through the prefixes in list order.
                SortPrefixBlackListByStringLength();

                // The in-memory buffer is replayed first and the offline files after it. Both are
                // filtered by the blacklists just received.
                FlushPreCollections();
                FlushFiles();
            }
            catch (HttpRequestException)
            {
                InitializationFailed();
            }
            catch (Exception ex)
            {
                _providerState = TelemetryProviderStateEnum.Forbidden;
                _logger.Error(nameof(InitializeTelemetryProviderAsync), ex);
            }
        }

        /// <summary>
        /// Any exception from the network query counts as no network, so initialization fails and
        /// can be retried instead of being forbidden.
        /// </summary>
        private bool IsNetworkAvailable()
        {
            try
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(IsNetworkAvailable), ex);
            }

            return false;
        }

        private List<string> GetFilePathsByPrefix()
        {
            // Matches only file names that start with FilePrefix, the current session's file
            // included. Directory.GetFiles throws if the folder is missing, and each caller
            // catches that.
            return Directory.GetFiles(TelemetryPath).Where(w => Path.GetFileName(w).StartsWith(FilePrefix)).ToList();
        }

        private void RecreatePreCollections()
        {
            _eventsPreCollected = new List<EventTelemetryParameters>();
            _metricsPreCollected = new List<MetricTelemetryParameters>();
        }

        /// <summary>
        /// The buffers are replaced only after the replay succeeds. If it throws, the items stay
        /// buffered and the error is only logged.
        /// </summary>
        private void FlushPreCollections()
        {
            try
            {
                FlushNonBlackListed(_eventsPreCollected, _metricsPreCollected);
                RecreatePreCollections();
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(FlushPreCollections), ex);
            }
        }

        /// <summary>
        /// A file is deleted only after its contents were handed to the provider. A file that
        /// ReadFile cannot parse has already been deleted there and returns null, so it is skipped.
        /// </summary>
        private void FlushFiles()
        {
            try
            {
                var filePaths = GetFilePathsByPrefix();

                if (!filePaths.Any())
                {
                    return;
                }

                foreach (var filePath in filePaths)
                {
                    var offlineTelemetry = ReadFile(filePath);

                    if (offlineTelemetry != null)
                    {
                        FlushNonBlackListed(offlineTelemetry.Events, offlineTelemetry.Metrics);
                        DeleteFile(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(FlushFiles), ex);
            }
        }

        /// <summary>
        /// Filters again at replay time, because items buffered before initialization passed
        /// IsBlackListed while both lists were still null and nothing matched. Stored timestamps
        /// are passed along, so replayed items keep their original time.
        /// </summary>
        private void FlushNonBlackListed(List<EventTelemetryParameters> events, List<MetricTelemetryParameters> metrics)
        {
            foreach (var eventTelemetryParameters in events.Where(w => !IsBlackListed(w.Name)))
            {
                _provider?.TrackEvent(eventTelemetryParameters.Name, eventTelemetryParameters.Properties, eventTelemetryParameters.Metrics, eventTelemetryParameters.TimeStamp);
            }

            foreach (var metricTelemetryParameters in metrics.Where(w => !IsBlackListed(w.Name)))
            {
                _provider?.TrackMetric(metricTelemetryParameters.Name, metricTelemetryParameters.Value, metricTelemetryParameters.Properties, metricTelemetryParameters.TimeStamp);
            }

            _provider?.Flush();
        }

        private void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"{nameof(DeleteFile)}: Failed to delete file: {path}", ex);
            }
        }

        /// <summary>
        /// Reverses WriteFile: gunzips the whole file into memory and deserializes it as UTF-8
        /// JSON. A missing file gives null, and any read or parse error also deletes the file as
        /// corrupt, so callers then start from an empty file.
        /// </summary>
        private OfflineTelemetry ReadFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }

                using (var fileStream = new FileStream(path, FileMode.Open))
                {
                    using (var zip = new GZipStream(fileStream, CompressionMode.Decompress))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            zip.CopyTo(memoryStream);
                            memoryStream.Position = 0;
                            return JsonConvert.DeserializeObject<OfflineTelemetry>(Encoding.UTF8.GetString(memoryStream.ToBytes()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(ReadFile), ex);
                _logger.Warn($"{nameof(ReadFile)}: File {path} is corrupt and will be deleted.");
                DeleteFile(path);
            }

            return null;
        }

        /// <summary>
        /// Rewrites the whole current file each time. GetOfflineTelemetry first merges its existing
        /// contents with the buffer, and FileMode.Create then overwrites it. The buffers are
        /// cleared only if writing succeeded, so a failed write keeps the items for the next try.
        /// </summary>
        private void WriteFile()
        {
            try
            {
                var offlineTelemetry = GetOfflineTelemetry();

                using (var fileStream = new FileStream(_currentFilePath, FileMode.Create))
                {
                    using (var zip = new GZipStream(fileStream, CompressionMode.Compress))
                    {
                        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(offlineTelemetry));
                        zip.Write(bytes, 0, bytes.Length);
                    }
                }

                RecreatePreCollections();
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(WriteFile), ex);
            }
        }

        /// <summary>
        /// The existing file's data comes first and the buffered items are appended to it, so the
        /// file grows across writes within one session.
        /// </summary>
        private OfflineTelemetry GetOfflineTelemetry()
        {
            var offlineTelemetry = ReadFile(_currentFilePath) ?? new OfflineTelemetry()
            {
                Events = new List<EventTelemetryParameters>(),
                Metrics = new List<MetricTelemetryParameters>()
            };

            offlineTelemetry.Events.AddRange(_eventsPreCollected);
            offlineTelemetry.Metrics.AddRange(_metricsPreCollected);

            // SessionStart is set only on the first write, as the earliest timestamp among all
            // events and metrics. Later merges keep it, and DeleteFilesByExpiryDays measures a
            // file's age from it.
            if (!offlineTelemetry.SessionStart.HasValue)
            {
                offlineTelemetry.SessionStart = offlineTelemetry.Events.Select(s => s.TimeStamp)
                                                                       .Concat(
                                                                               offlineTelemetry.Metrics.Select(
                                                                                       s => s.TimeStamp))
                                                                       .Min();
            }

            return offlineTelemetry;
        }

        /// <summary>
        /// Shorter prefixes match more names, so checking them first lets IsBlackListed return
        /// earlier. Lists with fewer than two entries are left as they are.
        /// </summary>
        private void SortPrefixBlackListByStringLength()
        {
            if (_prefixBlackList != null && _prefixBlackList.Count > 1)
            {
                _prefixBlackList.Sort(delegate(string x, string y)
                {
                    return x.Length.CompareTo(y.Length);
                });
            }
        }

        /// <summary>
        /// Checks prefixes before exact names. When both lists are null, which is the case before a
        /// successful initialization, every name passes.
        /// </summary>
        private bool IsBlackListed(string name)
        {
            if (_prefixBlackList != null)
            {
                foreach (var s in _prefixBlackList)
                {
                    if (name.StartsWith(s))
                    {
                        return true;
                    }
                }
            }

            if (_nameBlackList == null || _nameBlackList.Count == 0)
            {
                return false;
            }

            if (_nameBlackList.Contains(name))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only after a failed initialization does the buffer go to disk, for example once 18
        /// events and 12 metrics add up to 30. While still NotInitialized, items stay in memory
        /// until the provider is ready or Flush runs.
        /// </summary>
        private void WriteFileIfNeeded()
        {
            if (_providerState == TelemetryProviderStateEnum.InitializationFailed &&
                _eventsPreCollected.Count + _metricsPreCollected.Count >= WriteInterval)
            {
                WriteFile();
            }
        }

        /// <summary>
        /// A timestamped file name is needed only when the last activation succeeded, because
        /// otherwise IsEnabled is false in this state and nothing is buffered to write.
        /// </summary>
        private void InitializationFailed()
        {
            _providerState = TelemetryProviderStateEnum.InitializationFailed;

            if (_systemInstances.SettingsManager.LastTelemetryActivationStatus)
            {
                CreateFileName();
            }

            _logger.Warn("TelemetryProvider initialization failed.");
        }

        private void CreateFileName()
        {
            try
            {
                var now = DateTime.Now;
                // Produces a suffix of the form _yyyyMMdd_HHmmssfff from local time, so a later
                // failure in another session gets a different file name.
                var suffix = $"_{now.Year}{now.Month:00}{now.Day:00}_{now.Hour:00}{now.Minute:00}{now.Second:00}{now.Millisecond:000}";
                _currentFilePath += suffix;
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(CreateFileName), ex);
            }
        }

        /// <summary>
        /// Runs at startup while the folder already exists. A file with no SessionStart, or one at
        /// least two whole days old, is deleted. TimeSpan.Days truncates, so a file that is 47
        /// hours old reports 1 day and is kept.
        /// </summary>
        private void DeleteFilesByExpiryDays()
        {
            try
            {
                var filePaths = GetFilePathsByPrefix();

                if (!filePaths.Any())
                {
                    return;
                }

                foreach (var filePath in filePaths)
                {
                    var offlineTelemetry = ReadFile(filePath);

                    if (offlineTelemetry != null)
                    {
                        if (offlineTelemetry.SessionStart == null ||
                            (DateTimeOffset.Now - offlineTelemetry.SessionStart).Value.Days >= ExpiryDays)
                        {
                            DeleteFile(filePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(DeleteFilesByExpiryDays), ex);
            }
        }

        /// <summary>
        /// Unlike the prefix-based lookups, this removes every file in the telemetry folder.
        /// </summary>
        private void DeleteAllFiles()
        {
            try
            {
                var filePaths = Directory.GetFiles(TelemetryPath).ToList();

                if (!filePaths.Any())
                {
                    return;
                }

                foreach (var filePath in filePaths)
                {
                    DeleteFile(filePath);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(DeleteAllFiles), ex);
            }
        }

        /// <summary>
        /// Turns off the telemetry and deletes all telemetry data and telemetry offline files.
        /// </summary>
        private void RemoveTelemetry()
        {
            _provider?.ResetChannel();
            RecreatePreCollections();
            DeleteAllFiles();
        }
        #endregion

        #region Events

        /// <summary>
        /// Reacts only when usage analysis is switched off. Switching it back on changes IsEnabled,
        /// but nothing here starts initialization.
        /// </summary>
        private void OnUsageAnalysisChanged(SettingChangedEventArgs eventArgs)
        {
            try
            {
                if (eventArgs.SettingName == nameof(_systemInstances.SettingsManager.UsageAnalysis) &&
                    !_systemInstances.SettingsManager.UsageAnalysis)
                {
                    RemoveTelemetry();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(OnUsageAnalysisChanged), ex);
            }
        }

        #endregion

        #region IManager Members

        /// <summary>
        /// Returns early once the state is final, so only NotInitialized or InitializationFailed
        /// lead to another attempt. An empty installation id forbids telemetry without touching the
        /// folder.
        /// </summary>
        public void Initialize()
        {
            if (_providerState == TelemetryProviderStateEnum.Initialized ||
                _providerState == TelemetryProviderStateEnum.Forbidden)
            {
                return;
            }

            if (string.IsNullOrEmpty(_installationInstanceId))
            {
                _providerState = TelemetryProviderStateEnum.Forbidden;
                return;
            }

            // Expired files are pruned only when the folder already exists, since a newly created
            // folder is empty.
            if (!Directory.Exists(TelemetryPath))
            {
                Directory.CreateDirectory(TelemetryPath);
            }
            else
            {
                DeleteFilesByExpiryDays();
            }

            // Not awaited: Initialize returns at once, and the returned task is passed to
            // ApplyExceptionHandler.
            var initializeTask = InitializeTelemetryProviderAsync();

            initializeTask.ApplyExceptionHandler();
        }

        #endregion

        #region ITelemetryManager Members

        /// <summary>
        /// Cheap early rejection before anything is buffered or sent. IsBlackListed passes
        /// everything until the blacklists arrive.
        /// </summary>
        private bool IsTrackable(string name)
        {
            if (!IsEnabled)
            {
                return false;
            }

            if (IsBlackListed(name))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// A null prefix falls back to TelemetryNames.Suite, while an empty string adds no prefix
        /// at all. Trim removes only outer whitespace, so "Tool." and "Start " give "Tool.Start".
        /// </summary>
        public string GetNameWithPrefix(string name, string specialPrefix)
        {
            return (specialPrefix == null ? TelemetryNames.Suite + name : specialPrefix + name).Trim();
        }

        public void TrackEvent(string eventName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null, DateTimeOffset? timeStamp = default, string specialPrefix = null)
        {
            try
            {
                eventName = GetNameWithPrefix(eventName, specialPrefix);

                // We prevent that black listed properties will be send but we must consider the black list
                // in the telemetry provider, too because of cases where the name of the event will not be known
                // at this point like with exceptions for example.
                if (!IsTrackable(eventName))
                {
                    return;
                }

                if (IsPreCollectEnabled)
                {
                    // A missing timestamp is filled with the current time when buffering, so
                    // replayed items keep the time of the call rather than the time of the flush.
                    _eventsPreCollected.Add(new EventTelemetryParameters(eventName, timeStamp ?? DateTimeOffset.Now, properties, metrics));
                    WriteFileIfNeeded();
                    return;
                }

                // Reached only when the state is Initialized, because IsTrackable and
                // IsPreCollectEnabled have rejected or diverted every other case. Here a null
                // timestamp is passed straight through.
                _provider?.TrackEvent(eventName, properties, metrics, timeStamp);
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(TrackEvent), ex);
            }
        }

        public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null, DateTimeOffset? timeStamp = default, string specialPrefix = null)
        {
            try
            {
                metricName = GetNameWithPrefix(metricName, specialPrefix);

                // We prevent that black listed properties will be send but we must consider the black list
                // in the telemetry provider, too because of cases where the name of the event will not be known
                // at this point like with exceptions for example.
                if (!IsTrackable(metricName))
                {
                    return;
                }

                if (IsPreCollectEnabled)
                {
                    // As with events, a missing timestamp becomes the time of the call so the
                    // buffered metric keeps it.
                    _metricsPreCollected.Add(new MetricTelemetryParameters(metricName, value,
                        timeStamp ?? DateTimeOffset.Now, properties));
                    WriteFileIfNeeded();
                    return;
                }

                _provider?.TrackMetric(metricName, value, properties, timeStamp);
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(TrackMetric), ex);
            }
        }

        /// <summary>
        /// With a ready provider, this flushes it. Otherwise non-empty buffers are written to
        /// _currentFilePath, which is still the bare prefix path unless an initialization failure
        /// has added a suffix.
        /// </summary>
        public void Flush()
        {
            try
            {
                if (_providerState == TelemetryProviderStateEnum.Initialized)
                {
                    _provider?.Flush();
                    return;
                }

                if (IsEnabled)
                {
                    if (_eventsPreCollected.Count > 0 || _metricsPreCollected.Count > 0)
                    {
                        WriteFile();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(nameof(Flush), ex);
            }
        }

        /// <summary>
        /// Returns the feedback url.
        /// </summary>
        public Task<string> GetFeedbackUrlAsync()
        {
            // Keeps the task while it is still running or has completed with a non-empty URL.
            // DoGetFeedbackUrlAsync turns every failure into string.Empty, so only a failed
            // request is retried, and reading Result cannot throw. A null result is not empty and
            // is kept.
            lock (_syncRoot)
            {
                if (_feedbackUrlTask != null && (!_feedbackUrlTask.IsCompleted || _feedbackUrlTask.Result != string.Empty))
                {
                    // Return the existing task
                    return _feedbackUrlTask;
                }

                return _feedbackUrlTask = DoGetFeedbackUrlAsync();
            }
        }

        private async Task<string> DoGetFeedbackUrlAsync()
        {
            try
            {
                var sw = Stopwatch.StartNew();

                // A timeout is logged apart from other failures, but both give string.Empty. The
                // getter treats that value as the signal to try again.
                var feedbackUrl = await _handler.GetFeedbackUrlAsync().ApplyTimeout(10);
                _logger.Info($"Got feedback URL in {sw.ElapsedMilliseconds}ms");

                return feedbackUrl;
            }
            catch (TimeoutException)
            {
                _logger.Error("Gathering feedback URL ran into timeout");
                return string.Empty;
            }
            catch (Exception ex)
            {
                _logger.Error($"Unable to gather feedback URL: ", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the CODESYS installation URL.
        /// </summary>
        public Task<string> GetCodesysInstallationUrlAsync()
        {
            lock (_syncRoot)
            {
                // Same reuse rule as GetFeedbackUrlAsync: a task that is still running or has a
                // non-empty result is shared, while an empty result from a failed request triggers
                // a new one.
                if (_codesysInstallationUrlTask != null &&
                    (!_codesysInstallationUrlTask.IsCompleted || _codesysInstallationUrlTask.Result != string.Empty))
                {
                    // Return the existing task
                    return _codesysInstallationUrlTask;
                }

                return _codesysInstallationUrlTask = DoCodesysInstallationUrlAsync();
            }
        }

        private async Task<string> DoCodesysInstallationUrlAsync()
        {
            try
            {
                var sw = Stopwatch.StartNew();

                // Every failure, timeout included, gives string.Empty. That lets the getter retry,
                // and the returned task never faults.
                var codesysInstallationUrl = await _handler.GetCodesysInstallationUrlAsync().ApplyTimeout(10);
                _logger.Info($"Got CODESYS installation URL in {sw.ElapsedMilliseconds}ms");

                return codesysInstallationUrl;
            }
            catch (TimeoutException)
            {
                _logger.Error("Gathering Codesys installation URL ran into timeout");
                return string.Empty;
            }
            catch (Exception ex)
            {
                _logger.Error($"Unable to gather Codesys installation URL: ", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets information from the cloud about the current state of the account of the user that logs in in the Codesys Installer.
        /// </summary>
        public Task<LoginDetails> GetLoginDetailsAsync()
        {
            // Creates a new handler on each call and caches nothing, so every caller triggers its
            // own request.
            var handler = _systemInstances.Create<ITelemetryHandler>();
            return handler.GetLoginDetailsAsync();
        }

        /// <summary>
        /// Returns the Wibu details.
        /// </summary>
        public Task<ApiDetails> GetWibuDetailsAsync()
        {
            // Shares the task while it runs or once it has produced details. A null result, which
            // DoWibuDetailsAsync returns on any failure, causes a new request. Unlike the URL
            // getters, this check does not take _syncRoot.
            if (_wibuDetailsTask != null && (!_wibuDetailsTask.IsCompleted || _wibuDetailsTask.Result != null))
            {
                // Return the existing task
                return _wibuDetailsTask;
            }

            return _wibuDetailsTask = DoWibuDetailsAsync();
        }

        private async Task<ApiDetails> DoWibuDetailsAsync()
        {
            try
            {
                var sw = Stopwatch.StartNew();

                // Timeouts and other exceptions both give null instead of faulting, which the
                // getter reads as a reason to retry.
                var apiDetails = await _handler.GetWibuDetailsAsync().ApplyTimeout(10);
                _logger.Info($"Got Wibu Details in {sw.ElapsedMilliseconds}ms");

                return apiDetails;
            }
            catch (TimeoutException)
            {
                _logger.Error("Gathering Wibu Details ran into timeout");
                return null;
            }
            catch (Exception ex)
            {
                _logger.Error($"Unable to gather Wibu Details: ", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the PIM details.
        /// </summary>
        public Task<ApiDetails> GetPimDetailsAsync()
        {
            // Same rule as GetWibuDetailsAsync: a running or non-null task is reused, and a null
            // result starts a new lookup.
            if (_pimDetailsTask != null && (!_pimDetailsTask.IsCompleted || _pimDetailsTask.Result != null))
            {
                // Return the existing task
                return _pimDetailsTask;
            }

            return _pimDetailsTask = DoPimDetailsAsync();
        }

        private async Task<ApiDetails> DoPimDetailsAsync()
        {
            try
            {
                var sw = Stopwatch.StartNew();

                // Every failure gives null, so the task completes normally and the getter can
                // safely read Result and retry.
                var apiDetails = await _handler.GetPimDetailsAsync().ApplyTimeout(10);
                _logger.Info($"Got PIM Details in {sw.ElapsedMilliseconds}ms");

                return apiDetails;
            }
            catch (TimeoutException)
            {
                _logger.Error("Gathering PIM Details ran into timeout");
                return null;
            }
            catch (Exception ex)
            {
                _logger.Error($"Unable to gather PIM Details: ", ex);
                return null;
            }
        }
        #endregion
    }
}
