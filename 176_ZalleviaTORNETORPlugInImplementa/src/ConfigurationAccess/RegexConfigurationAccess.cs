using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
    public class RegexConfigurationAccess : IConfigurationAccess
    {
        // The TextReader is parsed with the help of regular expressions.
        // The complete matching expression for a configuration entry:
        //      Header
        //      Entries
        //      Footer
        // and matchers for the particular parts are defined seperately for extensibility.
        Hashtable sections = new Hashtable();
        ArrayList sectionList = new ArrayList();

        /// <summary>
        /// Matches two seperate groups: Header and Entries.
        /// Both can be parsed seperately.
        /// </summary>
        Regex sectionExpression = new Regex(@"(?<PreComment>(\(\*[\d\D]*?\*\)|//.*$|[ \t\r\n])+)?(\[(?<SectionName>[\w\.:]+)\](?<Comment>[ \t]*//.*$)?(?<KeyValuePairs>(\(\*[\d\D]*?\*\)|//.*$|(?!\[).|\r|\n)+)?)?",
            RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        /// <summary>
        /// Matches name-value pair.
        /// Value is limited to: a word (alpha numeric), a number, a timespan, a dotted number or everything included with "".
        /// No difference is made between the groups Header and Entries from MatchSection().
        /// </summary>
        Regex entryExpression = new Regex(@"(?<PreComment>(\(\*[\d\D]*?\*\)|//.*$|[ \t\r\n])*)((?<Key>[\w:\.]+)[ \t]*=[ \t]*(?<Value>([\w\.:-]+|"".*?""))[ \t\r]*(//(?<Comment>.*))?)?$",
            RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        #region IConfigurationFile Members

        public void ReadConfiguration(TextReader input)
        {
            // First read everything in RAM. Performance won't be that badif we parse the file afterwards.
            // This gives us the possibility to analyse the whole file at a time
            string textReaderContent = input.ReadToEnd();

            // split the content into sections
            // with the configuration the corresponding section can be extracted as the 
            // regular expression is configured to return next names of the sections in matchgroups
            // and the priorcomments in a seperate matchgroup
            MatchCollection matchCollectionSection = sectionExpression.Matches(textReaderContent);

            foreach (Match match in matchCollectionSection)
            {
                if (!match.Success || match.Value.Length == 0 ||
                    !match.Groups["SectionName"].Success)
                    continue;

                // for each match create a section in internal memory
                ConfigSection section = new ConfigSection();

                // extract the precomment
                if (match.Groups["PreComment"].Success)
                {
                    string preComment = match.Groups["PreComment"].Value.Trim();
                    if (preComment.Length > 0)
                        section.PreComment = preComment;
                }
                
                // extract the sectionname
                if (match.Groups["SectionName"].Success)
                    section.Name = match.Groups["SectionName"].Value.Trim();

                // extract the comment
                if (match.Groups["Comment"].Success)
                {
                    string comment = match.Groups["Comment"].Value;
                    int commentIndex = comment.IndexOf("//") + 2;
                    if (commentIndex > comment.Length - 1)
                        comment = string.Empty;
                    else
                        comment = comment.Substring(commentIndex).Trim();

                    if (comment.Length > 0)
                        section.Comment = comment;
                }

                // get a collection for searching of the entries via keys
                if (match.Groups["KeyValuePairs"].Success)
                    ProcessSection(section, match.Groups["KeyValuePairs"].Value);
                if (section.Name.Length > 0) 
                    sections.Add(section.Name, section);
                // this is needed to keep the order of the sections as in the input file
                sectionList.Add(section);
            }
        }		

        public void WriteConfiguration(TextWriter output)
        {            
            foreach (IConfigurationSection section in sectionList)
            {
                output.Write(section);
                output.WriteLine();
            }

            output.Flush();
        }

        /// <summary>
        /// Parses the entries of a section and adds them to the given section.
        /// </summary>
        private IConfigurationSection ProcessSection(IConfigurationSection section, string sectionString)
        {
            MatchCollection matchCollectionEntry = entryExpression.Matches(sectionString);

            foreach (Match match in matchCollectionEntry)
            {
                // extract the precomment as an entry of its own
                if (match.Groups["PreComment"].Success)
                {
                    string preComment = match.Groups["PreComment"].Value.Trim();
                    if (preComment.Length > 0)
                    {
                        IConfigurationEntry commentEntry = section.CreateEntry();
                        commentEntry.PreComment = preComment;
                    }
                }

                // extract key, value and comment
                if (match.Groups["Key"].Success && match.Groups["Value"].Success)
                {
                    string key = match.Groups["Key"].Value.Trim();
                    string value = match.Groups["Value"].Value.Trim();
                    string comment = string.Empty;
                    if (match.Groups["Comment"].Success)
                        comment = match.Groups["Comment"].Value.Trim();

                    if (key.Length > 0 && value.Length > 0)
                    {
                        IConfigurationEntry entry = section.CreateEntry(key);
                        entry.Value = value;
                        if (comment.Length > 0)
                            entry.Comment = comment;
                    }
                    else if (comment.Length > 0)
                    {
                        IConfigurationEntry commentEntry = section.CreateEntry();
                        commentEntry.Comment = comment;
                    }
                }
            }

            return section;
        }
       

        #region Nested type: ConfigSection

        /// <summary>
        /// This private class implements a configuration section for one single CPU section.
        /// </summary>
        private class ConfigSection : IConfigurationSection
        {         
            Hashtable entries = new Hashtable();
            ArrayList entryList = new ArrayList();            
            string name;
            string comment;
            string preComment;

            #region IConfigurationSection Members

            public string Name 
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            public string Comment
            {
                get
                {
                    return comment;
                }
                set
                {
                    comment = value;
                }
            }

            public string PreComment
            {
                get { return preComment; }
                set { preComment = value; }
            }

            public bool ContainsEntry(string entryKey)
            {
                return entries.ContainsKey(entryKey);
            } 

            public IConfigurationEntry CreateEntry()
            {
                ConfigEntry entry = new ConfigEntry();
                entryList.Add(entry);
                return entry;
            }

            public IConfigurationEntry CreateEntry(string key)
            {
                if (entries.ContainsKey(key))
                    throw new ArgumentException("There already exists an entry with the given key!","key");

                ConfigEntry entry = new ConfigEntry();
                entry.Key = key;
                entries.Add(key, entry);
                entryList.Add(entry);
                return entry;
            }
            

            public IConfigurationEntry this[string key] 
            { 
                get 
                {
                    if (entries.ContainsKey(key))
                        return (IConfigurationEntry)entries[key];
                    else
                        return CreateEntry(key);
                }
            }

            public IConfigurationEntry[] GetAllEntries()
            {
                return (IConfigurationEntry[]) entryList.ToArray(typeof(IConfigurationEntry));
            }

            public Match[] GetAllMatchingEntries(Regex regularExpression)
            {
                if (regularExpression == null)
                    throw new ArgumentNullException("regularExpression");
                
                ArrayList searchResults = new ArrayList(entryList.Count);

                foreach (IConfigurationEntry entry in entryList)
                {
                    if (entry.Key == null) continue;
                    Match result = regularExpression.Match(entry.Key);
                    if (result.Success) searchResults.Add(result);
                }
                
                return (Match[]) searchResults.ToArray(typeof(Match));
            }

            #endregion

            /// <summary>
            /// for ToString() of the surrounding TextWriter
            /// maintains the entry order of the source file
            /// </summary>
            public ArrayList EntryList
            {
                get
                {
                    return entryList;
                }
            }		
		
            public override string ToString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // append the precomment
                if (PreComment != null && PreComment.Length > 0)
                {
                    sb.Append(PreComment);
                    sb.Append(Environment.NewLine);
                }

                // append sectionname
                bool sec = false;
                if (Name != null && Name.Length > 0)
                {
                    sb.AppendFormat("[{0}]", Name);
                    sec = true;
                }

                // append section comment
                bool com = false;
                if (Comment != null && Comment.Length > 0)
                {
                    if (sec) sb.Append(" ");
                    sb.AppendFormat("// {0}", Comment);
                    com = true;
                }

                // append sectionname or comment and a following newline
                if (sec || com) sb.Append(Environment.NewLine);

                // determine max entry key length
                int keyLength = 0;
                foreach (IConfigurationEntry entry in EntryList)
                    if ( entry.Key != null && entry.Key.Length > keyLength )
                        keyLength = entry.Key.Length;

                // append all entries
                foreach (IConfigurationEntry entry in EntryList)
                    sb.Append(entry.ToString(keyLength));

                return sb.ToString();
            }
            

            #region Nested type: ConfigEntry

            private class ConfigEntry : IConfigurationEntry
            {                
                string key;
                string value;
                string preComment;
                string comment;


                #region IConfigurationEntry Members

                public string Key
                {
                    get
                    {
                        return key;
                    }
                    set
                    {
                        key = value;
                    }
                }

                public string Value
                {
                    get
                    {
                        return this.value;
                    }
                    set
                    {
                        this.value = value;
                    }
                }

                public string PreComment
                {
                    get
                    {
                        return preComment;
                    }
                    set
                    {
                        preComment = value;
                    }
                }

                public string Comment
                {
                    get
                    {
                        return comment;
                    }
                    set
                    {
                        comment = value;
                    }
                }
				
                #endregion

                /// <summary>
                /// Returns the string representation of this entry using the default value for the maximum entry key length
                /// </summary>
                /// <returns>string representation of this entry</returns>
                /// <seealso cref="ConfigSection.ToString()" />
                public override string ToString()
                {
                    return ToString(18);
                }

                /// <summary>
                /// Returns the string representation of this entry using the specified value for the maximum entry key length
                /// </summary>
                /// <param name="maxKeyLength">The maximum entry key length of all entries of the containing section</param>
                /// <returns>string representation of this entry</returns>
                /// <seealso cref="ConfigSection.ToString()" />
                public string ToString(int maxKeyLength)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(128);                    

                    // append the precomment
                    if (PreComment != null && PreComment.Length > 0)
                    {
                        sb.Append(PreComment);
                        sb.Append(Environment.NewLine);
                    }
                   
                    // beginning format string
                    string format;
                
                    // append key/value
                    bool kv = false;
                    if ( Key != null && Value != null)
                    {
                        if (Key.Length > 0 && Value.Length > 0)
                        {
                            format = "{0," + "-" + maxKeyLength + "} = {1}";
                            sb.AppendFormat(format, Key, Value);
                            kv = true;
                        }
                    }                                        

                    // append comment
                    bool com = false;
                    if (Comment != null && Comment.Length > 0)
                    {
                        if (kv) sb.Append(" ");
                        sb.AppendFormat("// {0}", Comment);
                        com = true;
                    }

                    // append newline
                    if (kv || com) sb.Append(Environment.NewLine);

                    return sb.ToString();
                }
            }

            #endregion
        }

        #endregion
        
        public IConfigurationSection this[string sectionName] 
        { 
            get 
            {
                if (!sections.ContainsKey(sectionName))
                    return CreateSection(sectionName);
                else
                    return (IConfigurationSection) sections[sectionName];
            }
        }

        public bool ContainsSection(string sectionName)
        {
            return sections.ContainsKey(sectionName);
        }

        public IConfigurationSection CreateSection()
        {
            IConfigurationSection ret = new ConfigSection();
            sectionList.Add(ret);
            return ret;
        }
        
        public IConfigurationSection CreateSection(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            
            if (name.Length == 0)
                throw new ArgumentException("The section name has to have a length greater 0!","name");

            if (sections.ContainsKey(name))
                return (IConfigurationSection) sections[name];
            else
            {
                ConfigSection section = new ConfigSection();
                section.Name = name;
                sections.Add(section.Name, section);
                sectionList.Add(section);
                return section;
            }
        }			
        
        /// <summary>
        /// Returns all sections.
        /// </summary>
        /// <returns>An array containing all sections.</returns>
        public IConfigurationSection[] GetAllSections()
        {
            return (IConfigurationSection[]) sectionList.ToArray(typeof(IConfigurationSection));
        }

        /// <summary>
        /// Returns all matching sections, that is all sections that match the passed regular expression.
        /// </summary>
        /// <param name="regularExpression">The regular expression</param>
        /// <returns>All sections that match the passed regular expression.</returns>
        public Match[] GetAllMatchingSections(Regex regularExpression)
        {
            if (regularExpression == null)
                throw new ArgumentNullException("regularExpression");

            ArrayList searchResults = new ArrayList(sectionList.Count);

            foreach (IConfigurationSection section in sectionList)
            {
                if (section.Name == null) continue;
                Match result = regularExpression.Match(section.Name);
                if (result.Success) searchResults.Add(result);
            }

            return (Match[]) searchResults.ToArray(typeof(Match));
        }

        #endregion
    }
}
