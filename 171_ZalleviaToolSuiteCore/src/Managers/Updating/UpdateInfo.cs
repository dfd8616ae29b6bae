/*
 * Wraps an available update as a name, a parsed version, release notes, dependencies and a
 * DocumentInfo. It can be built either from an existing DocumentInfo or from a cloud update
 * record, which is converted field by field into a new DocumentInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Cloud.Interfaces;
using CloudUpdateInfo = Zallevia.Cloud.Interfaces.UpdateInfo;

namespace Zallevia.ToolSuite.Core.Managers.Updating
{
    /// <summary>
    /// Container for the relevant information of a update
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// Built this way, ReleaseNotes stays null and Dependencies stays empty.
        /// </summary>
        public UpdateInfo(DocumentInfo downloadInfo)
        {
            Name = downloadInfo.Name;
            // Version's string constructor throws if the text is null or not a valid version
            // string such as "1.2.3".
            Version = new Version(downloadInfo.Version);
            Info = downloadInfo;
        }

        public UpdateInfo(CloudUpdateInfo info)
        {
            Name = info.Name;
            Version = info.Version;
            ReleaseNotes = info.ReleaseNotes;
            // Each dependency goes through this same constructor, so nested dependencies become a
            // tree of UpdateInfo objects.
            Dependencies.AddRange(info.Dependencies.Select(updateInfo => new UpdateInfo(updateInfo)));
            var documentInfo = new DocumentInfo
            {
                Language = info.Language,
                Description = info.Description,
                Name = info.Name,
                Title = info.Title,
                SubTitle = info.SubTitle,
                Version = info.Version.ToString(),
                TypeId = info.Type
            };
            ((ModelBase)documentInfo).Id = info.Id;
            Info = documentInfo;
        }

        public List<UpdateInfo> Dependencies { get; } = new List<UpdateInfo>();

        public Version Version { get; }

        public string Name { get; }

        public string ReleaseNotes { get; }

        public DocumentInfo Info { get; }
    }
}
