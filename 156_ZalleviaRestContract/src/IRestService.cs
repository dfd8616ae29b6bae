/*
 * Contract for sending a request description and awaiting its response asynchronously.
 */
using Zallevia.Rest.Contract;
using System.Threading.Tasks;

namespace Zallevia.Rest.Contract
{
    public interface IRestService
    {
        Task<ResponseData> RequestAsync(RequestData requestData);
    }
}
