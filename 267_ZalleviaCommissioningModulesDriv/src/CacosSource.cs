/*
 * Defines two selectable values for a CACOS source: ISystem and CSystem.
 */
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public enum CacosSource
    {
        ISystem,
        CSystem
    }
}
