namespace Zallevia.Plugin.UI.Controls.ValueConverters;

/// <summary>
/// The way users can scale an module
/// </summary>
public enum ScaleTO
{
    /// <summary>
    /// Scale to original size.
    /// </summary>
    OriginalSize = 1,

    /// <summary>
    /// Scale to target size.
    /// </summary>
    TargetSize
}
