namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// Local Input Type ("Octet, "Bool", "Integer", "Exponential") with reference to the numeral system.
/// </summary>
public class InputType
{
    /// <summary>
    /// The local display name of the numeral system
    /// </summary>
    public string LocalizedNumeralSystemName { get; set; }

    /// <summary>
    /// The numeral system (like "Octet, "Bool", "Integer", "Exponential")
    /// </summary>
    public NumeralSystem NumeralSystem { get; set; }
}
