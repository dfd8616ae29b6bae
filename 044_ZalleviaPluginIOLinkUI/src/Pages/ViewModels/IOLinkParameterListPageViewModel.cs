/*
 * Routes the actions of the parameter-and-method list page to the online features through the
 * messenger. Method execution sends a request with the method definition and the first parameter's
 * container, or null when there are no parameters, and ignores the answer. Parameter reads are
 * sent as an UpdateParameters message. Without a messenger both operations do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterAndMethodListPage;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.UI.Pages.Views;
using MessageArgs = Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public class IOLinkParameterListPageViewModel : ParameterAndMethodListPageViewModel
    {
        protected override void GenericMethodExecute(object obj)
        {
            // Any argument other than a MethodWrapper, including null, is ignored.
            if (!(obj is MethodWrapper wrapper))
            { return; }

            Messenger?.SendRequest<object>(
                MessageTypes.OnlineFeatures.MethodExecutionRequest,
                this,
                new MessageArgs.RequestMessageWithDataArgs<object, MethodExecutionRequestData>(result => { },
                                                                                                LoggingLevel.Debug,
                                                                                                string.Empty,
                                                                                                new MethodExecutionRequestData(wrapper.MethodDefinition,
                                                                                                    wrapper.Parameters.FirstOrDefault()?.Container)));
        }

        /// <summary>
        /// Parameter reads are sent as a plain message carrying the parameters, without waiting for
        /// any reply.
        /// </summary>
        protected override void ReadAndUpdateParameters(IEnumerable<IParameter> parameters)
        {
            Messenger?.Send(MessageTypes.OnlineFeatures.UpdateParameters, this,
                            new DataMessageArgs<IEnumerable<IParameter>>(parameters));
        }
    }
}
