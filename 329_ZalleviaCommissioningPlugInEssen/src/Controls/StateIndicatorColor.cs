/*
 * Named indicator states and colours. The binary indicator control in this document uses
 * StateDisabled, StateOk and StateOff by default.
 */
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls
{
    public enum StateIndicatorColor
    {
        StateDisabled = 0,
        StateOk = 1,
        StateOff = 2,
        Warning = 3,
        Error = 4,
        Safety = 5,
        Green = 6,
        Orange = 7,
        Red = 8,
        Blue = 9,
        Yellow = 10,
    }
}
