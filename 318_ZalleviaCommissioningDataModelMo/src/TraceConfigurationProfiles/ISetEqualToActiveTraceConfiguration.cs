/*
 * Lets an implementer be told whether it equals the active trace configuration.
 */
namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles
{
    internal interface ISetEqualToActiveTraceConfiguration
    {
        void SetEqualToActiveTraceConfiguration(bool equalToActiveTraceConfiguration);
    }
}
