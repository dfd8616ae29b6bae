/*
 * Shows the selected device description as text in a product description viewer. Initialize pulls
 * the raw bytes from the selected data container of the device description manager, decodes them
 * and hands the text to a new viewer model as XML; Resume pushes the stored text into that viewer
 * again. SuspendAsync and ResumeAsync only flip the IsSuspended flag.
 */
using System;
using System.IO;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProductDescriptionViewerControl.ViewModels;
using ICSharpCode.AvalonEdit.Utils;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// IODDPageViewModel class.
/// </summary>
/// <seealso cref="Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.DataPageViewModelBase" />
public class IODDPageViewModel : DataPageViewModelBase, INeedDeviceDescriptionManager, ISuspendableViewModel
{
    private ProductDescriptionViewerControlViewModel? _viewerViewModel;
    private string _ioddContent;

    /// <summary>
    /// Gets and sets the DeviceDescriptionManager.
    /// </summary>
    public Func<IDeviceDescriptionManager?> DeviceDescriptionManager { get; set; }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();

        // DeviceDescriptionManager must be assigned before Initialize runs because the delegate is
        // invoked directly; when it returns null the content becomes an empty byte array and the
        // viewer shows empty text.
        var iodd = DeviceDescriptionManager()?.SelectedDataContainer.Item2.GetContent() ?? [];

        // UTF-8 is the encoding passed to the reader for decoding the bytes, and the using block
        // closes the reader once the whole text has been read.
        using (var streamReader = FileReader.OpenStream(new MemoryStream(iodd), System.Text.Encoding.UTF8))
        {
            IoddContent = streamReader.ReadToEnd();
        }

        // The ".xml" argument gives the viewer the file type of the content.
        ViewerViewModel = new ProductDescriptionViewerControlViewModel(IoddContent, ".xml");
        IsSuspended = false;
    }

    /// <summary>
    /// Resumes this instance.
    /// </summary>
    protected override void Resume()
    {
        base.Resume();
        // Relies on Initialize having created the viewer; the stored text is set again on each
        // resume.
        ViewerViewModel!.Content = IoddContent;
    }

    /// <summary>
    /// Gets and sets the ViewerViewModel.
    /// </summary>
    public ProductDescriptionViewerControlViewModel? ViewerViewModel
    {
        get => _viewerViewModel;
        set
        {
            _viewerViewModel = value;
            OnPropertyChanged(nameof(ViewerViewModel));
        }
    }

    /// <summary>
    /// Resume Async
    /// </summary>
    /// <returns><see cref="System.Threading.Tasks.Task"/></returns>
    public System.Threading.Tasks.Task ResumeAsync()
    {
        // Both async methods complete synchronously, and calling one twice in a row changes
        // nothing after the first call.
        if (!IsSuspended)
            return System.Threading.Tasks.Task.CompletedTask;

        IsSuspended = false;
        return System.Threading.Tasks.Task.CompletedTask;
    }

    /// <summary>
    /// Suspend Async
    /// </summary>
    /// <returns><see cref="System.Threading.Tasks.Task"/></returns>
    public System.Threading.Tasks.Task SuspendAsync()
    {
        if (IsSuspended)
            return System.Threading.Tasks.Task.CompletedTask;

        IsSuspended = true;
        return System.Threading.Tasks.Task.CompletedTask;
    }

    /// <summary>
    /// Is Suspended
    /// </summary>
    public bool IsSuspended { get; private set; }

    /// <summary>
    /// Gets and sets the IoddContent.
    /// </summary>
    public string? IoddContent
    {
        get => _ioddContent;
        set
        {
            _ioddContent = value;
            OnPropertyChanged(nameof(IoddContent));
        }
    }
}
