using System;
using System.ComponentModel;
using System.IO;

namespace Zallevia.ProjectModel.Core
{
    /// <summary>
    /// The header data of a project, as shown in the open and information pages.
    /// </summary>
    public interface IProjectMetadata
    {
        event PropertyChangedEventHandler MetadataChanged;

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
