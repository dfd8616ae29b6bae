/*
 * Builds an indented JSON summary of the device's communication properties from three sources: the
 * first IoddDataModel supplied by DataModels, that model's first connection definition, and the
 * selected process data instance of ProcessDataManager. Both delegates are settable properties
 * filled from outside. They are invoked afresh on every access, so each field reads the current
 * state. A missing source leaves fields null or zero rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification.Helpers;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Identification
{
    public class GetCommunicationDataExecuteHandler : MethodExecuteHandler, INeedDataModels, INeedProcessDataManager
    {
        private IoddDataModel DeviceDataModel => DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault();

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        public Func<IProcessDataManager> ProcessDataManager { get; set; }

        private ConnectionDefinition ConnectionDefinition => DeviceDataModel?.VariantDefinition?.GetConnectionDefinitions()?.FirstOrDefault();

        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "CommunicationData";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            CommunicationData communicationData = new CommunicationData()
            {
                IOLinkRevision = DeviceDataModel?.ProductDefinition.ProductMetaInfos.OfType<ProductMetaInfoDataSourceFiles>().FirstOrDefault()?.MetaInfoMainDataSourceFile?.SchemaVersion.Replace("IODD_", "V"),
                TransmissionRate = "(" + ConnectionDefinition?.TransmissionType + ") " + ConnectionDefinition?.TransmissionBitrate + " kBit/s",
                MinCycleTime = string.Format("{0} ms", (float?) this.ConnectionDefinition?.MinCycleTime / 1000f),
                ProcessDataInByteCount = (uint) (ProcessDataManager?.Invoke()?.SelectedProcessDataInstance?.InByteCount ?? 0),
                ProcessDataOutByteCount = (uint) (ProcessDataManager?.Invoke()?.SelectedProcessDataInstance?.OutByteCount ?? 0),
                SupportSIOModeText = ConnectionDefinition?.SioSupported ?? false ? LocalizedTexts.YesText : LocalizedTexts.NoText,
                SupportISDUText = (ConnectionDefinition?.MSequenceCapability % 2 == 0 ? LocalizedTexts.NoText : LocalizedTexts.YesText)
            };

            return new ResponseObject(
                request,
                SerialisationHelper.Serialise(communicationData, Formatting.Indented),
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
