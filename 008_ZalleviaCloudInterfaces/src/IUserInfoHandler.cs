/*
 * Declares fetching a UserInfo, holding a name and an email, through a getToken callback.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Threading;
    using System.Threading.Tasks;

    public interface IUserInfoHandler
    {
        Task<UserInfo> GetInfoAsync(System.Func<bool, Task<string>> getToken, CancellationToken cancellationToken);
    }
}
