/*
 * Exposes the plugin as a shared REST service. Each request is turned into the handler layer's
 * RequestObject and passed to a RestManager, and a wait handle turns its callback reply into a
 * synchronous result on a pool thread. Any call that produces no reply becomes a not-found
 * response. SetResolveNeedsMethod has to run before Initialize for the manager to have its needs
 * resolved.
 */
using System;
using System.Composition;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Rest.Contract;
using HttpMethod = Zallevia.Plugin.IOLink.RestUI.RestHandler.HttpMethod;
using RequestObject = Zallevia.Plugin.IOLink.RestUI.RestHandler.RequestObject;

namespace Zallevia.Plugin.IOLink.RestUI
{
	[Export(typeof(IRestService))]
	[Shared]
	public class IOLinkRestService : IRestService, INeedInitialization, INeedResolveNeedsMethod
    {
		private RestManager RestManager { get; set; }

        public Task<ResponseData> RequestAsync(RequestData requestData)
		{
			return Task.Run(() =>
			{
				if (requestData == null)
				{
					var response = ResponseObject.GetBadRequestErrorResponseObject(null, "Request == null");
					return new ResponseData(null, response.ResponseContentPrefix + response.ResponseContent, response.ResponseCode);
				}

				// Get stays as the fallback for any method value not matched below.
				var method = Zallevia.Plugin.IOLink.RestUI.RestHandler.HttpMethod.Get;
				switch (requestData.Method)
				{
					case MethodType.Post:
						method = HttpMethod.Post;
						break;

					case MethodType.Get:
						method = HttpMethod.Get;
						break;

					case MethodType.Put:
						method = HttpMethod.Put;
						break;

					case MethodType.Patch:
						method = HttpMethod.Patch;
						break;

					case MethodType.Delete:
						method = HttpMethod.Delete;
						break;
				}

				// A base URL is only available when the caller passed the extended RequestData2;
				// otherwise it is null.
				var baseUrl = (requestData as RequestData2)?.BaseUrl;

				var request =
					new RequestObject(requestData.Url, method, requestData.Body, baseUrl);
				var resetEvent = new System.Threading.ManualResetEvent(false);
				ResponseObject responseObject = null;

				// Waiting only happens when the manager accepts the request; a false or missing
				// manager skips straight to the not-found fallback.
				if (RestManager?.ParserInputAsync(request,
					responseLocal =>
					{
						responseObject = responseLocal;
						resetEvent.SetSave();
					}) ?? false)
				{
					// Blocks this pool thread until the callback has stored the response and set
					// the event.
					resetEvent.WaitOne();
				}
				// A callback arriving after Close is harmless because SetSave swallows the
				// disposed-handle exception.
				resetEvent.Close();

				if (responseObject == null)
					responseObject = ResponseObject.GetNotFoundErrorResponseObject(request, null);

				return new ResponseData(requestData, responseObject?.ResponseContentPrefix + responseObject?.ResponseContent, responseObject?.ResponseCode ?? 200);
			});
		}

        public bool IsInitialized { get; set; }
		/// <summary>
		/// Order matters: the manager is created, given the resolve delegate, then has its own
		/// needs resolved before its initialized state is copied.
		/// </summary>
		public void Initialize()
		{
			RestManager = CreateRestManager();
            RestManager?.SetResolveNeedsMethod(ResolveNeeds);
            ResolveNeeds?.Invoke(RestManager);
            IsInitialized = RestManager.IsInitialized;
		}

		protected RestManager CreateRestManager()
		{
			return new RestManager();
		}

		public void Dispose()
		{
			RestManager?.Dispose();
		}

		public void SetResolveNeedsMethod(Action<object> resolveNeeds)
		{
			ResolveNeeds = resolveNeeds;
		}

		public Action<object> ResolveNeeds { get; set; }
	}
}
