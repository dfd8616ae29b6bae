using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Name and e-mail address of the signed-in user.
    /// </summary>
    public class UserInfoHandler : HandlerBase, IUserInfoHandler
    {
        public async Task<UserInfo> GetInfoAsync(Func<bool, Task<string>> getToken, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpActionWithToken(cancellationToken, "", getToken);
            if (httpStatus == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<UserInfo>(content);
            throw new HttpRequestException(content);
        }
    }
}
