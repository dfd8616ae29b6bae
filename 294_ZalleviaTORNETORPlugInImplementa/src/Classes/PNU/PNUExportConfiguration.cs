/*
 * Holds the settings for one PNU export: target file path, pages to export, field separator, and
 * five flags choosing whether read-only, string, default, comment and developer-only entries are
 * included. Each value is set once in the constructor and only read through getters, so an
 * instance cannot change after it is built.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    public class PNUExportConfiguration
    {
        String filePath;

        Boolean includeComments;

        Boolean includeDefaults;

        Boolean includeDeveloperOnlys;

        Boolean includeReadOnlys;

        Boolean includeStrings;

        IPNUExportable[] pages;

        char separator;

        /// <summary>
        /// The pages array is stored by reference, so later changes the caller makes to its
        /// elements show through Pages.
        /// </summary>
        public PNUExportConfiguration(string filePath, IPNUExportable[] pages, char separator, bool includeReadOnlys,
            bool includeStrings, bool includeDefaults, bool includeComments, bool includeDeveloperOnlys)
        {
            this.filePath = filePath;
            this.pages = pages;
            this.separator = separator;
            this.includeReadOnlys = includeReadOnlys;
            this.includeStrings = includeStrings;
            this.includeDefaults = includeDefaults;
            this.includeComments = includeComments;
            this.includeDeveloperOnlys = includeDeveloperOnlys;
        }


        public String FilePath
        {
            get { return filePath; }
        }

        public IPNUExportable[] Pages
        {
            get { return pages; }
        }

        public Boolean IncludeReadOnlys
        {
            get { return includeReadOnlys; }
        }

        public Boolean IncludeDeveloperOnlys
        {
            get { return includeDeveloperOnlys; }
        }

        public Boolean IncludeStrings
        {
            get { return includeStrings; }
        }

        public Boolean IncludeDefaults
        {
            get { return includeDefaults; }
        }

        public Boolean IncludeComments
        {
            get { return includeComments; }
        }

        public char Separator
        {
            get { return separator; }
        }

        /// <summary>
        /// Builds a new instance on every read, with null path and pages, a semicolon separator and
        /// all five flags false, so callers must expect null from FilePath and Pages.
        /// </summary>
        public static PNUExportConfiguration Empty
        {
            get { return new PNUExportConfiguration(null, null, ';', false, false, false, false, false); }
        }
    }
}
