/*
 * Button outcomes; No is zero, so it is the default value.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Enumerations
{
  public enum ButtonState
  {
    No,
    Yes,
    Abort
  }
}
