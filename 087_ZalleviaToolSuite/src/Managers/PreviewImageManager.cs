/*
 * Regenerates a project's preview image from a rendering of the topology canvas when the project
 * is saved, saved as or archived, or when its PreviewImage metadata changes. Each trigger runs
 * CheckUpdateAllowed and then RefreshPreviewImage, which renders the canvas received by mediator
 * message into a PNG on the UI thread and passes it to the current project. Generated PNGs carry a
 * marker in their Author text, and a dirty project's existing preview is replaced only if it is
 * empty or carries that marker. A non-blocking semaphore drops refreshes that arrive while one is
 * running.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;
using Zallevia.Common.ExtensionMethods;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Managers.File;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.Views;

namespace Zallevia.ToolSuite.Managers
{
    using Log = Core.Log;

    public class PreviewImageManager
    {
        private static readonly Log Log = new Log(nameof(PreviewImageManager));
        private readonly Semaphore _refreshLock = new Semaphore(1, 1);
        private readonly IProjectManager _projectManager;
        /// <summary>
        /// Captured from the constructing thread, and screenshots render through its Dispatcher, so
        /// construction has to happen on the thread that owns the canvas.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private IMediator _mediator;
        /// <summary>
        /// Written into the Author text of every generated preview and searched for in an existing
        /// one; the id is used as it stands.
        /// </summary>
        private const string BuiltinPreviewImageMagicId = "[93r90]";
        private readonly string _builtinPreviewImageAuthor = $"WelmeTor {BuiltinPreviewImageMagicId}";
        private bool _isUpdateAllowed;
        private TopologyDesignerCanvas _designerArea;
        /// <summary>
        /// Compared with the first eight bytes of the stored preview, so only matching images are
        /// handed to the PNG decoder.
        /// </summary>
        private readonly byte[] _pngSignature = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 };

        public PreviewImageManager(SystemInstances systemInstances)
        {
            _projectManager = systemInstances.ProjectManager;
            _mediator = systemInstances.Mediator;
            _mediator.Register(this);

            _projectManager.ProjectSaving.AddHandler(ProjectManagerOnProjectSaving, false);
            _projectManager.ProjectSavingAs.AddHandler(ProjectManagerOnProjectSaving, false);
            _projectManager.ProjectArchiving.AddHandler(ProjectManagerOnProjectSaving, false);
            _projectManager.MetadataChanged += ProjectManagerOnMetadataChanged;
        }

        /// <summary>
        /// Until a canvas arrives through this message, screenshots are empty and no preview is
        /// set.
        /// </summary>
        [MediatorMessageSink("SetCanvasMessage")]
        private void SetCanvas(TopologyDesignerCanvas canvas)
        {
            this._designerArea = canvas;
        }
        
        private Task ProjectManagerOnProjectSaving(object sender, Uri e)
        {
            CheckUpdateAllowed();
            RefreshPreviewImage();
            return Task.CompletedTask;
        }

        private void ProjectManagerOnMetadataChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName.Equals("PreviewImage"))
            {
                CheckUpdateAllowed();
                RefreshPreviewImage();
            }
        }

        private void RefreshPreviewImage()
        {
            // TimeSpan.Zero makes the wait a non-blocking test. Because a Semaphore has no owning
            // thread, any refresh that finds the lock taken returns at once instead of queueing,
            // even a nested call on the same thread.
            if (_refreshLock.WaitOne(TimeSpan.Zero))
            {
                try
                {
                    if (_isUpdateAllowed && _projectManager.CurrentProject != null)
                    {
                        Stream projectScreenshot = CreateProjectScreenshot();

                        // An empty stream, from a missing canvas or a caught rendering error,
                        // leaves the current preview untouched.
                        if (projectScreenshot.Length > 0)
                        {
                            _projectManager.CurrentProject.SetNewPreviewImage(projectScreenshot, _projectManager.CurrentProject.Name, false);
                        }
                    }
                }
                finally
                {
                    _refreshLock.Release();
                }
            }
        }

        private void CheckUpdateAllowed()
        {
            // Reset on every check, so a clean project always ends with updates disallowed.
            _isUpdateAllowed = false;

            if (_projectManager.CurrentProject != null && _projectManager.CurrentProject.IsDirty)
            {
                using (var imageStream = _projectManager.CurrentProject.CreatePreviewImageStream())
                using (var bits = new MemoryStream())
                {
                    if (imageStream == null || imageStream.Length == 0)
                    {
                        // 1. No preview image, yet -> we can safely set a new one
                        _isUpdateAllowed = true;
                        return;
                    }

                    imageStream.CopyTo(bits);

                    // A stream shorter than eight bytes yields fewer bytes and so never matches.
                    var imageBytes = bits.ToArray().Take(8);
                    if (imageBytes.SequenceEqual(_pngSignature))
                    {
                        bits.Reset();

                        PngBitmapDecoder decoder = new PngBitmapDecoder(bits, BitmapCreateOptions.None, BitmapCacheOption.Default);
                        // Only a single-frame image with BitmapMetadata is searched for the
                        // marker; any other result keeps updates disallowed.
                        if (decoder.Frames.Count() == 1 && decoder.Frames[0].Metadata is BitmapMetadata metadata)
                        {
                            var author = metadata.GetQuery("/Text/Author");
                            if (!string.IsNullOrWhiteSpace(author as string) && author.ToString().Contains(BuiltinPreviewImageMagicId))
                            {
                                // 2. Preview image exists, identified by magic number 
                                _isUpdateAllowed = true;
                                return;
                            }
                        }
                    }
                }
            }
        }

        private Stream CreateProjectScreenshot()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                // WPF visuals render only on their dispatcher's thread, so the method re-enters
                // itself there and returns that call's stream.
                return _uiContext.Dispatcher.Invoke(CreateProjectScreenshot);
            }

            MemoryStream memoryStream = new MemoryStream();
            if (_designerArea != null)
            {
                var scrollViewer = _designerArea.ScrollViewer;
                // Sizes are truncated to whole pixels and rendered at 96 DPI. For example, a
                // desired size of 800.7 by 600.2 gives an 800 by 600 bitmap cropped to 770 by 595.
                var surfaceWidth = (int)scrollViewer.DesiredSize.Width;
                var surfaceHeight = (int)scrollViewer.DesiredSize.Height;

                RenderTargetBitmap bitmapImage = null;
                try
                {
                    bitmapImage = new RenderTargetBitmap(surfaceWidth, surfaceHeight, 96, 96, PixelFormats.Default);
                    bitmapImage.Render(scrollViewer);
                    CroppedBitmap cropped = new CroppedBitmap(bitmapImage, new Int32Rect(0, 0, surfaceWidth - 30, surfaceHeight - 5));

                    var encoder = new PngBitmapEncoder();

                    var imageMetadata = new BitmapMetadata("Png");
                    imageMetadata.SetQuery("/Text/Author", _builtinPreviewImageAuthor);
                    encoder.Frames.Add(BitmapFrame.Create(cropped, null, imageMetadata, null));

                    encoder.Save(memoryStream);
                }
                catch (System.OutOfMemoryException ex)
                {
                    // Do not display a message here, if it is not essential and will annoy to designer user
                    Log.Warn(ex.Message); 
                }
                catch (System.ArgumentException ex)
                {
                    // A collapsed or too small viewer yields an invalid bitmap size; keep the existing preview
                    Log.Warn(ex.Message);
                }
                finally
                {
                    bitmapImage?.Clear();
                }
            }

            // Returned even when nothing was written, in which case its Length is zero and
            // RefreshPreviewImage sets nothing.
            memoryStream.Reset();
            return memoryStream;
        }
    }
}
