/*
 * Wraps another IProjectMetadata and passes most members straight through to it, while adding its
 * own Id and a Links map. The constructor derives Id from the wrapped location, picks a base
 * address and fills Links with components and connections URLs built from that Id. Description
 * writes through to the wrapped object.
 */
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Rest.Controllers;
using Zallevia.ToolSuite.Rest.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Zallevia.ToolSuite.Rest.Models.Projects
{
    public class ProjectMetadata : IProjectMetadata
    {
        private readonly IProjectMetadata _projectMetadataImplementation;
        public Dictionary<string, string> Links { get; } = new Dictionary<string, string>();

        private readonly string baseAddress = Program.BaseAddress;

        public ProjectMetadata(IProjectMetadata metadata)
        {
            _projectMetadataImplementation = metadata;
            // Id is the MD5 hash of the location string's UTF-8 bytes; the 32 hex digits left
            // after removing the dashes parse as a Guid, so the same location always yields the
            // same Id.
            Id = Guid.Parse(BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(metadata.Location.ToString()))).Replace("-", string.Empty));
            // When the last recorded request authority contains localhost:9000, the base address
            // host is swapped for localhost; otherwise the program's base address is kept.
            if (!string.IsNullOrWhiteSpace(RestProjectController.RequestUrlAutority) && RestProjectController.RequestUrlAutority.Contains("localhost:9000"))
            {
                baseAddress = NetworkUtils.ReplaceHost(baseAddress, "localhost");
            }
            else
            {
                baseAddress = Program.BaseAddress;
            }
            // The links embed Id, so they must be built after Id is set.
            string componentsLink = baseAddress + $"api/v1.0/projects/{Id}/components";
            string connectionsLink = baseAddress + $"api/v1.0/projects/{Id}/connections";
            Links.Add("components", componentsLink);
            Links.Add("connections", connectionsLink);
        }

        public Guid Id { get; }

        public string Description { get => _projectMetadataImplementation.Description; set => _projectMetadataImplementation.Description = value; }

        public string CreatedBy => _projectMetadataImplementation.CreatedBy;

        public string LastModifiedBy => _projectMetadataImplementation.LastModifiedBy;

        public DateTime CreationDate => _projectMetadataImplementation.CreationDate;

        public DateTime ModifiedDate => _projectMetadataImplementation.ModifiedDate;

        public Uri Location => _projectMetadataImplementation.Location;

        public string Name => _projectMetadataImplementation.Name;

        public int ComponentCount => _projectMetadataImplementation.ComponentCount;

#pragma warning disable 67
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 67

        public Stream CreatePreviewImageStream()
        {
            return _projectMetadataImplementation.CreatePreviewImageStream();
        }
    }
}
