/*
 * Callback type for SettingsManager.OnSettingChanged.
 */
namespace Zallevia.ToolSuite.Managers.Setting
{
    public delegate void SettingChangedHandler(SettingChangedEventArgs eventArgs);
}
