/*
 * Contract for re-establishing the session behind a Connection; ConnectionManager implements it.
 */
namespace Zallevia.PLCnext.Rsc
{
    public interface IReconnectHandler
    {
        System.Threading.Tasks.Task ReconnectAsync(Connection connection);
    }
}
