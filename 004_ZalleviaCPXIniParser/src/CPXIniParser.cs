/*
 * Reads a CPX.ini stream into typed catalogue, system, module, parameter, channel, unit and
 * error-text models, with German and English texts stored side by side in CPXIniText dictionaries.
 * The constructor parses the file into an IniFile and reads only the catalog version right away.
 * Each public property parses its sections on first access and caches the result, so later reads
 * return the same list instance. GetParameters and GetChannels resolve unit references through the
 * Units property, so reading Parameters or Channels also parses and caches the unit sections
 * first. Entry keys numbered from 1 or 0 are read until the first empty value, and a malformed
 * numbered entry raises an Exception naming the entry and its section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.CPX.IniParser
{
    /// <summary>
    /// Parses CPX.ini and containes all data.
    /// </summary>
    public class CPXIniParser
    {
        #region "Members"

        /// <summary>
        /// Parsed file that every lazy getter reads; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private IniFile iniFile;

        /// <summary>
        /// When true, GetModules also includes module sections whose Status is not 0.
        /// </summary>
        private bool developer;

        /// <summary>
        /// Language keys read for every multilingual text, in this order. GetErrorTexts uses the
        /// first one ("de") to decide whether an error code exists, and the catalogue readers take
        /// Start and Stop from the last one read ("gb").
        /// </summary>
        private readonly string[] languages = new string[] {"de", "gb"};
        private CPXIniClassCollection catalog;
        private CPXIniClassCollection _cpxToolCatalog;
        private CPXIniSystem system;
        private List<CPXIniModule> modules;
        private List<CPXIniCPModule> _CPIModules;
        private CPXIniParameterCollection parameters;
        private List<CPXIniError> errortexts;
        private List<CPXIniChannel> channels;
        private List<CPXIniUnit> units;

        #endregion

        #region "Properties"

        /// <summary>
        /// Gets or sets the version read from the file.
        /// </summary>
        /// <value>Version</value>
        public string Version
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a <see cref="CPXIniClassCollection">catalog</see>
        /// With all components defined in CPX.ini
        /// </summary>
        /// <returns>Read only value.</returns>
        public CPXIniClassCollection Catalog
        {
            // Parsed from the "catalogmt" section on first access and then cached. A missing
            // section makes First throw InvalidOperationException at that point, not in the
            // constructor.
            get
            {
                if (catalog == null)
                {
                    catalog = this.GetCatalgoue();
                }
                return catalog;
            }
        }

        /// <summary>
        /// Gets a <see cref="CPXIniClassCollection">CPXToolCatalogue</see>
        /// With all components defined in CPX.ini needed for CPXTool
        /// </summary>
        /// <returns>Read only value.</returns>
        public CPXIniClassCollection CPXToolCatalog
        {
            // Same lazy caching as Catalog, but reads the "catalogcpxtool" section.
            get { return _cpxToolCatalog ?? (_cpxToolCatalog = GetCPXToolCatalgoue()); }
        }

        /// <summary>
        /// Gets a single <see cref="CPXIniSystem">CPXIniSystem</see>
        /// </summary>
        /// <returns>Read only value.</returns>
        public CPXIniSystem CpxSystem
        {
            // Built by GetSystem from the "system" section on first access.
            get
            {
                if (system == null)
                {
                    system = this.GetSystem();
                }
                return system;
            }
        }

        /// <summary>
        /// Gets a list of all modules defined in CPX.ini
        /// </summary>
        /// <returns>Read only value.</returns>
        public List<CPXIniModule> Modules
        {
            // Holds only sections "moduleN" with N below 1000 that pass the Status and Obsolete
            // filters in GetModules.
            get
            {
                if (modules == null)
                {
                    modules = this.GetModules();
                }
                return modules;
            }
        }

        /// <summary>
        /// Gets a list of all CP modules defined in CPX.ini
        /// </summary>
        /// <returns>Read only value.</returns>
        public List<CPXIniCPModule> CPIModules
        {
            // Holds sections "moduleN" with N from 1000 to 1999, with Id shifted down by 1000.
            get
            {
                if (_CPIModules == null)
                {
                    _CPIModules = this.GetCPIModules();
                }
                return _CPIModules;
            }
        }

        /// <summary>
        /// Gets a single <see cref="CPXIniParameterCollection">CPXIniParameterCollection</see>
        /// </summary>
        /// <returns>Read only value.</returns>
        public CPXIniParameterCollection Parameters
        {
            get
            {
                if (parameters == null)
                {
                    // The collection is assigned to the field before its lists are filled, so if
                    // one of the GetParameters calls throws, the field stays non-null and later
                    // reads return a partly filled collection. Each of the four group calls
                    // filters the sections by its own name prefix, and GetParameters reads Units
                    // whenever a section has a Unit key.
                    parameters = new CPXIniParameterCollection();
                    parameters.Items = this.GetParameters(Zallevia.CPX.IniParser.CPXIniParameterGroup.Param);
                    parameters.ItemsS = this.GetParameters(Zallevia.CPX.IniParser.CPXIniParameterGroup.ParamS);
                    parameters.ItemsC = this.GetParameters(Zallevia.CPX.IniParser.CPXIniParameterGroup.ParamC);
                    parameters.ItemsT = GetParameters(Zallevia.CPX.IniParser.CPXIniParameterGroup.ParamT);
                    parameters.Texts = this.GetParameterTexts();
                }
                return parameters;
            }
        }

        /// <summary>
        /// Gets a list of all channels defined in CPX.ini
        /// </summary>
        /// <returns>Read only value.</returns>
        public List<CPXIniChannel> Channels
        {
            get
            {
                if (channels == null)
                {
                    channels = this.GetChannels();
                }
                return channels;
            }
        }

        /// <summary>
        /// Gets a list of all units defined in CPX.ini
        /// </summary>
        /// <returns>Read only value.</returns>
        public List<CPXIniUnit> Units
        {
            get
            {
                if (units == null)
                {
                    units = this.GetUnits();
                }
                return units;
            }
        }

        /// <summary>
        /// Gets a list of all error codes defined in CPX.ini
        /// </summary>
        /// <returns>Read only value.</returns>
        public List<CPXIniError> ErrorCodes
        {
            get
            {
                if (errortexts == null)
                {
                    // Scans error codes 0 through 499 only; the stop bound is exclusive.
                    errortexts = this.GetErrorTexts(0, 500);
                }
                return errortexts;
            }
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="CPXIniParser">CPXIniParser</see> class using a stream of an CPX.ini file.
        /// </summary>
        /// <param name="iniFileStream">Stream with the content of the file.</param>
        /// <param name="developer">if set to <c>true</c> [developer].</param>
        public CPXIniParser(Stream iniFileStream, bool developer)
        {
            // The whole stream is handed to IniFile here, and every later read goes through this
            // object.
            iniFile = new IniFile(iniFileStream);
            this.developer = developer;
            // Trim removes any of the characters space, '$', 'R', 'e', 'v', 'i', 's', 'o', 'n' and
            // ':' from both ends, not the literal prefix; for example "$Revision: 1234 $" becomes
            // "1234". A missing "catalog" section makes First throw, so construction fails.
            Version = iniFile.Sections.First(x => x.Name =="catalog").ReadKey("Version", null, false).Trim(" $Revision:".ToCharArray());
        }

        #endregion

        #region "Methods"
        /// <summary>
        /// Reads Class(0), Class(1), … until the first index whose entry is empty in any language.
        /// Each entry has the form start, stop, "name"; for example 0, 99, "Name" gives Start 0,
        /// Stop 99 and Name "Name". Ids are the running index, so they stay contiguous from 0.
        /// </summary>
        private CPXIniClassCollection GetCatalgoue()
        {
            string temp = string.Empty;
            CPXIniClassCollection ret = new CPXIniClassCollection();
            IniSection section = iniFile.Sections.First(x => x.Name == "catalogmt");

            ret.Classes = new List<CPXIniClass>();
            int i = 0;
            while (true)
            {
                CPXIniClass newClass = new CPXIniClass();
                newClass.Name = new CPXIniText();
                newClass.Id = i;
                foreach (string language in languages)
                {
                    // The return sits inside the language loop, so a class that has a "de" entry
                    // but no "gb" entry ends the whole catalogue without adding that class.
                    temp = section.ReadKey(string.Format("Class({0})", i), language, true);
                    if (temp == string.Empty)
                    {
                        return ret;
                    }
                    // The third comma field is the display name, with its whitespace and quotes
                    // removed; a name that contains a comma would be cut at that comma.
                    newClass.Name.Add(language, temp.Split(',')[2].Trim().Trim('"'));
                }
                // temp still holds the value from the last language in the loop, so Start and Stop
                // come from the "gb" entry.
                newClass.Start = Convert.ToInt32(temp.Split(',')[0].Trim());
                newClass.Stop = Convert.ToInt32(temp.Split(',')[1].Trim());
                ret.Classes.Add(newClass);
                i++;
            }
        }

        /// <summary>
        /// Same algorithm as GetCatalgoue, but reads the "catalogcpxtool" section, so the two
        /// catalogues can differ.
        /// </summary>
        private CPXIniClassCollection GetCPXToolCatalgoue()
        {
            string temp = string.Empty;
            CPXIniClassCollection ret = new CPXIniClassCollection();
            IniSection section = iniFile.Sections.First(x => x.Name == "catalogcpxtool");

            ret.Classes = new List<CPXIniClass>();
            int i = 0;
            while (true)
            {
                CPXIniClass newClass = new CPXIniClass();
                newClass.Name = new CPXIniText();
                newClass.Id = i;
                foreach (string language in languages)
                {
                    temp = section.ReadKey(string.Format("Class({0})", i), language, true);
                    if (temp == string.Empty)
                    {
                        return ret;
                    }
                    newClass.Name.Add(language, temp.Split(',')[2].Trim().Trim('"'));
                }
                newClass.Start = Convert.ToInt32(temp.Split(',')[0].Trim());
                newClass.Stop = Convert.ToInt32(temp.Split(',')[1].Trim());
                ret.Classes.Add(newClass);
                i++;
            }
        }

        /// <summary>
        /// Builds the system model from the "system" section: two hex byte lists of defaults plus
        /// the Trace(n) address list.
        /// </summary>
        private CPXIniSystem GetSystem()
        {
            CPXIniSystem Item = new CPXIniSystem();
            string[] temp;

            List<CPXIniParamAddress> tempList = new List<CPXIniParamAddress>();


            IniSection section = iniFile.Sections.First(x => x.Name == "system");
            string defaultBytes = section.ReadKey("SysParamDefaults", null, true);

            temp = defaultBytes.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Values are space-separated hex bytes; for example "0A FF 00" gives {10, 255, 0}. An
            // empty value gives an empty array, and a token that is not hex throws.
            Item.SystemParamDefaults = temp.Select(x => Convert.ToByte(x, 16)).ToArray();

            defaultBytes = section.ReadKey("TraceDefaults", null, true);

            temp = defaultBytes.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            Item.TraceParamDefaults = temp.Select(x => Convert.ToByte(x, 16)).ToArray();

            int i = 1;
            while (true)
            {
                try
                {
                    // Numbering starts at 1 and stops at the first empty Trace(n), so a gap hides
                    // every later entry.
                    defaultBytes = section.ReadKey(("Trace(" + i + ")"), null, true);
                    if (defaultBytes == String.Empty)
                    {
                        break;
                    }

                    temp = defaultBytes.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Each Trace entry must have four comma-separated integers and is stored in
                    // the ParamT group. Too few fields or a bad number ends up in the catch below.
                    tempList.Add(new CPXIniParamAddress(CPXIniParameterGroup.ParamT, Convert.ToInt32(temp[0].Trim()),
                        Convert.ToInt32(temp[1].Trim()), Convert.ToInt32(temp[2].Trim()), Convert.ToInt32(temp[3].Trim())));
                }
                catch
                {
                    throw new Exception("Malformed entry '" + "Trace(" + i + ")" + "' in section '" + section.Name + "'.");
                }
                i++;
            }
            Item.TraceParameters = tempList;

            return Item;
        }

        /// <summary>
        /// Maps the placeholder name "-" to "Standard" and returns any other name unchanged; the
        /// default channel built in GetModules relies on this mapping.
        /// </summary>
        private string GetChannelDescription(string parsedChannelDescription)
        {
            if (parsedChannelDescription == "-")
            {
                return "Standard";
            }
            else
            {
                return parsedChannelDescription;
            }
        }

        /// <summary>
        /// Builds one CPXIniModule per "moduleN" section. The lists of channels, bitmaps, parameter
        /// addresses, read-only addresses and system-parameter addresses are each read from
        /// numbered keys until the first gap. Most keys are optional and get empty or default
        /// values, but malformed numbered entries throw.
        /// </summary>
        private List<CPXIniModule> GetModules()
        {
            List<CPXIniModule> ret = new List<CPXIniModule>();

            foreach (IniSection section in iniFile.Sections.Where(x => x.Name.StartsWith("module")))
            {
                CPXIniModule item = new CPXIniModule();
                int id;

                // The id is the decimal suffix after "module"; for example "module42" gives 42.
                // Suffixes that are not numbers, and ids of 1000 or more, are left to
                // GetCPIModules or ignored.
                if (!int.TryParse(section.Name.Substring("module".Length), out id) || id >= 1000)
                {
                    // skip
                    continue;
                }

                // Uses 0 as the fallback Status, so a section without the key is treated as a
                // normal module.
                item.Status = section.ReadIntWithDefault("Status", 0);

                // Without the developer flag, only modules with Status 0 are listed.
                if (this.developer || item.Status == 0)
                {
                    string temp = section.ReadKey("Obsolete", null, true);
                    if (temp != String.Empty)
                    {
                        item.Obsolete = new Version(temp);
                        // A module whose Obsolete version is 4.21 or lower is dropped entirely.
                        // Later versions are kept and only recorded. A version string that Version
                        // cannot parse throws here.
                        if (item.Obsolete <= new Version("4.21"))
                        {
                            continue;
                        }
                    }

                    item.Text = new CPXIniText();
                    item.Type = new CPXIniText();
                    item.Description = new CPXIniText();
                    item.Code = section.ReadIntWithDefault("Code", 0);
                    item.Subcode = section.ReadIntWithDefault("Subcode", 0);
                    foreach (string language in languages)
                    {
                        // Assigning to temp here only reuses the variable; temp is overwritten
                        // before its next read.
                        item.Type.Add(language, temp = section.ReadKey("Type", language, true).Trim('"'));
                        item.Text.Add(language, section.ReadKey("Text", language, false).Trim('"'));
                        item.Description.Add(language, section.ReadKey("Description", language, true).Trim('"'));
                    }

                    item.Id = id;

                    item.OrderCode = section.ReadKey("Ordercode", null, true).Trim('"');
                    item.OrderText = section.ReadKey("Ordertext", null, true).Trim('"');
                    item.PartNumber = section.ReadKey("TN", null, true).Trim('"');
                    
                    item.Bitmaps = new List<string>();
                    // The unnumbered Bitmap key is always added first, even when empty, so Bitmaps
                    // has at least one element.
                    item.Bitmaps.Add(section.ReadKey("Bitmap", null, true).Trim('"'));

                    // Numbered bitmaps start at Bitmap(1) and stop at the first empty one.
                    int i = 1;
                    while (true)
                    {
                        temp = section.ReadKey("Bitmap(" + i + ")", null, true).Trim('"');
                        if (temp == string.Empty)
                        {
                            break;
                        }
                        item.Bitmaps.Add(temp);
                        i++;
                    }
                    
                    item.SVG = section.ReadKey("SVG", null, true).Trim('"');

                    item.ClassID = section.ReadIntWithDefault("Class", -1);

                    item.Channels = new List<CPXIniModuleChannel>();

                    i = 1;
                    string shortName = "";
                    while (true)
                    {
                        // Channel names are read from the "gb" entry first; its presence decides
                        // whether the loop goes on.
                        temp = section.ReadKey(("Channels(" + i + ")"), "gb", true);
                        // If there is no entry in Channels(1), use a default channel named "-".
                        if (temp == "")
                        {
                            if (i == 1)
                            {
                                // The synthetic default gives one channel named "-" with four zero
                                // fields; GetChannelDescription turns that name into "Standard".
                                temp = "\"-\", 0, 0, 0, 0";
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Each entry must begin with a quoted name; anything else throws a plain
                        // Exception without an entry name.
                        if (!temp.StartsWith("\""))
                        {
                            throw new Exception();
                        }

                        CPXIniText channelShortName = new CPXIniText();
                        // Takes the text between the opening quote and the first quote-comma pair;
                        // for example "\"In\", 1, 2, 3, 4" gives "In".
                        shortName = temp.Substring(1, temp.IndexOf("\",") - 1);
                        channelShortName.Add("gb", this.GetChannelDescription(shortName.Trim()));

                        // Without a "de" entry (as for the default channel above) the "gb" entry is used.
                        string deEntry = section.ReadKey(("Channels(" + i + ")"), "de", true);
                        if (deEntry != "") temp = deEntry;
                        shortName = temp.Substring(1, temp.IndexOf("\",") - 1);
                        // Skips the opening quote, the name, the closing quote and the comma (3
                        // extra characters). In the example, " 1, 2, 3, 4" is left. Because the
                        // name length comes from the entry just parsed, the numbers are taken from
                        // the "de" entry when it exists.
                        temp = temp.Substring(shortName.Length + 3);
                        channelShortName.Add("de", this.GetChannelDescription(shortName.Trim()));
                        
                        // Four integer fields must follow the name; fewer fields raise an
                        // exception, which is not wrapped here.
                        string[] channelextensions = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                        item.Channels.Add(new CPXIniModuleChannel(channelShortName, Convert.ToInt32(channelextensions[0].Trim()),
                            Convert.ToInt32(channelextensions[1].Trim()), Convert.ToInt32(channelextensions[2].Trim()),
                            Convert.ToInt32(channelextensions[3].Trim())));
                        i++;
                    }

                    // Channel(n) keys are read in two runs: one from 0 upward and one from 128
                    // upward. Each run stops at its first gap, and indexes between the runs are
                    // never read.
                    item.AdditionalChannelInfo = new List<CPXIniModuleChannelAddress>();
                    i = 0;
                    while (true)
                    {
                        temp = section.ReadKey(("Channel(" + i + ")"), null, true);
                        if (temp == String.Empty)
                        {
                            break;
                        }
                        // The stored index is the key number itself and the value is one integer;
                        // a non-numeric value throws.
                        item.AdditionalChannelInfo.Add(new CPXIniModuleChannelAddress(i, Convert.ToInt32(temp.Trim())));
                        i++;
                    }
                    i = 128;
                    while (true)
                    {
                        temp = section.ReadKey(("Channel(" + i + ")"), null, true);
                        if (temp == String.Empty)
                        {
                            break;
                        }
                        item.AdditionalChannelInfo.Add(new CPXIniModuleChannelAddress(i, Convert.ToInt32(temp.Trim())));
                        i++;
                    }

                    // -1 is the fallback when ParamBytes is absent and selects sizing by the
                    // number of default bytes below.
                    item.ParamBytes = section.ReadIntWithDefault("ParamBytes", -1);

                    temp = section.ReadKey("ParamDefaults", null, true);
                    string[] tempArray = temp.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    // With ParamBytes set, the array has that fixed length, and positions without
                    // a listed default stay 0. For example, ParamBytes 4 with "01 02" gives {1, 2,
                    // 0, 0}.
                    if (item.ParamBytes < 0)
                    {
                        item.ParamDefaults = new byte[tempArray.Length];
                    }
                    else
                    {
                        item.ParamDefaults = new byte[item.ParamBytes];
                    }

                    for (int k = 0; k < tempArray.Length; k++)
                    {
                        // Each token is parsed as hex, as in the system defaults.
                        item.ParamDefaults[k] = Convert.ToByte(tempArray[k], 16);
                    }

                    // Shares GetParamAddresses with GetCPIModules, so both module kinds parse
                    // Param(n) the same way.
                    item.ParamAddresses = this.GetParamAddresses(section).ToList();

                    // ReadOnly(n) entries, from 1 up to the first gap, each need five integers and
                    // are stored in the Param group.
                    item.ReadOnlyParamAddresses = new List<CPXIniParamAddress>();
                    i = 1;
                    while (true)
                    {
                        try
                        {
                            temp = section.ReadKey("ReadOnly(" + i + ")", null, true);
                            if (temp == String.Empty)
                            {
                                break;
                            }

                            tempArray = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            item.ReadOnlyParamAddresses.Add(new CPXIniParamAddress(CPXIniParameterGroup.Param, Convert.ToInt32(tempArray[0].Trim()),
                                Convert.ToInt32(tempArray[1].Trim()), Convert.ToInt32(tempArray[2].Trim()), Convert.ToInt32(tempArray[3].Trim()),
                                Convert.ToInt32(tempArray[4].Trim())));
                        }
                        catch
                        {
                            throw new Exception("Malformed entry '" + "ReadOnly(" + i + ")" + "' in section '" + section.Name + "'.");
                        }
                        i++;
                    }

                    // SysParam(n) entries, from 1 up to the first gap, each need four integers and
                    // are stored in the ParamS group.
                    item.SysParamAddresses = new List<CPXIniParamAddress>();
                    i = 1;
                    while (true)
                    {
                        try
                        {
                            temp = section.ReadKey("SysParam(" + i + ")", null, true);
                            if (temp == String.Empty)
                            {
                                break;
                            }

                            tempArray = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            item.SysParamAddresses.Add(new CPXIniParamAddress(CPXIniParameterGroup.ParamS, Convert.ToInt32(tempArray[0].Trim()),
                                Convert.ToInt32(tempArray[1].Trim()), Convert.ToInt32(tempArray[2].Trim()),
                                Convert.ToInt32(tempArray[3].Trim())));
                        }
                        catch
                        {
                            throw new Exception("Malformed entry '" + "SysParam(" + i + ")" + "' in section '" + section.Name + "'.");
                        }
                        i++;
                    }

                    item.ExcludeFrom = new List<string>();
                    // A comma-separated list whose items are trimmed; empty items are dropped by
                    // the split and an absent key leaves the list empty.
                    temp = section.ReadKey("$_exclude_from", null, true);
                    if (temp.Length > 0)
                    {
                        tempArray = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        foreach (string s in tempArray)
                        {
                            item.ExcludeFrom.Add(s.Trim());
                        }
                    }

                    // Get max. number of I/O addresses per module
                    temp = section.ReadKey("MaxIO", null, true);
                    // The value holds inputs then outputs, as "in, out"; a single value without a
                    // comma throws.
                    if (temp.Length > 0)
                    {
                        tempArray = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        item.MaxInputs = Convert.ToInt32(tempArray[0].Trim());
                        item.MaxOutputs = Convert.ToInt32(tempArray[1].Trim());
                    }
                    else
                    {
                        // When MaxIO is absent, both limits fall back to 64.
                        item.MaxInputs = 64;
                        item.MaxOutputs = 64;
                    }
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds CPXIniCPModule entries from "moduleN" sections with N from 1000 to 1999. Unlike
        /// GetModules, it has no Status filter, does not drop obsolete modules, reads only
        /// Channels(1) and has no default channel.
        /// </summary>
        private List<CPXIniCPModule> GetCPIModules()
        {
            List<CPXIniCPModule> ret = new List<CPXIniCPModule>();
            CPXIniCPModule item;
            foreach (IniSection section in iniFile.Sections.FindAll(section => section.Name.StartsWith("module")))
            {
                item = new CPXIniCPModule();

                int id;
                if (!int.TryParse(section.Name.Substring("module".Length), out id))
                {
                    // skip
                    continue;
                }

                item.Id = id;
                // Both bounds are inclusive, so "module1000" through "module1999" are accepted.
                if (item.Id < 1000 || item.Id > 1999)
                {
                    // skip
                    continue;
                }

                // Stored ids are relative; for example "module1005" gives Id 5.
                item.Id -= 1000;

                item.Text = new CPXIniText();
                foreach (string language in languages)
                {
                    item.Text.Add(language, section.ReadKey("Text", language, false).Trim('"'));
                }

                // Relative id 0 (section "module1000") gets only its Text and skips the channel
                // and parameter parsing.
                if (item.Id == 0)
                {
                    ret.Add(item);
                    continue;
                }

                string temp = section.ReadKey("Obsolete", null, true);
                if (temp != String.Empty)
                {
                    // Obsolete is only recorded here; no version threshold drops CP modules.
                    item.Obsolete = new Version(temp);
                }

                // Channels(1) for "gb" must exist and start with a quote, otherwise the plain
                // Exception below is thrown.
                temp = section.ReadKey("Channels(1)", "gb", true);

                if (!temp.StartsWith("\""))
                {
                    throw new Exception();
                }

                CPXIniText channelShortName = new CPXIniText();
                string shortName = temp.Substring(1, temp.IndexOf("\",") - 1);

                channelShortName.Add("gb", this.GetChannelDescription(shortName.Trim()));

                temp = section.ReadKey("Channels(1)", "de", true);

                shortName = temp.Substring(1, temp.IndexOf("\",") - 1);
                // Uses the same quote-name-quote-comma skip as GetModules. Here the "de" entry has
                // no fallback, so it must also be present and well-formed.
                temp = temp.Substring(shortName.Length + 3);

                channelShortName.Add("de", this.GetChannelDescription(shortName.Trim()));

                var channelextensions = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                item.Channel = new CPXIniModuleChannel(channelShortName, Convert.ToInt32(channelextensions[0].Trim()),
                    Convert.ToInt32(channelextensions[1].Trim()), Convert.ToInt32(channelextensions[2].Trim()),
                    Convert.ToInt32(channelextensions[3].Trim()));

                item.ParamAddresses = this.GetParamAddresses(section).ToList();

                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Reads Param(1), Param(2), … until the first empty value. Each entry needs five
        /// comma-separated integers and becomes a Param-group address. Any parse failure is
        /// rethrown with the entry name and section name.
        /// </summary>
        private IEnumerable<CPXIniParamAddress> GetParamAddresses(IniSection iniSection)
        {
            List<CPXIniParamAddress> ret = new List<CPXIniParamAddress>();

            int i = 1;
            while (true)
            {
                try
                {
                    string temp = iniSection.ReadKey(("Param(" + i + ")"), null, true);
                    if (temp == String.Empty)
                    {
                        break;
                    }

                    var paramextensions = temp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    ret.Add(new CPXIniParamAddress(CPXIniParameterGroup.Param, Convert.ToInt32(paramextensions[0].Trim()),
                        Convert.ToInt32(paramextensions[1].Trim()), Convert.ToInt32(paramextensions[2].Trim()),
                        Convert.ToInt32(paramextensions[3].Trim()), Convert.ToInt32(paramextensions[4].Trim())));
                }
                catch
                {
                    throw new Exception("Malformed entry '" + "Param(" + i + ")" + "' in section '" + iniSection.Name + "'.");
                }
                i++;
            }
            return ret;
        }

        /// <summary>
        /// Builds one CPXIniParameter per section of the requested group. It reads the texts, the
        /// numeric format, the sub-parameter addresses, the range, an optional unit reference and
        /// an optional parameter-text number. Sections whose suffix after the tag is not an integer
        /// are skipped.
        /// </summary>
        private List<CPXIniParameter> GetParameters(CPXIniParameterGroup group)
        {
            List<IniSection> sections;

            string tag = "";

            switch (group)
            {
               case CPXIniParameterGroup.Param: // Module Params
               default:
                    // For the Param group, the "params", "paramt" and "paramc" prefixes are
                    // excluded, so the four groups never share a section. The non-short-circuit |
                    // and & give the same result as || and && here. Any group value not listed
                    // also falls into this case.
                    sections = iniFile.Sections.FindAll(
                        s => !(s.Name.StartsWith("params") | s.Name.StartsWith("paramt") | s.Name.StartsWith("paramc")) & s.Name.StartsWith("param"));
                    tag = "param";
                    break;
               case CPXIniParameterGroup.ParamS: // System Params
                    sections = iniFile.Sections.FindAll(s => s.Name.StartsWith("params"));
                    tag = "params";
                    break;
               case CPXIniParameterGroup.ParamT: // Trace Params
                    sections = iniFile.Sections.FindAll(s => s.Name.StartsWith("paramt"));
                    tag = "paramt";
                    break;
               case CPXIniParameterGroup.ParamC: // Communication module Params
                    sections = iniFile.Sections.FindAll(s => s.Name.StartsWith("paramc"));
                    tag = "paramc";
                    break;
            }

            List<CPXIniParameter> ret = new List<CPXIniParameter>();
            CPXIniParameter item;

            foreach (IniSection section in sections)
            {
                item = new CPXIniParameter();
                item.Text = new CPXIniText();

                try
                {
                    // The id is the suffix after the tag; for example "param12" with tag "param"
                    // gives 12. A non-numeric suffix throws and the section is skipped.
                    item.Id = Convert.ToInt32(section.Name.Substring(tag.Length));
                }
                catch
                {
                    // Not a normal parameter
                    continue;
                }

                foreach (string language in languages)
                {
                    item.Text.Add(language, section.ReadKey("Text", language, false).Trim('"'));
                }

                // Format is required: the value is converted straight to the enum, and a
                // non-numeric value throws without being wrapped.
                item.Format = (CPXIniParamFormat)Convert.ToInt32(section.ReadKey("Format", null, false));

                // Sub-parameter addresses follow the same Param(n) five-integer layout as
                // GetParamAddresses.
                item.SubParameterAddresses = new List<CPXIniParamAddress>();
                int paramNumber = 1;
                while (true)
                {
                    try
                    {
                        string parts = section.ReadKey(("Param(" + paramNumber + ")"), null, true);
                        if (parts == String.Empty)
                        {
                            break;
                        }

                        string[] addressParts = parts.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        item.SubParameterAddresses.Add(new CPXIniParamAddress(Zallevia.CPX.IniParser.CPXIniParameterGroup.Param,
                            Convert.ToInt32(addressParts[0].Trim()), Convert.ToInt32(addressParts[1].Trim()),
                            Convert.ToInt32(addressParts[2].Trim()), Convert.ToInt32(addressParts[3].Trim()),
                            Convert.ToInt32(addressParts[4].Trim())));
                    }
                    catch
                    {
                        throw new Exception("Malformed entry '" + "Param(" + paramNumber + ")" + "' in section '" + section.Name + "'.");
                    }
                    paramNumber++;
                }
                #region "Get range"
                string temp;

                try
                {
                    // An absent Range makes the parameter ModuleBased with no default. A value
                    // without '-' is a bare default. A value with '-' is "default min-max".
                    temp = section.ReadKey("Range", null, true);

                    if (temp == string.Empty)
                    {
                        item.RangeType = Zallevia.CPX.IniParser.CPXIniParamRangeType.ModuleBased;
                    }
                    else
                    {
                        string[] tempArray;
                        temp = temp.Trim();
                        // Any '-' selects ParameterBased, and the default is the text before the
                        // first space. For example, "5 0-10" gives Default 5 and leaves "0-10" for
                        // the range.
                        if (temp.Contains("-"))
                        {
                            item.RangeType = Zallevia.CPX.IniParser.CPXIniParamRangeType.ParameterBased;
                            item.Default = Convert.ToInt64(temp.Substring(0, temp.IndexOf(' ')));
                            temp = temp.Substring(temp.IndexOf(' ')).Trim();
                            // A leading '-' marks a negative minimum, so the split uses the last
                            // '-'. For example, "-10-20" gives RangeMin -10 and RangeMax 20.
                            if (temp.StartsWith("-"))
                            {
                                // we have a negative minimum
                                item.RangeMin = Convert.ToInt64(temp.Substring(0, temp.LastIndexOf('-')));
                                item.RangeMax = Convert.ToInt64(temp.Substring(temp.LastIndexOf('-') + 1));
                            }
                            else
                            {
                                // With a non-negative minimum, splitting on '-' gives two parts;
                                // for example "0-10" gives 0 and 10.
                                tempArray = temp.Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                item.RangeMin = Convert.ToInt64(tempArray[0].Trim());
                                item.RangeMax = Convert.ToInt64(tempArray[1].Trim());
                            }
                        }
                        else
                        {
                            // A value without '-' sets only the default; for example "7" gives
                            // Default 7, and RangeMin and RangeMax keep their initial values.
                            item.RangeType = Zallevia.CPX.IniParser.CPXIniParamRangeType.ModuleBased;
                            item.Default = Convert.ToInt64(temp);
                        }
                    }
                }
                catch
                {
                    throw new Exception("Parsing error in 'Range' of '" + section.Name + "'.");
                }
                #endregion

                #region "Get unit"
                try
                {
                    temp = section.ReadKey("Unit", null, true);
                    if (temp != string.Empty)
                    {
                        string[] tempArray = temp.Split(',');
                        if (temp != string.Empty)
                        {
                            // The first field is a unit id looked up in Units, which parses the
                            // unit sections on first use. List.Find returns null when no unit has
                            // that id, so UnitAddress can hold a null unit. The other four fields
                            // are integers.
                            item.UnitAddress = new CPXIniUnitAddress(this.Units.Find(delegate(CPXIniUnit u)
                            { return u.Id == Convert.ToInt32(tempArray[0]); }),
                                Convert.ToInt32(tempArray[1]), Convert.ToInt32(tempArray[2]), Convert.ToInt32(tempArray[3]),
                                Convert.ToInt32(tempArray[4]));
                        }
                    }
                }
                catch
                {
                    throw new Exception("Parsing error in 'Unit' of '" + section.Name + "'.");
                }
                #endregion

                #region "Get Parameter Text"
                // -1 marks a parameter without a PrmText reference; otherwise the value is the
                // number of a parameter text section.
                temp = section.ReadKey("PrmText", null, true);
                if (temp == string.Empty)
                {
                    item.TextNumber = -1;
                }
                else
                {
                    item.TextNumber = Convert.ToInt32(temp);
                }
                #endregion

                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Builds one CPXIniParamText per "prmtextN" section. Each one lists the numbered Text(n)
        /// entries in ascending number order, leaving out any entry whose text in either language
        /// is "#".
        /// </summary>
        private List<CPXIniParamText> GetParameterTexts()
        {
            List<CPXIniParamText> ret = new List<CPXIniParamText>();
            CPXIniParamText item;

            List<uint> textNumber = new List<uint>();

            foreach (IniSection section in iniFile.Sections.FindAll(section => section.Name.StartsWith("prmtext")))
            {
                item = new CPXIniParamText();

                int id;
                // "PrmText" has the same length as "prmtext", so the substring is the numeric
                // suffix either way.
                if (!int.TryParse(section.Name.Substring("PrmText".Length), out id))
                {
                    // skip
                    continue;
                }

                item.Id = id;

                // The number list is reused for every section, so it must be cleared before
                // collecting that section's keys.
                textNumber.Clear();

                foreach (string key in section.Keys.Keys)
                {
                    if (!key.StartsWith("gb"))
                    {
                        // Every key not starting with "gb" is taken as a text number: the
                        // characters of "de_text()" are trimmed from both ends, so "de_text(12)"
                        // gives 12. A key that leaves anything else throws from uint.Parse.
                        textNumber.Add(uint.Parse(key.Trim("de_text()".ToCharArray())));
                    }
                }

                // Sorting puts entries in numeric order whatever the key order in the file;
                // duplicate numbers are not removed.
                textNumber.Sort();

                item.Items = new List<CPXIniParamTextEntry>();
                foreach (uint number in textNumber)
                {
                    CPXIniText texts = new CPXIniText();
                    foreach (string language in languages)
                    {
                        texts.Add(language, section.ReadKey("Text(" + number + ")", language, false).Trim('"'));
                    }
                    // "#" in any language leaves that number out of Items.
                    if (!texts.Any(x => x.Value == "#"))
                    {
                        item.Items.Add(new CPXIniParamTextEntry(number, texts));
                    }
                }
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Tries every code from start up to stop - 1 and keeps those whose Text(i) in the first
        /// language is not empty, so the result is sparse and in ascending id order.
        /// </summary>
        private List<CPXIniError> GetErrorTexts(int start, int stop)
        {
            List<CPXIniError> ret = new List<CPXIniError>();
            CPXIniError item;

            IniSection section = iniFile.Sections.First(x => x.Name == "errorcodes");

            for (int i = start; i < stop; i++)
            {
                if (section.ReadKey(("Text(" + i + ")"), this.languages[0], true) != string.Empty)
                {
                    item = new CPXIniError();
                    item.Id = i;
                    item.Messages = new CPXIniText();
                    for (int j = 0; j < this.languages.Length; j++)
                    {
                        // Writes through the indexer, so each language key is set once per error.
                        item.Messages[this.languages[j]] = section.ReadKey(("Text(" + i + ")"), this.languages[j], false).Trim('"');
                    }

                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds one CPXIniChannel per "channelN" section, with an optional unit reference,
        /// optional two-language text and an optional format.
        /// </summary>
        private List<CPXIniChannel> GetChannels()
        {
            List<CPXIniChannel> ret = new List<CPXIniChannel>();

            foreach (IniSection section in iniFile.Sections.FindAll(section => section.Name.StartsWith("channel")))
            {
                int id;
                // "Channel" has the same length as "channel", so the suffix is the numeric channel
                // id; for example "channel7" gives 7.
                if (!int.TryParse(section.Name.Substring("Channel".Length), out id))
                {
                    // skip
                    continue;
                }

                CPXIniChannel item = new CPXIniChannel(id);

                #region "Get unit"
                string temp = section.ReadKey("Unit", null, true);

                // The split runs even for an empty value, but the fields are used only when Unit
                // is present. The layout matches the parameter Unit key: unit id followed by four
                // integers.
                string[] tempArray = temp.Split(',');
                if (temp != string.Empty)
                {
                    item.UnitAddress = new CPXIniUnitAddress(this.Units.Find(delegate(CPXIniUnit u)
                                                                                {
                                                                                    return u.Id == Convert.ToInt32(tempArray[0]);
                                                                                }), 
                        Convert.ToInt32(tempArray[1]), Convert.ToInt32(tempArray[2]), Convert.ToInt32(tempArray[3]),
                                                     Convert.ToInt32(tempArray[4]));
                }
                #endregion

                #region "Get Channel Text"
                // read text
                temp = section.ReadKey("Text", "gb", true);

                // Texts are set only when a "gb" text exists; both languages are then read and
                // stripped of whitespace and quotes.
                if (temp != String.Empty)
                {
                    CPXIniText texts = new CPXIniText();
                    foreach (string language in this.languages)
                    {
                        texts.Add(language, section.ReadKey("Text", language, false).Trim().Trim("\"".ToCharArray()));
                    }
                    item.SetText(texts);
                }
                #endregion

                #region "Get Channel Format"
                // HasFormat distinguishes an explicit format from the enum's default value; a
                // non-numeric Format throws.
                temp = section.ReadKey("Format", null, true);
                if (temp != String.Empty)
                {
                    item.Format = (CPXIniParamFormat) Int32.Parse(temp);
                    item.HasFormat = true;
                }
                #endregion

                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Builds one CPXIniUnit per "unitN" section. It collects the section's keys that start
        /// with "unit" and carry a numeric suffix in parentheses, one CPXIniUnitInfo per version.
        /// </summary>
        private List<CPXIniUnit> GetUnits()
        {
            List<CPXIniUnit> ret = new List<CPXIniUnit>();

            foreach (IniSection iniSection in iniFile.Sections.FindAll(section => section.Name.StartsWith("unit")))
            {
                int unitId;

                if (!Int32.TryParse(iniSection.Name.Substring("Unit".Length), out unitId))
                {
                    // skip
                    continue;
                }

                List<CPXIniUnitInfo> info = new List<CPXIniUnitInfo>();

                // The prefix test ignores case, so "Unit(3)" and "unit(3)" both qualify.
                foreach (KeyValuePair<string, string> line in iniSection.Keys.Where(p => p.Key.StartsWith("unit", StringComparison.OrdinalIgnoreCase)))
                {
                    // match "(\d)" from <key>(<version>) = <value> 
                    Match matches = Regex.Match(line.Key, @"\((\d+)\)");
                    if (!matches.Success)
                    {
                        // skip
                        continue;
                    }


                    int version;

                    // For example, the key "Unit(3)" gives version 3.
                    if (!Int32.TryParse(matches.Groups[1].Value, out version))
                    {
                        // skip
                        continue;
                    }
                        
                    // The value must have at least four comma fields: three integers then a quoted
                    // text. For example, 1,2,3,"mm" gives 1, 2, 3 and mm. Too few fields throws
                    // without being wrapped.
                    string[] parts = line.Value.Split(new char[] {','});

                    info.Add(new CPXIniUnitInfo(version, Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]),
                                                Convert.ToInt32(parts[2]), parts[3].Trim("\"".ToCharArray())));
                }

                ret.Add(new CPXIniUnit(unitId, info));

            }
            return ret;
        }

        #endregion
    }

    /// <summary>
    /// Maps a language key ("de" or "gb") to its text for one multilingual value.
    /// </summary>
    public class CPXIniText : Dictionary<string, string>
    {
        /// <summary>
        /// Returns the entry for the process-wide current language. The Dictionary indexer throws
        /// KeyNotFoundException when that language was never added.
        /// </summary>
        public override string ToString()
        {
            return this[currentLanguage];
        }

        #region "Static"
        /// <summary>
        /// Static and cached after the first ToString call, so later UI culture changes do not
        /// affect it.
        /// </summary>
        private static string _currentLanguage = string.Empty;
        private static string currentLanguage
        {
            get
            {
                if (_currentLanguage == string.Empty)
                {
                    // German UI cultures select "de"; every other culture falls back to "gb".
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de") _currentLanguage = "de";
                    else _currentLanguage = "gb";
                }
                return _currentLanguage;
            }
        }
        #endregion
    }

}
