/*
 * Two predicate interfaces, one for a tool parameter and one for a tool value, each reporting
 * blacklist membership.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public interface IToolParameterUIWritableBlackList
    {
        bool IsOnBlackList(IToolParameter toolParameter);
    }

    public interface IToolValueUIWritableBlackList
    {
        bool IsOnBlackList(IToolValue toolValue);
    }
}
