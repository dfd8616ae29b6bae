/*
 * Defines what a project exposes: descriptive and tracking metadata, a dirty flag with change
 * notification, keyed resources, a preview image, and collections of tools and components. Loading
 * and saving go through asynchronous load, save, save-as, archive and dearchive methods, and
 * events named for those stages are raised around them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    public interface IProject
    {
        event EventHandler<IsDirtyChangedEventArgs> IsDirtyChanged;
        string Name { get; set; }
        string Description { get; set; }
        bool IsDirty { get; set; }
        ResourceProvider ResourceProvider { get; }
        /// <summary>
        /// Takes a delegate that yields the stream rather than an open stream, and returns the
        /// element created under the key.
        /// </summary>
        ResourceElement AddResource(string key, Func<Stream> resourceStream);
        void RemoveResource(string key);
        event EventHandler Closed;
        event EventHandler<Uri> Saving;
        event EventHandler<Uri> Saved;
        event EventHandler Loading;
        event EventHandler Loaded;
        /// <summary>
        /// Exposed as an IAsyncEvent&lt;Uri&gt; property instead of a C# event, unlike the other
        /// notifications.
        /// </summary>
        IAsyncEvent<Uri> ArchivingAs { get; }
        IEnumerable<Tool> Tools { get; }
        IEnumerable<Component> Components { get; }
        Version GetCodesysVersion();
        bool CanSave { get; }
        void ResetCanSave();
        bool IsNew { get; }
        Guid Guid { get; set; }
        string CreatedBy { get; set; }
        string LastModifiedBy { get; set; }
        DateTime CreationDate { get; set; }
        int ComponentCount { get; set; }
        DateTime ModifiedDate { get; set; }
        Uri Location { get; }
        string FormatVersion { get; }
        string PreviewImageName { get; }
        bool DeleteRemovedComponentsFromStorage { get; set; }
        Stream CreatePreviewImageStream();
        void SetNewPreviewImage(Stream previewImageStream, string previewImageName, bool leaveStreamOpen);
        void RemovePreviewImage();
        Task LoadAsync(Uri location);
        Task SaveAsync();
        Task SaveAsAsync(Uri newLocation);
        Task ArchiveAsAsync(Uri newLocation);
        Task DearchiveAsAsync(Uri source);
        void AddTool(Tool tool);
        /// <summary>
        /// The identifier overloads for tools and components return the object they create; the
        /// other overloads take a ready one.
        /// </summary>
        Tool AddTool(string toolName, Guid toolGuid);
        void RemoveTool(Tool tool);
        /// <summary>
        /// Tools can also be removed by Guid; components only by instance.
        /// </summary>
        void RemoveTool(Guid toolGuid);
        void AddComponent(Component newComponent);
        Component AddComponent(Guid instanceGuid, Guid deviceToolGuid);
        void RemoveComponent(Component component);
        void Close();
    }
}
