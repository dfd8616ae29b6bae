/*
 * Sends a method execution request for the chosen method through the messenger and passes the
 * device's answer back to the method list page through the supplied callback. The request carries
 * the method's definition and at most one parameter container. If no messenger is set, nothing is
 * sent and the callback is never invoked, yet the method still reports true.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MethodListPage;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.UI.Pages.Views;
using MessageArgs = Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public class IOLinkMethodListPageViewModel : MethodListPageViewModel
    {
        protected override bool ExecuteMethodAsync(MethodWrapper methodWrapper,
           System.Action<(byte returnCode, IEnumerable<object> outputs)> responseCallback)
        {
            // The page gets return code 0 when the device accepted the call and 1 otherwise; only
            // the first parameter's container is sent, or null when the method has no parameters.
            Messenger?.SendRequest<object>(
                MessageTypes.OnlineFeatures.MethodExecutionRequest,
                this,
                new MessageArgs.RequestMessageWithDataArgs<object, MethodExecutionRequestData>(result =>
                    responseCallback?.Invoke(((result as IResult)?.Successful == true ? (byte)0 : (byte)1, null)),
                    LoggingLevel.Debug,
                    string.Empty,
                    new MethodExecutionRequestData(methodWrapper.MethodDefinition,
                        methodWrapper.Parameters.FirstOrDefault()?.Container)));
            // True is returned as soon as the request is handed to the messenger, before any
            // answer arrives; the callback runs later and always receives null outputs.
            return true;
        }
    }
}
