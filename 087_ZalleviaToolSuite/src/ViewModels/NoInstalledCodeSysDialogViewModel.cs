/*
 * Backs a dialog that shows a supported-versions text, opens a link taken from the resources and,
 * on OK, calls FireClosingRequired from its base class.
 */
using System.Diagnostics;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Properties;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.ViewModels;

internal class NoInstalledCodeSysDialogViewModel : CustomDialogViewModel
{
    /// <summary>
    /// The link and its visible text both default to the same resource string.
    /// </summary>
    public string? CodeSysLink { get; set; } = Resources.Suite_CodeSysLink;

    public string? CodeSysLinkText { get; set; } = Resources.Suite_CodeSysLink;

    public NoInstalledCodeSysDialogViewModel(string supportedVersions)
    {
        LinkCommand = new RelayCommand(_ => LinkPressed());
        OKCommand = new RelayCommand(_ => OkPressed());
        SupportedVersions = supportedVersions;
    }

    private void LinkPressed()
    {
        // A blank or whitespace-only link is ignored instead of being passed to Process.Start.
        if (!string.IsNullOrWhiteSpace(CodeSysLink))
        {
            Process.Start(CodeSysLink);
        }
    }

    private void OkPressed()
    {
        FireClosingRequired();
    }

    public string SupportedVersions { get; set; }

    public ICommand OKCommand { get; set; }

    public ICommand LinkCommand { get; set; }
}
