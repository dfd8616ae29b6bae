/*
 * Builds the help tab's tiles: a suite tile and a video tile made once from images beside the
 * executing assembly, plus tiles described by JSON in tool manifest metadata. Function tools'
 * "HelpTile_V0.1" entries go to MainItems. Device tools go to ToolItems and use "HelpTile_V0.2",
 * which may list several tiles, in preference to "HelpTile_V0.1". Each refresh clears and rebuilds
 * both lists, and the mediator message "RefreshToolHelpTopics" triggers it on the UI thread. A
 * tile uses the UI language or falls back to English, and it becomes an HTML or CHM tile by its
 * file name.
 */
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Help;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Zallevia.ToolSuite.ViewModels.Help
{
    public class HelpViewModel : BindableBase
    {
        /// <summary>
        /// Stripped from displayed titles only; AutomationId keeps the full title.
        /// </summary>
        private const string PrefixToRemove = "Zallevia ";

        /// <summary>
        /// Captured on the constructing thread; the message sink marshals refreshes onto its
        /// dispatcher, so the view model is expected to be created on the UI thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private readonly SystemInstances _systemInstances;
        private HelpTileViewModel _selectedItem;

        /// <summary>
        /// Built once and re-added on every refresh, so the same two instances always head
        /// MainItems.
        /// </summary>
        private readonly HelpTileViewModel _suiteHelpTileViewModel;
        private readonly HelpTileViewModel _videoHelpTileViewModel;

        /// <summary>
        /// Help tiles of the Suite and the function tools
        /// </summary>
        public ObservableCollection<HelpTileViewModel> MainItems { get; } = new ObservableCollection<HelpTileViewModel>();
        /// <summary>
        /// Help tiles of the opened device tools
        /// </summary>
        public ObservableCollection<HelpTileViewModel> ToolItems { get; } = new ObservableCollection<HelpTileViewModel>();

        public HelpViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            // Registration lets the mediator deliver "RefreshToolHelpTopics" to the attributed
            // method below.
            _systemInstances.Mediator.Register(this);
            // The suite tile is described in code rather than by a manifest and is rooted at the
            // assembly's folder; a missing image file makes this constructor throw.
            _suiteHelpTileViewModel = GetHelpTileViewModel(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), CreateSuiteHelpTileInformation());
            _videoHelpTileViewModel = CreateVideoHelpTileViewModel();
            RefreshToolHelpTopics();
        }

        public HelpTileViewModel SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        public bool SetFocus { get; set; }

        /// <summary>
        /// The message payload is ignored.
        /// </summary>
        [MediatorMessageSink("RefreshToolHelpTopics")]
        public void RefreshToolHelpTopics(bool dummy)
        {
            // this gets called from multiple threads, so calls from other threads are passed on to the UI thread
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                // Dispatcher.Invoke is synchronous, so a caller on another thread waits until the
                // lists are rebuilt.
                _uiContext.Dispatcher.Invoke(RefreshToolHelpTopics);
                return;
            }

            RefreshToolHelpTopics();
        }

        private void RefreshToolHelpTopics()
        {
            // Clearing both lists first drops the tiles of tools that are no longer present before
            // everything is re-added.
            MainItems.Clear();
            ToolItems.Clear();
            MainItems.Add(_suiteHelpTileViewModel);
            MainItems.Add(_videoHelpTileViewModel);

            foreach (var toolToken in _systemInstances.ToolManager.FunctionToolTokens)
            {
                // process only tools with help tile information
                if (!toolToken.Manifest.Metadata.ContainsKey("HelpTile_V0.1"))
                {
                    continue;
                }

                AddUniqueItems(MainItems, GetHelpTileViewModelList(toolToken.ManifestBasePath, toolToken.Manifest.Metadata["HelpTile_V0.1"]));
            }

            foreach (var toolToken in _systemInstances.ToolManager.DeviceToolTokens)
            {
                // A device tool that has both keys contributes only its V0.2 tiles.
                if (toolToken.Manifest.Metadata.ContainsKey("HelpTile_V0.2"))
                {
                    AddUniqueItems(ToolItems, GetHelpTileViewModelList(toolToken.ManifestBasePath, toolToken.Manifest.Metadata["HelpTile_V0.2"], true));
                }
                else if (toolToken.Manifest.Metadata.ContainsKey("HelpTile_V0.1"))
                {
                    AddUniqueItems(ToolItems, GetHelpTileViewModelList(toolToken.ManifestBasePath, toolToken.Manifest.Metadata["HelpTile_V0.1"]));
                }
            }
        }

        private static HelpTileInformation CreateSuiteHelpTileInformation()
        {
            var suiteHelpInfo = new HelpTileInformation
            {
                HelpRootFolder = Path.Combine("Help", "Zallevia.ToolSuite"),
            };
            // Each language needs Help/Zallevia.ToolSuite/<lang>/Zallevia.ToolSuite.png beside the
            // assembly; the HelpFileName "index.html" makes the suite tile an HTML tile.
            var languageList = new[] { "de", "en", "zh" };

            foreach (var lang in languageList)
            {
                var langInfo = new LangInfo
                {
                    Language = lang,
                    OrderId = 0,
                    Title = Properties.Resources.Suite_WelmeTor,
                    Description = Properties.Resources.Suite_AutomationSuiteHelpDescription,
                    HelpFileName = "index.html",
                    Page = "",
                    Bookmark = ""
                };

                var path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!, suiteHelpInfo.HelpRootFolder, lang, "Zallevia.ToolSuite.png");
                byte[] targetBytes;
                using (var targetStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The array is sized to the file length and wrapped by a fixed-size
                    // MemoryStream, so the copy fills it exactly.
                    targetBytes = new byte[targetStream.Length];
                    using (var imageStream = new MemoryStream(targetBytes))
                    {
                        targetStream.CopyTo(imageStream);
                    }
                }

                // Stored as base64 because LangInfo.Image is a string; GetHelpTileViewModel
                // decodes it back to bytes.
                langInfo.Image = Convert.ToBase64String(targetBytes);

                suiteHelpInfo.LangList.Add(langInfo);
            }

            return suiteHelpInfo;
        }

        /// <summary>
        /// Unlike the suite tile, the video tile uses only the English image and stores its bytes
        /// directly.
        /// </summary>
        private static BrowserHelpTileViewModel CreateVideoHelpTileViewModel()
        {
            var videoHelpTileViewModel = new BrowserHelpTileViewModel
            {
                Title = Properties.Resources.Suite_HelpVideoTutorialTitle,
                Description = Properties.Resources.Suite_HelpVideoTutorialDescription,
                BrowserPath = Properties.Resources.Suite_HelpVideoTutorialUrl,
            };

            var relativeHelpRootDir = Path.Combine("Help", "Zallevia.ToolSuite");
            var targetLang = "en";

            byte[] targetBytes;

            var path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!, relativeHelpRootDir, targetLang, "Zallevia.ToolSuite.Tutorials.png");
            using (var targetStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                targetBytes = new byte[targetStream.Length];
                using (var imageStream = new MemoryStream(targetBytes))
                {
                    targetStream.CopyTo(imageStream);
                }
            }

            videoHelpTileViewModel.Image = targetBytes;

            return videoHelpTileViewModel;
        }

        /// <summary>
        /// For V0.2 the JSON is a pack whose tiles share one folder under the tool root, and a null
        /// pack or a missing folder yields no tiles. For V0.1 the JSON is a single tile resolved
        /// against the tool root. In both cases, tiles that fail validation are dropped.
        /// </summary>
        private static IEnumerable<HelpTileViewModel> GetHelpTileViewModelList(string toolRootFolder, string json, bool hasMultipleTiles = false)
        {
            var helpTileViewModelList = new List<HelpTileViewModel>();

            if (hasMultipleTiles)
            {
                var helpInfoPack = JsonConvert.DeserializeObject<HelpTileInfoPackV2>(json);
                if (helpInfoPack is null)
                {
                    return Array.Empty<HelpTileViewModel>();
                }

                // check directory
                var helpTileDir = Path.Combine(toolRootFolder, helpInfoPack.HelpRootFolder);
                if (!Directory.Exists(helpTileDir))
                {
                    // directory does not exist
                    return Array.Empty<HelpTileViewModel>();
                }

                foreach (var tileInformation in helpInfoPack.TileInformations)
                {
                    var viewModel = GetHelpTileViewModel(helpTileDir, tileInformation);
                    if (viewModel is not null)
                    {
                        helpTileViewModelList.Add(viewModel);
                    }
                }
            }
            else
            {
                var helpTileInfo = JsonConvert.DeserializeObject<HelpTileInformation>(json);

                var helpTileViewModel = GetHelpTileViewModel(toolRootFolder, helpTileInfo);
                if (helpTileViewModel is not null)
                {
                    helpTileViewModelList.Add(helpTileViewModel);
                }
            }

            return helpTileViewModelList;
        }

        /// <summary>
        /// The V0.1 builder; the path is root/HelpRootFolder/language/file, e.g.
        /// "Help/Zallevia.ToolSuite/en/index.html".
        /// </summary>
        private static HelpTileViewModel GetHelpTileViewModel(string toolRootFolder, HelpTileInformation tileInfo)
        {
            // Help tile language info
            var langInfo = tileInfo.LangList.FirstOrDefault(tile => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals(tile.Language))
                           ?? tileInfo.LangList.FirstOrDefault(tile => tile.Language.Equals("en"));

            // Check
            var valid = langInfo != null &&
                        !string.IsNullOrWhiteSpace(tileInfo.HelpRootFolder) &&
                        !string.IsNullOrWhiteSpace(langInfo.Language) &&
                        !string.IsNullOrWhiteSpace(langInfo.HelpFileName);
            // Returns null when neither the UI language nor English has an entry, or when the
            // folder, language or file name is blank; callers skip null tiles. For example, UI
            // culture "fr" with entries "de" and "en" uses "en".
            if (!valid)
            {
                return null;
            }

            // get relevant help file path (based on current language)
            var chmFilePath = Path.Combine(toolRootFolder!, tileInfo.HelpRootFolder!, langInfo!.Language!, langInfo.HelpFileName);

            HelpTileViewModel viewModel;

            // Any file name containing ".html" gives an HTML tile, for example "index.html";
            // anything else, for example "help.chm", gives a CHM tile.
            if (langInfo.HelpFileName.Contains(".html"))
            {
                // AutomationId keeps the raw title while Title loses the prefix; Image is decoded
                // from base64 and throws on invalid or null input.
                viewModel = new HtmlHelpTitleViewModel
                {
                    AutomationId = langInfo.Title,
                    Title = RemovePrefix(langInfo.Title),
                    Description = langInfo.Description,
                    HtmlPath = chmFilePath,
                    Bookmark = langInfo.Bookmark,
                    Page = langInfo.Page,
                    Image = Convert.FromBase64String(langInfo.Image)
                };
            }
            else
            {
                viewModel = new ChmHelpTileViewModel
                {
                    AutomationId = langInfo.Title,
                    Title = RemovePrefix(langInfo.Title),
                    Description = langInfo.Description,
                    ChmPath = chmFilePath,
                    Bookmark = langInfo.Bookmark,
                    Page = langInfo.Page,
                    Image = Convert.FromBase64String(langInfo.Image)
                };
            }

            return viewModel;
        }

        /// <summary>
        /// Builds V0.2 tiles. These tiles carry no folder of their own, so the path is
        /// root/language/file, where the caller's root already includes the pack's folder, and
        /// validation skips the folder check.
        /// </summary>
        private static HelpTileViewModel GetHelpTileViewModel(string toolRootFolder, HelpTileInformationV2 tileInfo)
        {
            // Help tile language info
            var langInfo = tileInfo.LangList.FirstOrDefault(tile => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals(tile.Language))
                           ?? tileInfo.LangList.FirstOrDefault(tile => tile.Language.Equals("en"));

            // Check
            var valid = langInfo != null && !string.IsNullOrWhiteSpace(langInfo.Language) && !string.IsNullOrWhiteSpace(langInfo.HelpFileName);
            if (!valid)
            {
                return null;
            }

            // get relevant help file path (based on current language)
            var chmFilePath = Path.Combine(toolRootFolder!, langInfo!.Language!, langInfo.HelpFileName);

            HelpTileViewModel viewModel;

            if (langInfo.HelpFileName.Contains(".html"))
            {
                viewModel = new HtmlHelpTitleViewModel
                {
                    AutomationId = langInfo.Title,
                    Title = RemovePrefix(langInfo.Title),
                    Description = langInfo.Description,
                    HtmlPath = chmFilePath,
                    Bookmark = langInfo.Bookmark,
                    Page = langInfo.Page,
                    Image = Convert.FromBase64String(langInfo.Image)
                };
            }
            else
            {
                viewModel = new ChmHelpTileViewModel
                {
                    AutomationId = langInfo.Title,
                    Title = RemovePrefix(langInfo.Title),
                    Description = langInfo.Description,
                    ChmPath = chmFilePath,
                    Bookmark = langInfo.Bookmark,
                    Page = langInfo.Page,
                    Image = Convert.FromBase64String(langInfo.Image)
                };
            }

            return viewModel;
        }

        private static string RemovePrefix(string title)
        {
            // Case-insensitive: "zallevia Foo" and "Zallevia Foo" both become "Foo"; a title equal
            // to the bare prefix becomes empty.
            if (!string.IsNullOrEmpty(title) && title.StartsWith(PrefixToRemove, StringComparison.OrdinalIgnoreCase))
            {
                return title.Substring(PrefixToRemove.Length);
            }

            return title;
        }

        /// <summary>
        /// Appends every item in order without comparing it against existing entries, so a tile
        /// listed twice shows twice.
        /// </summary>
        private static void AddUniqueItems(ICollection<HelpTileViewModel> listToAddTo, IEnumerable<HelpTileViewModel> items)
        {
            foreach (var item in items)
            {
                listToAddTo.Add(item);
            }
        }

        /// <summary>
        /// Records the help tab event in telemetry.
        /// </summary>
        internal void TrackTabEvent()
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TabHelp);
        }
    }
}
