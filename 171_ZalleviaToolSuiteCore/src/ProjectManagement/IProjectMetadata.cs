using System;
using System.IO;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    /// <summary>
    /// What the start page and the project lists show of a project without loading it. (198's project model has the same
    /// list plus a change event; here the project manager raises the metadata changes.)
    /// </summary>
    public interface IProjectMetadata
    {
        string Name { get; }

        string Description { get; set; }

        string CreatedBy { get; }

        string LastModifiedBy { get; }

        DateTime CreationDate { get; }

        DateTime ModifiedDate { get; }

        Uri Location { get; }

        int ComponentCount { get; }

        Stream CreatePreviewImageStream();
    }
}
