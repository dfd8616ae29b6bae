/*
 * Two numeral systems to choose between: decimal and hexadecimal.
 */
namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

public enum NumeralSystem
{
    Dec,
    Hex
}
