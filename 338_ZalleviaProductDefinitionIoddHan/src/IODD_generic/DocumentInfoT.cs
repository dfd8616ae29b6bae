using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class DocumentInfoT
    {
        private string copyrightField;
        private System.DateTime releaseDateField;
        private string versionField;
        /// <summary>
        /// Leaves both strings null and the release date at default(DateTime), which is
        /// DateTime.MinValue, so an unset date can be detected by comparing against that value.
        /// </summary>
        public DocumentInfoT()
        {
        }

        /// <summary>
        /// Stores the three values as given; the date keeps whatever Kind and time of day the
        /// caller supplies.
        /// </summary>
        public DocumentInfoT(string version, DateTime releaseDate, string copyright)
        {
            this.versionField = version;
            this.releaseDateField = releaseDate;
            this.copyrightField = copyright;
        }

        public string Version
        {
            get
            {
                return versionField;
            }
            set
            {
                versionField = value;
            }
        }

        public System.DateTime ReleaseDate
        {
            get
            {
                return releaseDateField;
            }
            set
            {
                releaseDateField = value;
            }
        }

        public string Copyright
        {
            get
            {
                return copyrightField;
            }
            set
            {
                copyrightField = value;
            }
        }
    }
}
