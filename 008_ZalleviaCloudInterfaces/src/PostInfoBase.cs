/*
 * ModelBase subclass that adds no members and is the base of PostErrorReportInfo.
 */
namespace Zallevia.Cloud.Interfaces
{
    public class PostInfoBase : ModelBase
    {
    }
}
