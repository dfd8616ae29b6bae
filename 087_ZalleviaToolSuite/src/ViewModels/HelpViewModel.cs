namespace Zallevia.ToolSuite.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Zallevia.Common.Utilities;
    using Zallevia.ProjectModelView.Infrastructure;
    using Zallevia.ToolSuite.Help;
    using Zallevia.ToolSuite.Properties;
    using Zallevia.ToolSuite.SDK.Messenger;
    using Zallevia.Tool.Contract;
    using Newtonsoft.Json;
    using Core;
    using Action = System.Action;

    /// <summary>
    /// View model for SuiteHelpView.xaml
    /// </summary>
    public class HelpViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for <see cref="SelectedItem"/>.
        /// </summary>
        private HelpTileViewModel _selectedItem;

        /// <summary>
        /// Suite service provider instance.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// The literal text "GetType" is passed as the log name, not the result of calling
        /// GetType().
        /// </summary>
        private readonly Log _logger = new Log("GetType");

        /// <summary>
        /// Gets or sets the collection of table of content items.
        /// </summary>
        public ObservableCollection<HelpTileViewModel> MainItems { get; set; }

        /// <summary>
        /// Gets or sets the collection of table of content items.
        /// </summary>
        public ObservableCollection<HelpTileViewModel> ToolItems { get; set; }

        /// <summary>
        /// Gets or sets the help tile selection
        /// </summary>
        public HelpTileViewModel SelectedItem
        {
            get
            {
                return this._selectedItem;
            }

            set
            {
                // Reassigning the same tile raises no PropertyChanged, so bound views do not
                // refresh needlessly.
                if (Equals(value, this._selectedItem))
                {
                    return;
                }

                this._selectedItem = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to set the focus to the view
        /// </summary>
        public bool SetFocus { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpViewModel"/> class.
        /// </summary>
        /// <param name="systemInstances">Suite service provider instance.</param>
        public HelpViewModel(SystemInstances systemInstances)
        {
            this._systemInstances = systemInstances;
            // Registering lets the mediator route "RefreshToolHelpTopics" messages to the sink
            // method below.
            this._systemInstances.Mediator.Register(this);

            this.MainItems = new ObservableCollection<HelpTileViewModel>();
            this.ToolItems = new ObservableCollection<HelpTileViewModel>();

            // The suite's own tile is built first so it lands at index 0 of MainItems, which
            // RefreshToolHelpTopics relies on when it keeps only the first item.
            var chmFolderList = GetTileInfos(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), this.CreateSuiteJson());

            // The suite tile goes in before any plugin tiles; the order of these two calls decides
            // which item survives a refresh.
            this.AddUniqueItems(this.MainItems, chmFolderList);
            this.AddToolHelpTopics();
        }

        private string CreateSuiteJson()
        {
            // Builds the suite tile in the same JSON shape that plugins supply, so it goes through
            // the same GetTileInfos path as plugin tiles.
            var info = new HelpTileInformation
            {
                HelpRootFolder = Path.Combine("Help", "Zallevia.ToolSuite"),
            };

            LangInfo langInfoDe = new LangInfo
            {
                Language = "de",
                OrderId = 0,
                Title = Resources.Suite_WelmeTor,
                Description = Resources.ResourceManager.GetString("Suite_WelmeTorDescription", CultureInfo.GetCultureInfo("de")),
                HelpFileName = "Zallevia.ToolSuite.chm",
                Page = string.Empty,
                Bookmark = string.Empty,
            };

            byte[] buffer;
            // The tile image must exist under Help/Zallevia.ToolSuite/de next to the executing
            // assembly; a missing file throws here and the constructor fails.
            using (FileStream str = new FileStream(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), info.HelpRootFolder, "de", "Zallevia.ToolSuite.png"), FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized to the file length and wrapped by a fixed-size MemoryStream,
                // so the copy fills it exactly; a larger file at copy time would throw.
                buffer = new byte[str.Length];
                using (MemoryStream memStream = new MemoryStream(buffer))
                {
                    str.CopyTo(memStream);
                }
            }

            langInfoDe.Image = Convert.ToBase64String(buffer);
            info.LangList.Add(langInfoDe);

            // Page and Bookmark are left unset for English, so they serialize as null rather than
            // empty, and the help opens the file without a topic either way.
            LangInfo langInfoEn = new LangInfo
            {
                Language = "en",
                OrderId = 0,
                Title = Resources.Suite_WelmeTor,
                Description = Resources.ResourceManager.GetString("Suite_WelmeTorDescription", CultureInfo.GetCultureInfo("en")),
                HelpFileName = "Zallevia.ToolSuite.chm",
            };

            // The same image must also exist in the "en" folder; each language reads its own copy.
            using (FileStream str = new FileStream(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), info.HelpRootFolder, "en", "Zallevia.ToolSuite.png"), FileMode.Open, FileAccess.Read))
            {
                buffer = new byte[str.Length];
                using (MemoryStream memStream = new MemoryStream(buffer))
                {
                    str.CopyTo(memStream);
                }
            }

            langInfoEn.Image = Convert.ToBase64String(buffer);
            info.LangList.Add(langInfoEn);

            return JsonConvert.SerializeObject(info, Formatting.Indented);
        }

        /// <summary>
        /// Add the help topics that are linked to tools to the table of contents.
        /// </summary>
        public void AddToolHelpTopics()
        {
            // Automatically add specialized help topics for tools.
            foreach (var toolsPlugin in this._systemInstances.ToolManager.FunctionToolTokens)
            {
                // Function tools only support the single-tile V0.1 format; tools without that key
                // get no tile.
                if (!toolsPlugin.PluginMetadata.Metadata.ContainsKey("HelpTile_V0.1"))
                {
                    continue;
                }

                this.AddUniqueItems(this.MainItems, GetTileInfos(toolsPlugin.ManifestBasePath, toolsPlugin.PluginMetadata.Metadata["HelpTile_V0.1"]));
            }

            foreach (var toolsPlugin in this._systemInstances.ToolManager.DeviceToolTokens)
            {
                // V0.2 is checked first, so a device tool that declares both formats gets only its
                // multi-tile V0.2 entry.
                if (toolsPlugin.PluginMetadata.Metadata.ContainsKey("HelpTile_V0.2"))
                {
                    this.AddUniqueItems(this.ToolItems, GetTileInfos(toolsPlugin.ManifestBasePath, toolsPlugin.PluginMetadata.Metadata["HelpTile_V0.2"], true));
                }
                else if (toolsPlugin.PluginMetadata.Metadata.ContainsKey("HelpTile_V0.1"))
                {
                    this.AddUniqueItems(this.ToolItems, GetTileInfos(toolsPlugin.ManifestBasePath, toolsPlugin.PluginMetadata.Metadata["HelpTile_V0.1"]));
                }
            }
        }

        /// <summary>
        /// Refresh tool help topics in Suite table of content
        /// </summary>
        /// <param name="dummy">indicator to refresh</param>
        [MediatorMessageSink("RefreshToolHelpTopics")]
        public void RefreshToolHelpTopics(bool dummy)
        {
            // Device tool tiles are cleared entirely and rebuilt from the current tool tokens.
            this.ToolItems.Clear();
            // Skip(1) keeps the suite tile added in the constructor at index 0; ToList snapshots
            // the items so removing from MainItems does not disturb the enumeration.
            foreach (var item in this.MainItems.Skip(1).ToList())
            {
                this.MainItems.Remove(item);
            }

            // Rebuilding reads the tool manager again, so tools added or removed since start-up
            // are reflected.
            this.AddToolHelpTopics();
        }

        /// <summary>
        /// Adds the items to the target collection.
        /// </summary>
        /// <param name="listToAddTo">The target collection.</param>
        /// <param name="items">The input items.</param>
        private void AddUniqueItems(ObservableCollection<HelpTileViewModel> listToAddTo, List<HelpTileViewModel> items)
        {
            // Items are appended without any duplicate check, so calling this twice with the same
            // tiles adds them twice.
            foreach (var item in items)
            {
                listToAddTo.Add(item);
            }
        }

        /// <summary>
        /// Get the specialized help topic for a tool.
        /// </summary>
        /// <param name="toolRootFolder">The root folder of the tool.</param>
        /// <param name="json">The Tile information as JSON.</param>
        /// <param name="hasMultipleTiles">If this is just one or multiple tiles.</param>
        /// <returns>List of help tiles.</returns>
        private List<HelpTileViewModel> GetTileInfos(string toolRootFolder, string json, bool hasMultipleTiles = false)
        {
            var tileViewModels = new List<HelpTileViewModel>();

            if (hasMultipleTiles)
            {
                // In V2 the root folder is shared by all tiles in the pack and is resolved against
                // the tool folder once.
                HelpTileInfoPackV2 tileInfoList = JsonConvert.DeserializeObject<HelpTileInfoPackV2>(json);

                var tileRootFolder = Path.Combine(toolRootFolder, tileInfoList.HelpRootFolder);

                // A missing help folder drops the whole pack silently instead of producing tiles
                // with broken paths.
                if (!Directory.Exists(tileRootFolder))
                {
                    return new List<HelpTileViewModel>();
                }

                foreach (var t in tileInfoList.TileInformations)
                {
                    HelpTileViewModel h = this.GetHelpTileV2ViewModel(tileRootFolder, t);

                    // Tiles whose language entry cannot be resolved come back null and are
                    // skipped, so the others in the pack still show.
                    if (h != null)
                    {
                        tileViewModels.Add(h);
                    }
                }
            }
            else
            {
                // Malformed JSON makes the deserializer throw; this path does not catch it.
                HelpTileInformation tileInfo = JsonConvert.DeserializeObject<HelpTileInformation>(json);
                HelpTileViewModel home = this.GetHelpTileViewModel(toolRootFolder, tileInfo);

                if (home != null)
                {
                    tileViewModels.Add(home);
                }
            }

            return tileViewModels;
        }

        /// <summary>
        /// Creates a new help tile view model.
        /// </summary>
        /// <param name="tileInfo">The help tile information.</param>
        /// <returns>Data binding usable help tile.</returns>
        private HelpTileViewModel GetHelpTileViewModel(string toolRootFolder, HelpTileInformation tileInfo)
        {
            // Language match uses the UI culture's two-letter code, e.g. "de" for de-CH, compared
            // case-sensitively with the tile's Language.
            var content = tileInfo.LangList.FirstOrDefault(tile => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals(tile.Language));

            if (content == null)
            {
                // English is the fallback; a tile with neither the UI language nor "en" is
                // dropped. An entry with a null Language makes this lookup throw.
                content = tileInfo.LangList.FirstOrDefault(tile => tile.Language.Equals("en"));
            }

            // V1 also requires a root folder, because the chm path is built from it.
            if (content == null
                || string.IsNullOrWhiteSpace(tileInfo.HelpRootFolder)
                || string.IsNullOrWhiteSpace(content.Language)
                || string.IsNullOrWhiteSpace(content.HelpFileName))
            {
                return null;
            }

            // Example: tool folder C:\T, root "Help", language "de", file "x.chm" gives ChmPath
            // C:\T\Help\de\x.chm. A null Image throws in FromBase64String.
            return new HelpTileViewModel(null)
            {
                AutomationId = content.Title,
                Title = content.Title,
                Description = content.Description,
                ChmPath = Path.Combine(toolRootFolder, tileInfo.HelpRootFolder, content.Language, content.HelpFileName),
                Bookmark = content.Bookmark,
                Page = content.Page,
                Image = System.Convert.FromBase64String(content.Image)
            };
        }

        private HelpTileViewModel GetHelpTileV2ViewModel(string toolRootFolder, HelpTileInformationV2 tileInfo)
        {
            var content = tileInfo.LangList.FirstOrDefault(tile => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals(tile.Language));

            if (content == null)
            {
                content = tileInfo.LangList.FirstOrDefault(tile => tile.Language.Equals("en"));
            }

            // V2 has no per-tile root folder check; the pack root was already checked for
            // existence by the caller.
            if (content == null
                || string.IsNullOrWhiteSpace(content.Language)
                || string.IsNullOrWhiteSpace(content.HelpFileName))
            {
                return null;
            }

            // Here the root folder is already part of toolRootFolder, so the path is root, then
            // language, then file name.
            return new HelpTileViewModel(null)
            {
                AutomationId = content.Title,
                Title = content.Title,
                Description = content.Description,
                ChmPath = Path.Combine(toolRootFolder, content.Language, content.HelpFileName),
                Bookmark = content.Bookmark,
                Page = content.Page,
                Image = Convert.FromBase64String(content.Image)
            };
        }

        /// <summary>
        /// Property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is used by the fields to raise the <see cref="PropertyChanged"/> event. <see cref="PropertyChanged"/> 
        /// is invoked only when the new value is not equal to the old value.
        /// </summary>
        /// <param name="propertyName">The name of the property that caused the event.</param>
        /// <remarks>This method uses the caller member attribute to determine the actual caller. Therefore the caller does not need
        /// to provide the name of the property.</remarks>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Defines a help tile view model.
        /// </summary>
        public class HelpTileViewModel : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing field for <see cref="Title"/>.
            /// </summary>
            private string _title;

            /// <summary>
            /// Backing field for <see cref="Description"/>.
            /// </summary>
            private string _description;

            /// <summary>
            /// Backing field for <see cref="AutomationId"/>.
            /// </summary>
            private string _automationId;

            /// <summary>
            /// Initializes a new instance of the <see cref="HelpTileViewModel"/> class.
            /// </summary>
            /// <param name="imagePath">The path to an image that shall be displayed in the tile view.</param>
            public HelpTileViewModel(string imagePath)
            {
                // Tiles created in this file pass null here and carry the image as bytes in Image
                // instead.
                this.ImagePath = imagePath;

                this.OpenHelpCommand = new RelayCommand(o =>
                {
                    // With a page, the help opens at that topic, and at the bookmark when one is
                    // set; without one it opens the file at its default page.
                    if (!string.IsNullOrWhiteSpace(this.Page))
                    {
                        var helpString = this.Page;
                        if (!string.IsNullOrWhiteSpace(this.Bookmark))
                        {
                            // The bookmark is appended as an anchor, e.g. page "intro.htm" with
                            // bookmark "setup" becomes "intro.htm#setup".
                            helpString += "#" + this.Bookmark;
                        }

                        Help.ShowHelp(null, this.ChmPath, HelpNavigator.Topic, helpString);
                    }
                    else
                    {
                        Help.ShowHelp(null, this.ChmPath);
                    }
                });
            }

            /// <summary>
            /// Property changed event.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            public string Title
            {
                get
                {
                    return this._title;
                }

                set
                {
                    if (value == this._title)
                    {
                        return;
                    }

                    this._title = value;
                    this.OnPropertyChanged();
                }
            }

            /// <summary>
            /// Gets or sets the automation id is an unique identifier
            /// </summary>
            public string AutomationId
            {
                get
                {
                    return this._automationId;
                }

                set
                {
                    // A null value is always stored; unlike Title, this setter raises no
                    // PropertyChanged, so bound views do not see later changes.
                    if (value != null && value == this._automationId)
                    {
                        return;
                    }

                    this._automationId = value;
                }
            }

            /// <summary>
            /// Gets or sets the help tile image.
            /// </summary>
            public byte[] Image { get; set; }

            /// <summary>
            /// Gets or sets an order id to sort the help tiles on the suite main help page.
            /// </summary>
            public int OrderId { get; set; }

            /// <summary>
            /// Gets or sets the help tile description.
            /// </summary>
            public string Description
            {
                get
                {
                    return this._description;
                }

                set
                {
                    if (value == this._description)
                    {
                        return;
                    }

                    this._description = value;
                    this.OnPropertyChanged();
                }
            }

            /// <summary>
            /// Gets or sets the chm help overlay topic (page).
            /// </summary>
            public string Page { get; set; }

            /// <summary>
            /// Gets or sets the chm help overlay topic bookmark.
            /// </summary>
            public string Bookmark { get; set; }

            /// <summary>
            /// Gets or sets the help tile image path.
            /// </summary>
            public string ImagePath { get; set; }

            /// <summary>
            /// Gets or sets the path to the chm file (used internally).
            /// </summary>
            public string ChmPath { get; set; }

            /// <summary>
            /// Gets or sets the id that is used to update the definite help tile from the outside and to compare two help tile instances.
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Gets command to open help.
            /// </summary>
            public ICommand OpenHelpCommand { get; set; }

            /// <summary>
            /// Raises the <see cref="PropertyChanged"/> event.
            /// </summary>
            /// <param name="propertyName">The name of the property that caused the event.</param>
            protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
            {
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
