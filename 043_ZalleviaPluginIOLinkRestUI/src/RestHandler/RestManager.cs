/*
 * Dispatches REST requests to a fixed, ordered list of request handlers and returns the responses
 * through callbacks. Initialize builds the list: it gives each execute handler to ResolveNeeds,
 * adds a help handler wrapping it, appends a general HelpHandler last, and then gives every
 * handler that needs a messenger the current one. ParserInputAsync refuses requests until the list
 * exists. Otherwise it hands the request to a thread-pool task that picks the first handler
 * accepting it. Unmatched requests, null handler results and exceptions become error responses
 * that are logged and passed to the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.DeviceErrorHandling;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Help;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Parameters;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Methods;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification;

namespace Zallevia.Plugin.IOLink.RestUI.RestHandler
{
    public class RestManager : IRestManager
    {
        /// <summary>
        /// Shared with every handler that implements INeedMessenger, and also used here for
        /// logging.
        /// </summary>
        private IMessenger _messenger;
        /// <summary>
        /// Null before Initialize and after Dispose. The order of this list decides which handler
        /// wins, because dispatch takes the first handler whose CanHandleRequest returns true.
        /// </summary>
        protected List<RestRequestHandler> _restHandlers;

        public RestManager()
        { }

        public bool IsInitialized { get; private set; }

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                _messenger = value;

                // Before Initialize the list is null, so the value is only stored and Initialize
                // hands it out later. After that, each new value is pushed to every handler that
                // needs it.
                if (RestHandlers != null)
                {
                    foreach (var restHandler in RestHandlers)
                    {
                        if (restHandler is INeedMessenger needMessenger)
                        {
                            needMessenger.Messenger = _messenger;
                        }
                    }
                }
            }
        }

        public IReadOnlyCollection<RestRequestHandler> RestHandlers
        {
            get { return _restHandlers; }
        }

        /// <summary>
        /// Hook applied to each execute handler in Initialize. Set it before Initialize runs,
        /// because handlers built while it is null are added without it being invoked.
        /// </summary>
        public Action<object> ResolveNeeds { get; set; }
        public void SetResolveNeedsMethod(Action<object> resolveNeeds)
        {
            this.ResolveNeeds = resolveNeeds;
        }

        /// <summary>
        /// Each call builds a fresh set of handler instances and replaces the previous list.
        /// </summary>
        public void Initialize()
        {
            // The handlers are collected in a local list and published only at the end, so
            // ParserInputAsync keeps rejecting requests until every handler is in place.
            var restHandlers = new List<RestRequestHandler>();

            var readCurrentDiagnosisExecuteHandler   = new ReadCurrentDiagnosisExecuteHandler();
            // The hook runs before the handler is added and before a help handler wraps it. The
            // help wrappers and HelpHandler are never passed to ResolveNeeds.
            ResolveNeeds?.Invoke(readCurrentDiagnosisExecuteHandler);
            restHandlers.Add(readCurrentDiagnosisExecuteHandler);

            // Each execute handler is followed directly by its help wrapper, so the pair sits
            // together in dispatch order. The three parameter handlers use RequestHelpHandler, and
            // all others use RequestStartsWithHelpHandler.
            restHandlers.Add(new RequestStartsWithHelpHandler(readCurrentDiagnosisExecuteHandler));

            var parametersGetRequestHandler = new ParametersGetRequestHandler();
            ResolveNeeds?.Invoke(parametersGetRequestHandler);
            restHandlers.Add(parametersGetRequestHandler);

            restHandlers.Add(new RequestHelpHandler(parametersGetRequestHandler));

            var parametersPostRequestHandler = new ParametersPostRequestHandler();
            ResolveNeeds?.Invoke(parametersPostRequestHandler);
            restHandlers.Add(parametersPostRequestHandler);

            restHandlers.Add(new RequestHelpHandler(parametersPostRequestHandler));

            var parametersPutRequestHandler = new ParametersPutRequestHandler();
            ResolveNeeds?.Invoke(parametersPutRequestHandler);
            restHandlers.Add(parametersPutRequestHandler);
            restHandlers.Add(new RequestHelpHandler(parametersPutRequestHandler));

            var deleteTraceChannelExecuteHandler = new DeleteTraceChannelExecuteHandler();
            ResolveNeeds?.Invoke(deleteTraceChannelExecuteHandler);
            restHandlers.Add(deleteTraceChannelExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(deleteTraceChannelExecuteHandler));

            var deleteTraceChannelsExecuteHandler = new DeleteTraceChannelsExecuteHandler();
            ResolveNeeds?.Invoke(deleteTraceChannelsExecuteHandler);
            restHandlers.Add(deleteTraceChannelsExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(deleteTraceChannelsExecuteHandler));

            var getTraceChannelsExecuteHandler = new GetTraceChannelsExecuteHandler();
            ResolveNeeds?.Invoke(getTraceChannelsExecuteHandler);
            restHandlers.Add(getTraceChannelsExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getTraceChannelsExecuteHandler));

            var putTraceChannelExecuteHandler = new PutTraceChannelExecuteHandler();
            ResolveNeeds?.Invoke(putTraceChannelExecuteHandler);
            restHandlers.Add(putTraceChannelExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(putTraceChannelExecuteHandler));

            var putTraceChannelsExecuteHandler = new PutTraceChannelsExecuteHandler();
            ResolveNeeds?.Invoke(putTraceChannelsExecuteHandler);
            restHandlers.Add(putTraceChannelsExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(putTraceChannelsExecuteHandler));

            var startTraceExecuteHandler = new StartTraceExecuteHandler();
            ResolveNeeds?.Invoke(startTraceExecuteHandler);
            restHandlers.Add(startTraceExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(startTraceExecuteHandler));
                
            var stopTraceExecuteHandler = new StopTraceExecuteHandler();
            ResolveNeeds?.Invoke(stopTraceExecuteHandler);
            restHandlers.Add(stopTraceExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(stopTraceExecuteHandler));

            var getTraceResultExecuteHandler =  new GetTraceResultExecuteHandler();
            ResolveNeeds?.Invoke(getTraceResultExecuteHandler);
            restHandlers.Add(getTraceResultExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getTraceResultExecuteHandler));

            var getTraceResultListExecuteHandler =  new GetTraceResultListExecuteHandler();
            ResolveNeeds?.Invoke(getTraceResultListExecuteHandler);
            restHandlers.Add(getTraceResultListExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getTraceResultListExecuteHandler));

            var deleteTraceResultExecuteHandler =  new DeleteTraceResultExecuteHandler();
            ResolveNeeds?.Invoke(deleteTraceResultExecuteHandler);
            restHandlers.Add(deleteTraceResultExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(deleteTraceResultExecuteHandler));
            
            var postTraceResultExecuteHandler =  new PostTraceResultExecuteHandler();
            ResolveNeeds?.Invoke(postTraceResultExecuteHandler);
            restHandlers.Add(postTraceResultExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(postTraceResultExecuteHandler));

            var getProcessDataExecuteHandler = new GetProcessDataExecuteHandler();
            ResolveNeeds?.Invoke(getProcessDataExecuteHandler);
            restHandlers.Add(getProcessDataExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getProcessDataExecuteHandler));

            var writeProcessDataExecuteHandler = new WriteProcessDataExecuteHandler();
            ResolveNeeds?.Invoke(writeProcessDataExecuteHandler);
            restHandlers.Add(writeProcessDataExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(writeProcessDataExecuteHandler));

            var setProcessDataExecuteHandler = new SetProcessDataExecuteHandler();
            ResolveNeeds?.Invoke(setProcessDataExecuteHandler);
            restHandlers.Add(setProcessDataExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(setProcessDataExecuteHandler));

            var getMethodsExecuteHandler = new GetMethodsExecuteHandler();
            ResolveNeeds?.Invoke(getMethodsExecuteHandler);
            restHandlers.Add(getMethodsExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getMethodsExecuteHandler));

            var callMethodExecuteHandler = new CallMethodExecuteHandler();
            ResolveNeeds?.Invoke(callMethodExecuteHandler);
            restHandlers.Add(callMethodExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(callMethodExecuteHandler));
            
            var getIdentificationExecuteHandler = new GetIdentificationExecuteHandler();
            ResolveNeeds?.Invoke(getIdentificationExecuteHandler);
            restHandlers.Add(getIdentificationExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getIdentificationExecuteHandler));

            var getIoddVersionExecuteHandler = new GetIoddVersionExecuteHandler();
            ResolveNeeds?.Invoke(getIoddVersionExecuteHandler);
            restHandlers.Add(getIoddVersionExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getIoddVersionExecuteHandler));

            var getCommunicationDataExecuteHandler = new GetCommunicationDataExecuteHandler();
            ResolveNeeds?.Invoke(getCommunicationDataExecuteHandler);
            restHandlers.Add(getCommunicationDataExecuteHandler);
            restHandlers.Add(new RequestStartsWithHelpHandler(getCommunicationDataExecuteHandler));
            
            // Added last, so it is reached only when no earlier handler accepts the request. It
            // receives this manager rather than a single handler.
            var helpHandler = new HelpHandler(this);
            restHandlers.Add(helpHandler);

            // The messenger is assigned here because the Messenger setter cannot reach these
            // handlers until _restHandlers is set. A null Messenger is passed on as null.
            foreach (var restHandler in restHandlers)
            {
                if (restHandler is INeedMessenger needMessenger)
                {
                    needMessenger.Messenger = Messenger;
                }
            }

            _restHandlers = restHandlers;
            IsInitialized = true;
        }

        /// <summary>
        /// Returns false only when no handler list exists, before Initialize or after Dispose, and
        /// then calls the callback synchronously with null. Otherwise it returns true at once and
        /// the response arrives later on another thread.
        /// </summary>
        public bool ParserInputAsync(RequestObject request, Action<ResponseObject> callback)
        {
            if (_restHandlers == null)
            {
                callback?.Invoke(null);
                return false;
            }

            InterpretRequestAsync(request, callback);
            return true;
        }

        public void Dispose()
        {
            // Because the list is cleared first, the Messenger setter that follows finds no
            // handlers, so the handlers keep their previous messenger reference.
            _restHandlers = null;
            Messenger = null;
        }

        /// <summary>
        /// These two interface members do nothing in this manager.
        /// </summary>
        public void SuspendNotifications() { }
        public void ResumeNotifications() { }

        private void InterpretRequestAsync(RequestObject request, Action<ResponseObject> callback)
        {
            // The task is not awaited. Callers get results only through the callback, which runs
            // on a thread-pool thread.
            Task.Run(() =>
            {
                try
                {
                    // The first match wins, so a handler listed earlier shadows any later one that
                    // could also handle the request. If Dispose cleared the list in the meantime,
                    // this yields null and the not-found path runs.
                    var matchingHandler =
                        RestHandlers?
                            .FirstOrDefault(x =>
                                                x.CanHandleRequest(request));

                    if (matchingHandler == null)
                    {
                        ResponseObject response = null;
                        if (request != null)
                        {
                            // Collects handlers whose URL fits although their method does not, so
                            // the reply can tell the caller which verbs the path supports.
                            var handlerList =
                                RestHandlers?
                                    .Where(x =>
                                               x.IsUrlFitting(request)).ToList();
                            if (handlerList != null && handlerList.Any())
                            {
                                // Joins the verb descriptions with ' | '. With three fitting
                                // handlers, the loop appends a separator after the first and
                                // second only, giving 'A | B | C'.
                                var builder = new StringBuilder();
                                for (var i = 0; i < handlerList.Count; i++)
                                {
                                    builder.Append(handlerList[i].Method.GetDescription());
                                    if (i < handlerList.Count - 1)
                                    {
                                        builder.Append(" | ");
                                    }
                                }
                                response =
                                    ResponseObject.GetNotFoundErrorResponseObject(request,
                                                                                  $"No '{request.Method.GetDescription()}' command found. " +
                                                                                  $"But found as '{builder}'");
                            }
                        }

                        // Covers a null request and a URL that no handler fits, which get a plain
                        // not-found response without details.
                        if (response == null)
                        {
                            response =
                                ResponseObject.GetNotFoundErrorResponseObject(request, null);
                        }

                        Messenger?.Logger?.Error($"REST Error: {response.ResponseCode}, {response.ResponseContent}");
                        callback?.Invoke(response);
                        return;
                    }

                    // Runs synchronously on this task. A null result is turned into an execution
                    // error response.
                    var responseObject = matchingHandler.HandleAndGetResponse(request);

                    if (responseObject == null)
                    {
                        var response = ResponseObject.GetCommandResultExecutionErrorResponseObject(request);
                        Messenger?.Logger?.Error($"REST Error: {response.ResponseCode}, {response.ResponseContent}");
                        callback?.Invoke(response);
                        return;
                    }

                    // Successful answers are logged at Debug level, while the error paths above
                    // log at Error level.
                    Messenger?.Logger?.Debug($"REST Answer: {responseObject.ResponseCode},\n{responseObject.ResponseContent}");
                    callback?.Invoke(responseObject);
                }
                catch (Exception ex)
                {
                    // Any exception from matching, handling, logging or the success callback lands
                    // here. If the callback itself threw, it is invoked a second time with this
                    // error response.
                    var response = ResponseObject.GetCommandResultExecutionErrorResponseObject(request, ex);
                    Messenger?.Logger?.Error($"REST Error: {response.ResponseCode}, {response.ResponseContent}" +
                                             $"{ex.GetExceptionPlot()}");
                    callback?.Invoke(response);
                }
            });
        }
        
        /// <summary>
        /// Empty virtual hook that derived managers can override.
        /// </summary>
        public virtual void AfterLogicIsSetup()
        {}
    }
}
