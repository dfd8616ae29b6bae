/*
 * Returns the process data of the currently selected device as JSON over a GET request. Once the
 * handler is online, it asks the messenger for the selected process data instance and captures the
 * reply in a local variable through the request callback. It then copies the input items and the
 * output items, in that order, into separate lists of flat helper records. Each record carries a
 * zero-based channel number, a data type name, the current and prepared values as text, and a
 * description. Being offline, or getting no instance back, ends the request early with an error
 * response instead.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData
{
    public class GetProcessDataExecuteHandler : MethodExecuteHandler, INeedOnlineState
    {
        /// <summary>
        /// Set from outside through INeedOnlineState and only read here, so the handler never
        /// queries the connection itself.
        /// </summary>
        public bool IsOnline { get; set; }
        public override HttpMethod Method
        {
            get { return HttpMethod.Get; }
        }

        public override string Url
        {
            get { return "GetProcessData"; }
        }

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (!IsOnline)
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            
            IProcessDataInstance processDataInstance = null;

            // The reply arrives through the callback, and the null check below reads the variable
            // right after SendRequest returns, so only an answer delivered by then counts. Without
            // an answer the variable stays null and the internal error response is returned.
            Messenger.SendRequest(MessageTypes.Logic.SelectedProcessDataRequest, this,
                    new RequestMessageArgs<IProcessDataInstance>(processIOData =>
                {
                    processDataInstance = processIOData;
                }, LoggingLevel.ErrorsOnly, "Request Selected Process Data"));

            if(processDataInstance == null)
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "The process data returned Null");
   
            var processData = new ProcessData.Helpers.ProcessData()
            {
                InProcessDataItems = new List<ProcessDataItem>(),
                OutProcessDataItems = new List<ProcessDataItem>()
            };
            
            // A null item collection is treated as empty, so the JSON then carries an empty list
            // rather than the request failing.
            foreach (var inItem in processDataInstance.InProcessDataItems ?? new IProcessDataItem[0])
            {
                var inItemData = new ProcessDataItem();
                // The address segment "Id" is one-based and the channel is reported zero-based, so
                // Id 3 becomes ChannelId 2. An item without a definition reports 0, the same value
                // as Id 1.
                inItemData.ChannelId = inItem.ProcessDataItemDefinition == null
                    ? 0
                    : (uint) inItem.ProcessDataItemDefinition.Address.GetSegmentAs<uint>("Id") - 1;

                // A missing definition leaves the data type and description empty.
                var enumDataType = inItem.ProcessDataItemDefinition?.DataTypeDefinition as IEnumDataTypeDefinition;

                // For an enumerated type, the name of the entries' base data type is reported
                // instead of the enum definition's own name.
                if(enumDataType != null)
                {
                    inItemData.DataType = enumDataType.EnumEntryBaseDataTypeDefinition.Name.Value;
                }
                else
                {
                    inItemData.DataType = inItem.ProcessDataItemDefinition?.DataTypeDefinition.Name.Value;
                }
                // Values are taken as display text, not typed values, so the JSON has strings for
                // both the current and the prepared value.
                inItemData.CurrentValue = inItem.CurrentParameter.BindableValueText;
                inItemData.PreparedValue = inItem.PreparedParameter.BindableValueText;
                inItemData.Description = inItem.ProcessDataItemDefinition?.Name.Value;

                processData.InProcessDataItems.Add(inItemData);
            }

            // Same mapping as the input loop, applied to the output items and collected into the
            // output list.
            foreach (var inItem in processDataInstance.OutProcessDataItems ?? new IProcessDataItem[0])
            {
                var outItemData = new ProcessDataItem();
                outItemData.ChannelId = inItem.ProcessDataItemDefinition == null
                    ? 0
                    : (uint) inItem.ProcessDataItemDefinition.Address.GetSegmentAs<uint>("Id") - 1;

                var enumDataType = inItem.ProcessDataItemDefinition?.DataTypeDefinition as IEnumDataTypeDefinition;

                if(enumDataType != null)
                {
                    outItemData.DataType = enumDataType.EnumEntryBaseDataTypeDefinition.Name.Value;
                }
                else
                {
                    outItemData.DataType = inItem.ProcessDataItemDefinition?.DataTypeDefinition.Name.Value;
                }
                outItemData.CurrentValue = inItem.CurrentParameter.BindableValueText;
                outItemData.PreparedValue = inItem.PreparedParameter.BindableValueText;
                outItemData.Description = inItem.ProcessDataItemDefinition?.Name.Value;

                processData.OutProcessDataItems.Add(outItemData);
            }

            // The whole snapshot goes out in one 200 response.
            return new ResponseObject(request, RestRequestHandlers.Helpers.SerialisationHelper.Serialise(processData), 200);
        }

        /// <summary>
        /// A GET here takes no body, so the help text is an empty 200 response.
        /// </summary>
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty, 200);
        }
    }
}
