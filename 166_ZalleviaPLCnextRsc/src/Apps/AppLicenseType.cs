/*
 * License kinds for apps; Unknown, zero, catches unmapped values.
 */
namespace Zallevia.PLCnext.Rsc.Apps
{
    public enum AppLicenseType
    {
        Unknown = 0,
        None = 1,
        Free = 2,
        Limited = 3,
        Full = 4,
    }
}
