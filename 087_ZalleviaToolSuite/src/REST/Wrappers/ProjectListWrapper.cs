/*
 * Wraps project metadata into serializable entries whose URLs are keyed by a hash of each
 * project's location. The list constructor turns a null baseUrl into an empty string and keeps the
 * input order. Each entry copies the metadata and derives its own URL, its components URL and a
 * description sub-entry from Instance. Serializers skip the stored Uri and see it as the Location
 * string instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Zallevia.ProjectModel.Core;

namespace Zallevia.ToolSuite.REST.Wrappers
{
    public class ProjectListWrapper
    {
        public ProjectListWrapper()
        {

        }

        public ProjectListWrapper(IEnumerable<IProjectMetadata> projects, string baseUrl)
        {
            Projects = new List<ProjectWrapper>();
            for (var i = 0; i < projects.Count(); i++)
            {
                Projects.Add(new ProjectWrapper(projects.ElementAt(i), baseUrl ?? ""));
            }
        }

        /// <summary>
        /// The "X2" format writes a byte such as 0x0A as "0A".
        /// </summary>
        static string ByteArrayToString(byte[] arrInput)
        {
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (int i = 0; i < arrInput.Length - 1; i++)
            {
                sOutput.Append(arrInput[i].ToString("X2"));
            }
            return sOutput.ToString();
        }

        public List<ProjectWrapper> Projects { get; set; }
        public class ProjectWrapper
        {
            public ProjectWrapper()
            {

            }

            public ProjectWrapper(IProjectMetadata project, string baseUrl)
            {
                // Uri must be set first, because Instance, read by the next lines, hashes Uri's
                // text and fails when Uri is null.
                Uri = project.Location;
                // No separator is added. A baseUrl of "/projects/" gives
                // "/projects/{Instance}/components", while "/projects" would run straight into the
                // hash.
                Components = baseUrl + Instance + "/components";
                CreatedBy = project.CreatedBy;
                CreationDate = project.CreationDate;
                Description = new ProjectDescriptionWrapper(project.Description, baseUrl + Instance + "/description");
                LastModifiedBy = project.LastModifiedBy;
                ModifiedDate = project.ModifiedDate;
                Name = project.Name;
                Url = baseUrl + Instance;
            }
            public string Url { get; set; }

            /// <summary>
            /// Instance is recomputed on every read from the ASCII bytes of Uri's text, so equal
            /// locations map to the same key. Reading it while Uri is null throws.
            /// </summary>
            public string Instance
            {
                get { return ByteArrayToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(Uri.ToString()))); }
            }

            public string Name { get; set; }
            public DateTime ModifiedDate { get; set; }

            [System.Xml.Serialization.XmlIgnore]
            [Nancy.Json.ScriptIgnore]
            [Newtonsoft.Json.JsonIgnore]
            public Uri Uri { get; set; }

            /// <summary>
            /// This is the string form serializers see. A null or empty value clears Uri, and any
            /// other value must parse as an absolute URI or the setter throws UriFormatException.
            /// </summary>
            public string Location
            {
                get => Uri?.ToString() ?? string.Empty;
                set => Uri = string.IsNullOrEmpty(value) ? null : new Uri(value);
            }

            public string LastModifiedBy { get; set; }
            public ProjectDescriptionWrapper Description { get; set; }
            public string Components { get; set; }
            public DateTime CreationDate { get; set; }
            public string CreatedBy { get; set; }

            public class ProjectDescriptionWrapper
            {
                public ProjectDescriptionWrapper()
                {

                }

                public ProjectDescriptionWrapper(string description, string baseUrl)
                {
                    Description = description;
                    Url = baseUrl;
                }
                public string Description { get; set; }
                public string Url { get; set; }
            }
        }
    }
}
