/*
 * Enumerates trigger type choices, where None is the default value zero.
 */
namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public enum TriggerTypeSelection
    {
        None,
        Signal,
        Diagnosis,
    }
}
