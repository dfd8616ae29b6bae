using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
    #region Factory

    /// <summary>
    /// Provides creation of most suitable client configurations.
    /// </summary>
    public sealed class ConfigurationAccessFactory
    {
        #region --- Constructor ---------------------------------------------------------------------
        /// <summary>
        /// Prevents a default instance of the <see cref="ConfigurationAccessFactory"/> class from being created.
        /// </summary>
        private ConfigurationAccessFactory()
        {
        }
        #endregion ---

        #region --- Methods -------------------------------------------------------------------------
        /// <summary>
        /// Method to create the most suitable config
        /// </summary>
        /// <returns>The most suitable configuration access</returns>
        public static IConfigurationAccess CreateConfiguration()
        {
            // Always returns the regex-based reader; callers get no other implementation.
            return new RegexConfigurationAccess();
        }
        #endregion ---
    }

    #endregion

    /// <summary>
    /// Gives access to a configuration file made of sections and key/value entries.
    /// </summary>
    public class RegexConfigurationAccess : IConfigurationAccess
    {
        /// <summary>
        /// Lookup by name; holds only named sections, so it can be smaller than sectionList.
        /// </summary>
        private readonly Dictionary<string, IConfigurationSection> sections = new Dictionary<string, IConfigurationSection>();
        /// <summary>
        /// Holds every section in file order, including unnamed ones, and decides write order.
        /// </summary>
        private readonly List<IConfigurationSection>               sectionList = new List<IConfigurationSection>();

        #region Constructor

        /// <summary>
        /// Each match is optional leading comments or whitespace, then a bracketed header with an
        /// optional trailing // comment, then everything up to the next '[' as the entry block.
        /// Block comments (* ... *) may span lines and may contain '[' without ending the section.
        /// </summary>
        private readonly Regex    sectionExpression =
            new Regex(@"(?<PreComment>(\(\*[\d\D]*?\*\)|//.*$|[ \t\r\n])+)?" +
                      @"(\[(?<SectionName>[\w\.:]+)\](?<Comment>[ \t]*//.*$)?" +
                      @"(?<KeyValuePairs>(\(\*[\d\D]*?\*\)|//.*$|(?!\[).|\r|\n)+)?)?",
                      RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        /// <summary>
        /// Each match is optional leading comments, then an optional key = value with an optional
        /// trailing // comment. A value is either a bare token of word characters, '.', ':' and
        /// '-', or a double-quoted string with its quotes kept. Since everything after the
        /// pre-comment is optional, a match can be empty.
        /// </summary>
        private readonly Regex    entryExpression =
            new Regex(@"(?<PreComment>(\(\*[\d\D]*?\*\)|//.*$|[ \t\r\n])*)" +
                      @"((?<Key>[\w:\.]+)[ \t]*=[ \t]*(?<Value>([\w\.:-]+|"".*?""))[ \t\r]*(//(?<Comment>.*))?)?$",
                      RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled);
        #endregion

        #region NESTED TYPES
        /// <summary>
        /// Holds entries in file order; keyed entries are also indexed by key, while comment-only
        /// entries have a null key and live only in the list.
        /// </summary>
        private class ConfigSection : IConfigurationSection
        {
            #region Members

            private readonly Dictionary<string, IConfigurationEntry>    entries = new Dictionary<string, IConfigurationEntry>();
            private readonly List<IConfigurationEntry>                  entryList = new List<IConfigurationEntry>();
            #endregion

            #region IConfigurationSection Members

            #region Properties

            string  name;
            /// <summary>
            /// Gets the name of the section.
            /// </summary>
            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            string comment;
            /// <summary>
            /// Gets a comment for the section.
            /// </summary>
            public string Comment
            {
                get { return this.comment; }
                set { this.comment = value; }
            }

            string preComment;
            /// <summary>
            /// Gets a text that should be put in an extra line or lines before the section.
            /// </summary>
            public string PreComment
            {
                get { return this.preComment; }
                set { this.preComment = value; }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Determines whether the client configuration contains a specialized entry.
            /// </summary>
            /// <param name="entryKey">The unqualified entry name.</param>
            /// <returns>
            /// <c>true</c> if the client configuration contains the specialized setting; 
            /// otherwise, <c>false</c>.
            /// </returns>
            public bool ContainsEntry(string entryKey)
            {
                return this.entries.ContainsKey(entryKey);
            }

            /// <summary>
            /// Creates an entry to the client configuration.
            /// </summary>
            /// <returns>A new config entry.</returns>
            public IConfigurationEntry CreateEntry()
            {
                // Keyless entry for comment lines; it is not indexed, so any number can be added.
                ConfigEntry entry    = new ConfigEntry();

                this.entryList.Add(entry);

                return entry;
            }

            /// <summary>
            /// Creates an entry to the client configuration.
            /// </summary>
            /// <param name="key">The entry key.</param>
            /// <returns>A new config entry.</returns>
            public IConfigurationEntry CreateEntry(string key)
            {
                // Keys are unique per section, so a duplicate key in a read file throws from
                // ProcessSection.
                if (this.entries.ContainsKey(key))
                    throw new ArgumentException("There already exists an entry with the given key!", "key");

                ConfigEntry entry    = new ConfigEntry { Key = key };
                
                this.entries.Add(key, entry);
                this.entryList.Add(entry);

                return entry;
            }

            /// <summary>
            /// Gets the setting with the specified key.
            /// </summary>
            /// <param name="key">The setting key.</param>
            /// <returns>
            /// The setting with the specified key. If the setting is not available, a new 
            /// setting is created.
            /// </returns>
            public IConfigurationEntry this[string key]
            {
                get
                {
                    // Reading an unknown key adds an empty entry as a side effect. An entry with
                    // an empty value is not written out, so a mere lookup does not change the
                    // output.
                    IConfigurationEntry entry        = this.entries.ContainsKey(key) ? this.entries[key] : this.CreateEntry(key);

                    return entry;
                }
            }

            /// <summary>
            /// Gets all available entries in this section.
            /// </summary>
            /// <returns>All available entries.</returns>
            public IConfigurationEntry[] GetAllEntries()
            {
                return this.entryList.ToArray();
            }

            /// <summary>
            /// Gets all entries in the current section witch UNQUALIFIED key names matching the given 
            /// regular expression pattern. Only complete matches are valid. To be partial use ".+" as a 
            /// placeholder.
            /// </summary>
            /// <param name="regularExpression">The regular expression.</param>
            /// <returns>
            /// All available entries that match exactly the given regular expression. 
            /// </returns>
            public Match[] GetAllMatchingEntries(Regex regularExpression)
            {
                if (regularExpression == null)
                    throw new ArgumentNullException("regularExpression");

                // Tests only keyed entries. The pattern decides whether the match must be whole,
                // for example by anchoring with ^ and $.
                ArrayList ret    = new ArrayList(this.entryList.Count);

                foreach (IConfigurationEntry entry in this.entryList)
                {
                    if (entry.Key == null)
                        continue;

                    Match match    = regularExpression.Match(entry.Key);

                    if (match.Success)
                        ret.Add(match);
                }

                return (Match[])ret.ToArray(typeof(Match));
            }
            #endregion
            #endregion

            #region Special

            /// <summary>
            /// Gets the list of all entries in this section.
            /// </summary>
            /// <value>The list of all entries in this section.</value>
            public List<IConfigurationEntry> EntryList
            {
                get { return this.entryList; }
            }

            /// <summary>
            /// Returns a <see cref="System.String"/> that represents the current section of a configuration.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String"/> that represents the current <see cref="IConfigurationSection"/>.
            /// </returns>
            public override string ToString()
            {
                StringBuilder ret    = new StringBuilder();

                // Comments before the section are written on their own lines ahead of the header.
                if (!string.IsNullOrEmpty(this.PreComment))
                {
                    ret.Append(this.PreComment);
                    ret.Append(Environment.NewLine);
                }

                //write section header
                bool sectionHeaderWritten    = false;
                if (!string.IsNullOrEmpty(this.Name))
                {
                    ret.AppendFormat("[{0}]", this.Name);
                    sectionHeaderWritten = true;
                }

                bool sectionCommentWritten    = false;
                if (!string.IsNullOrEmpty(Comment))
                {
                    // Without a header, the comment is written alone on the header line.
                    if (sectionHeaderWritten)
                        ret.Append(" ");

                    ret.AppendFormat("// {0}", Comment);
                    sectionCommentWritten    = true;
                }

                //linebreak
                if (sectionHeaderWritten || sectionCommentWritten)
                    ret.Append(Environment.NewLine);

                //detect maximum key length
                int maxKeyLength    = 0;
                // Keys are padded to the longest key, so the '=' signs line up across the section.
                foreach (IConfigurationEntry entry in this.EntryList)
                {
                    if (entry.Key != null && entry.Key.Length > maxKeyLength)
                        maxKeyLength    = entry.Key.Length;
                }

                //write entries
                foreach (IConfigurationEntry entry in this.EntryList)
                {
                    ret.Append(entry.ToString(maxKeyLength));
                }

                return ret.ToString();
            }
            #endregion
            #endregion

            #region NESTED TYPES
            private class ConfigEntry : IConfigurationEntry
            {
                #region Properties

                string  key;
                /// <summary>
                /// Gets the key of the entry.
                /// </summary>
                public string Key
                {
                    get { return this.key; }
                    set { this.key = value; }
                }

                string value;
                /// <summary>
                /// Gets or sets the value of an entry.
                /// </summary>
                public string Value
                {
                    get { return this.value; }
                    set { this.value = value; }
                }

                string  preComment;
                /// <summary>
                /// Gets or sets a text that should be printed out in an extra line or lines before the key/value assignment.
                /// </summary>
                public string PreComment
                {
                    get { return this.preComment; }
                    set { this.preComment = value; }
                }

                string  comment;
                /// <summary>
                /// Gets a comment for the entry.
                /// </summary>
                public string Comment
                {
                    get { return this.comment; }
                    set { this.comment = value; }
                }
                #endregion

                #region Others
                /// <summary>
                /// Without a section context, keys are padded to 18 characters.
                /// </summary>
                public override string ToString()
                {
                    //default max key length is 18
                    return this.ToString(18);
                }

                public string ToString(int maxKeyLength)
                {
                    StringBuilder ret    = new StringBuilder(128);


                    if (!string.IsNullOrEmpty(this.PreComment))
                    {
                        ret.Append(this.PreComment);
                        ret.Append(Environment.NewLine);
                    }


                    //write assignment
                    bool assignmentWritten    = false;
                    // Entries with no key or no value print no assignment, only their comments.
                    if (this.Key != null && this.Value != null && this.Key.Length > 0 && this.Value.Length > 0)
                    {
                        // A negative width left-aligns the key. For example, with width 5, "ab" is
                        // written as "ab    = 1".
                        string    formatString    = "{0,-" + maxKeyLength.ToString() + "} = {1}";

                        ret.AppendFormat(formatString, Key, Value);
                        assignmentWritten    = true;
                    }

                    bool commentWritten    = false;
                    if (!string.IsNullOrEmpty(this.Comment))
                    {
                        if (assignmentWritten)
                            ret.Append(" ");

                        ret.AppendFormat("// {0}", this.Comment);
                        commentWritten    = true;
                    }

                    //linebreak
                    if (assignmentWritten || commentWritten)
                        ret.Append(Environment.NewLine);

                    return ret.ToString();
                }
                #endregion
            }
            #endregion
        }


        #region IConfigurationAccess Members

        /// <summary>
        /// Reads a configuration from a <see cref="TextReader"/>.
        /// </summary>
        /// <param name="input">The configuration source stream.</param>
        public void ReadConfiguration(TextReader input)
        {
            string source    = input.ReadToEnd();
            MatchCollection matches    = this.sectionExpression.Matches(source);

            foreach (Match match in matches)
            {
                // Empty matches and text without a header are skipped. Comments before the first
                // section are dropped.
                if (!match.Success || match.Value.Length == 0 || !match.Groups["SectionName"].Success)
                    continue;


                ConfigSection section    = new ConfigSection();

                if (match.Groups["PreComment"].Success)
                {
                    string precomment    = match.Groups["PreComment"].Value.Trim();
                
                    if (precomment.Length > 0)
                    {
                        section.PreComment  =   precomment;
                    }
                }

                if (match.Groups["SectionName"].Success)
                {
                    section.Name = match.Groups["SectionName"].Value.Trim();
                }

                if (match.Groups["Comment"].Success)
                {
                    string comment   = match.Groups["Comment"].Value;
                    // IndexOf returns -1 when "//" is missing, which makes pos 1. The regex group
                    // always starts with "//", so pos is normally the index after it.
                    int    pos       = comment.IndexOf("//") + 2;

                    // A bare "//" with nothing after it gives an empty comment, which is then not
                    // stored.
                    comment = (pos > comment.Length - 1) ? string.Empty : comment.Substring(pos).Trim();

                    if (comment.Length > 0)
                        section.Comment   =   comment;
                }

                if (match.Groups["KeyValuePairs"].Success)
                    this.ProcessSection(section, match.Groups["KeyValuePairs"].Value);

                // Name is always set here, because the SectionName group succeeded. A repeated
                // section name throws from Dictionary.Add.
                if (section.Name.Length > 0)
                    this.sections.Add(section.Name, section);

                this.sectionList.Add(section);
            }
        }

        /// <summary>
        /// Writes a configuration to a <see cref="TextWriter"/>.
        /// </summary>
        /// <param name="output">The configuration destination stream.</param>
        public void WriteConfiguration(TextWriter output)
        {
            // Each section is written through its ToString, followed by one blank line.
            foreach (IConfigurationSection section in this.sectionList)
            {
                output.Write(section);
                output.WriteLine();
            }

            output.Flush();
        }
        #endregion

        #region Helper Methods
        private IConfigurationSection ProcessSection(IConfigurationSection section, string sectionString)
        {
            MatchCollection    matches    = this.entryExpression.Matches(sectionString);

            foreach (Match match in matches)
            {
                // Comment lines before an entry become a separate keyless entry, so they keep
                // their place when written back.
                if (match.Groups["PreComment"].Success)
                {
                    string    precomment    = match.Groups["PreComment"].Value.Trim();

                    if (precomment.Length > 0)
                    {
                        IConfigurationEntry entry    = section.CreateEntry();
                        entry.PreComment        =   precomment;
                    }
                }

                if (match.Groups["Key"].Success && match.Groups["Value"].Success)
                {
                    string key       = match.Groups["Key"].Value.Trim();
                    string value     = match.Groups["Value"].Value.Trim();
                    string comment   = string.Empty;

                    if (match.Groups["Comment"].Success)
                    {
                        comment = match.Groups["Comment"].Value.Trim();
                    }

                    if (key.Length > 0 && value.Length > 0)
                    {
                        IConfigurationEntry entry    = section.CreateEntry(key);

                        entry.Value  =   value;

                        if (comment.Length > 0)
                            entry.Comment  =   comment;
                    }
                    else if (comment.Length > 0)
                    {
                        IConfigurationEntry entry    = section.CreateEntry();

                        entry.Comment   =   comment;
                    }
                }
            }

            return section;
        }
        #endregion

        #region IConfigurationAccess Members

        #region Properties
        /// <summary>
        /// Gets a section with the specified name.
        /// </summary>
        /// <param name="sectionName">Name of the section.</param>
        /// <returns>
        /// The section with the specified name. If the section is not available in the 
        /// configuration, a new section with the given name is created.
        /// </returns>
        public IConfigurationSection this[string sectionName]
        {
            get
            {
                // Reading an unknown section name adds it to the configuration. It will then be
                // written, even if it stays empty.
                IConfigurationSection retSection    = !this.sections.ContainsKey(sectionName) ? this.CreateSection(sectionName) : this.sections[sectionName];

                return retSection;
            }
        }
        #endregion

        /// <summary>
        /// Determines whether the current configuration contains a specialized section.
        /// </summary>
        /// <param name="sectionName">The unqualified section name.</param>
        /// <returns>
        /// 	<c>true</c> if the configuration contains the specialized section; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsSection(string sectionName)
        {
            return this.sections.ContainsKey(sectionName);
        }

        /// <summary>
        /// Adds a new section.
        /// </summary>
        /// <param name="section">The section to add.</param>
        public void AddSection(IConfigurationSection section)
        {
            // A null name throws from the dictionary lookup.
            if (this.ContainsSection(section.Name))
            {
                throw new ArgumentException("Section is already available!", "section");
            }

            this.sections.Add(section.Name, section);
            this.sectionList.Add(section);
        }

        /// <summary>
        /// Creates an new configuration section that is not positioned explicitly within the configuration. 
        /// </summary>
        /// <returns>A new and empty configuration section.</returns>
        public IConfigurationSection CreateSection()
        {
            // Unnamed sections are only in the list; they cannot be looked up and are written in
            // creation order.
            IConfigurationSection section    = new ConfigSection();

            this.sectionList.Add(section);

            return section;
        }

        /// <summary>
        /// Creates an new configuration section or gets an existing if a section with
        /// the same name already is available.
        /// </summary>
        /// <param name="name">The unqualified name of the section to create.</param>
        /// <returns>
        /// A valid configuration section that may or may not be new.
        /// </returns>
        /// <exception cref="ArgumentNullException">Thrown if the given <paramref name="name"/> is null.</exception>
        /// <exception cref="ArgumentException">Thrown if the given <paramref name="name"/> is empty.</exception>
        public IConfigurationSection CreateSection(string name)
        {
            // param validation
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (name.Length == 0)
            {
                throw new ArgumentException("The section name has to have a length greater 0!", "name");
            }


            // Asking again for an existing name returns the same section, so repeated calls do not
            // add duplicates.
            if (this.sections.ContainsKey(name))
                return this.sections[name];

            ConfigSection    section    = new ConfigSection { Name = name };

            this.sections.Add(section.Name, section);
            this.sectionList.Add(section);

            return section;
        }

        /// <summary>
        /// Gets all the available sections of the currrent configuration.
        /// </summary>
        /// <returns>All the available sections.</returns>
        public IConfigurationSection[] GetAllSections()
        {
            return this.sectionList.ToArray();
        }

        /// <summary>
        /// Gets all sections witch qualified or unqualified section names 
        /// matching the given regular expression pattern. Only complete matches 
        /// are valid. To be partial use ".+" as a placeholder.
        /// </summary>
        /// <param name="regularExpression">The regular expression.</param>
        /// <returns>
        /// All available sections that match exactly the given regular expression. 
        /// </returns>
        public Match[] GetAllMatchingSections(Regex regularExpression)
        {
            if (regularExpression == null)
                throw new ArgumentNullException("regularExpression");

            ArrayList ret    = new ArrayList(sectionList.Count);

            foreach (IConfigurationSection section in this.sectionList)
            {
                if (section.Name == null)
                    continue;

                // Tests only named sections. A pattern anchored with ^ and $ makes the match
                // whole.
                Match match    = regularExpression.Match(section.Name);

                if (match.Success)
                    ret.Add(match);
            }

            return (Match[])ret.ToArray(typeof(Match));
        }
        #endregion
    }
}
