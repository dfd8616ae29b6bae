/*
 * Returns an indented JSON identification record for the first IoddDataModel from DataModels. It
 * combines static IODD identification data, current parameter value texts and the description of
 * the active variant. It stops with an internal error response when the identification data, the
 * parameter list or a matching variant is missing, checking in that order so the message names the
 * first missing piece. Optional pieces such as individual parameters end up null and are left out
 * of the JSON.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification.Helpers;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification
{
    public class GetIdentificationExecuteHandler : MethodExecuteHandler, INeedDataModels
    {
        /// <summary>
        /// Re-evaluated on every read, so each use invokes DataModels again and takes the first
        /// IoddDataModel.
        /// </summary>
        private IoddDataModel DeviceDataModel => DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault();

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "Identification";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (DeviceDataModel?.IdentificationDefinition == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "DeviceDataModel.IdentificationDefinition returned Null");
            }

            var listParameters = DeviceDataModel?.GetParameters(true)?.ToList();
            if (listParameters == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "DeviceDataModel?.GetParameters() returned Null");
            }

            // Parameters are matched on the text form of their address. When several match, the
            // first wins; when none does, the field stays null.
            var paramVendor = listParameters.Where(x => x.ParameterAddress.ToString() == "P16").FirstOrDefault();
            var paramSerial = listParameters.Where(x => x.ParameterAddress.ToString() == "P21").FirstOrDefault();
            var paramHardwareRevision = listParameters.Where(x => x.ParameterAddress.ToString() == "P22").FirstOrDefault();
            var paramFirmwareRevision = listParameters.Where(x => x.ParameterAddress.ToString() == "P23").FirstOrDefault();

            // Each variant definition is wrapped with the model's HighestPriorityDefinitionId. The
            // first wrapper whose Address equals the active variant's Address is taken; with no
            // active variant, the comparison is against null.
            var selectedVariant = new ObservableCollection<IoddVariantDefinitionWrapper>(
                DeviceDataModel.GetVariantDefinitions()
                .Select(
                    x => new IoddVariantDefinitionWrapper(DeviceDataModel.HighestPriorityDefinitionId, x)))
                .FirstOrDefault(x => Equals(x.Address, DeviceDataModel.VariantDefinition?.Address));

            if (selectedVariant == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "selectedVariant returned Null");
            }

            IdentificationItem identificationItem = new IdentificationItem
            {
                VendorName = paramVendor?.BindableValueText,
                VendorUrl = DeviceDataModel?.IdentificationDefinition?.VendorUrl.Value,
                VendorText = DeviceDataModel?.IdentificationDefinition?.VendorText.Value,
                VendorId = DeviceDataModel?.IdentificationDefinition?.VendorId ?? 0U,
                ProductFamily = string.Format("{0} (ID: {1})",
                    DeviceDataModel?.IdentificationDefinition?.DeviceFamily.Value,
                    DeviceDataModel?.IdentificationDefinition?.DeviceId),
                SerialNumber = paramSerial?.BindableValueText,
                HardwareRevision = paramHardwareRevision?.BindableValueText,
                FirmwareRevision = paramFirmwareRevision?.BindableValueText,
                ProductText = selectedVariant?.Description.Value,
                OrderText = selectedVariant?.VariantDefinition.Address.ToString(),
                ProductVariant = selectedVariant?.Name.Value
            };

            return new ResponseObject(
                request,
                SerialisationHelper.Serialise(identificationItem, Formatting.Indented),
                200);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(
                request,
                string.Empty,
                200);
        }
    }
}
