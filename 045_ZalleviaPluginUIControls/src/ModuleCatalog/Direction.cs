namespace Zallevia.Plugin.UI.Controls.ModuleCatalog;

/// <summary>
/// Side from which modules are appended in the catalog; None blocks adding.
/// </summary>
public enum Direction{

    /// <summary>
    /// module will be added from left to right
    /// </summary>
    LeftToRight = 0,

    /// <summary>
    /// module will be added from right to left
    /// </summary>
    RightToLeft = 1,

    /// <summary>
    /// no module can be added
    /// </summary>
    None = 2
}
