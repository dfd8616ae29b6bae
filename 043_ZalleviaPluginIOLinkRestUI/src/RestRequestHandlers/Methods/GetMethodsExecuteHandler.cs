/*
 * Lists every method button of the connected device for a GET to GetMethods. Method definitions
 * from the first IODD data model are grouped by component address and walked in that order. Each
 * button whose first item is an enum entry becomes a MethodItem with its name, index and
 * description. The Index given here is the value CallMethod matches against, so both handlers must
 * walk the buttons alike.
 */
namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Methods
{
    using System;
    using System.Collections.Generic;
    using System.Composition;
    using System.Linq;
    using Zallevia.Commissioning.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Iodd;
    using Zallevia.Plugin.IOLink.RestUI.RestHandler;
    using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Methods.Helpers;
    using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

    [Shared]
    [Export(typeof(IRestRequestHandler))]
    public class GetMethodsExecuteHandler : MethodExecuteHandler, INeedDataModels
    {
        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "GetMethods";

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        private IoddDataModel DeviceDataModel => this.DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault();

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            var methodList = new List<MethodItem>();

            var deviceDataModel = this.DeviceDataModel;
            // Without an IODD model the answer is an empty serialised list, not an error as in
            // CallMethod.
            if (deviceDataModel == null)
            {
                return new ResponseObject(request, SerialisationHelper.Serialise(methodList));
            }

            var validMethodDefinitions = deviceDataModel.GetMethodDefinitions(true).ToLookup(x => x.ComponentAddress);

            foreach(var componentAdress in validMethodDefinitions)
            {
                foreach(var methodDefinition in componentAdress)
                {
                    var methodButtons = methodDefinition?.GetButtons();
                    if (methodButtons != null)
                    {
                        foreach (var button in methodButtons)
                        {
                            // Buttons whose first item is not an EnumEntry are skipped, since only
                            // an EnumEntry supplies the name and index used here.
                            if (button.Item1 is EnumEntry eEntry)
                            {
                                var methodItem = new MethodItem();
                                methodItem.Name = eEntry.Name.Value;
                                // The mask keeps the low 32 bits before the cast, so a wider index
                                // of 4294967301 (2^32 + 5) would be listed as 5.
                                methodItem.Index = (uint)(eEntry.Index & uint.MaxValue);
                                // The description comes from the button's second item, not from
                                // the entry.
                                methodItem.Description = button.Item2.Value;

                                methodList.Add(methodItem);
                            }
                        }
                    }
                }
            }

            return new ResponseObject(request, SerialisationHelper.Serialise(methodList));
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty);
        }
    }
}
