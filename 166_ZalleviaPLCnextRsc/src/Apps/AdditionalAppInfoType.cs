/*
 * Public kinds of additional app information; Unknown, zero, catches unmapped values.
 */
namespace Zallevia.PLCnext.Rsc.Apps
{
    public enum AdditionalAppInfoType
    {
        Unknown = 0,
        None = 1,
        InfoText = 2,
        ExternalLink = 3,
        LocalLink = 4,
        PortLink = 5,
    }
}
