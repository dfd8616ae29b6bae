using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.ProcessData;
using Zallevia.Plugin.IOLink.RestUI;
using Zallevia.Rest.Contract;

namespace IoLink.Tests
{
    /// <summary>
    /// 043: REST requests the suite forwards to the IO-Link plug-in, answered by its own request handling on the device's
    /// IODD data model (as the plug-in hands it its needs).
    /// </summary>
    public class RestTests
    {
        private const string IoddKey = "Test-PressureSwitch-20240301-IODD1.1.xml";

        // online: the device is connected, and the plug-in's logic answers its requests on the messenger as given
        private static IOLinkRestService StartService(System.Action<Messenger, IoddDataModel> online = null)
        {
            var messenger = new Messenger(new object(), null, null);
            // the data model reads the IODD as the product definition does (which takes the stamp as written)
            var bytes = Encoding.UTF8.GetBytes(IoddRepositoryTests.PressureSwitchIodd.Replace("crc=\"1337\"", "crc=\"0\""));
            var dataModel = new IoddDataModel(new[] { (IoddKey, 1u) }) { Messenger = messenger };
            dataModel.Initialize();
            Assert.True(dataModel.SetProductDescriptionDataContainers((IoddKey, new DataContainerLazyStream(IoddKey, () => new MemoryStream(bytes), null))));
            online?.Invoke(messenger, dataModel);

            var service = new IOLinkRestService();
            service.SetResolveNeedsMethod(o =>
            {
                if (o is INeedDataModels needDataModels)
                {
                    needDataModels.DataModels = () => new IDataModel[] { dataModel };
                }

                if (o is INeedMessenger needMessenger)
                {
                    needMessenger.Messenger = messenger;
                }

                if (o is INeedOnlineState needOnlineState)
                {
                    needOnlineState.IsOnline = online != null;
                }

                // as the plug-in's resolver (IOLinkPlugin.ResolveNeeds): needs first, then initialise
                if (o is INeedInitialization needInitialization)
                {
                    needInitialization.Initialize();
                }
            });
            service.Initialize();
            Assert.True(service.IsInitialized);
            return service;
        }

        [Fact]
        public async Task HelpListsTheRequestsWithTheirHelpUrls()
        {
            var service = StartService();
            {
                var response = await service.RequestAsync(new RequestData2(MethodType.Get, "http://127.0.0.1/iolink", "HELP", null));

                Assert.Equal(200, response.ResponseCode);
                var entries = JArray.Parse(response.ResponseContent);
                var parameters = entries.Single(e => (string)e["MethodType"] == "GET" && ((string)e["MethodName"]).EndsWith("/Parameters"));
                Assert.Equal("http://127.0.0.1/iolink/HELP.Parameters_GET", (string)parameters["Help"]["MethodName"]);
                Assert.Contains(entries, e => ((string)e["MethodName"]).EndsWith("/IoddVersion"));

                // the help a listed entry points at
                var help = await service.RequestAsync(new RequestData(MethodType.Get, "HELP.Parameters_GET", null));
                Assert.Equal(200, help.ResponseCode);
                Assert.Contains("parameter=", help.ResponseContent);
                service.Dispose();
            }
        }

        [Fact]
        public async Task ParametersAreReadAndWrittenByAddress()
        {
            var service = StartService();
            {
                var read = await service.RequestAsync(new RequestData(MethodType.Get, "Parameters?parameter=P60", null));
                Assert.Equal(200, read.ResponseCode);
                Assert.Equal("50", (string)JObject.Parse(read.ResponseContent)["DeviceParameters"].Single()["Value"]);

                var write = await service.RequestAsync(new RequestData(MethodType.Put, "Parameters", "{\"DeviceParameters\":[{\"Address\":\"P60\",\"Value\":\"70\"}]}"));
                Assert.Equal(200, write.ResponseCode);
                var reread = await service.RequestAsync(new RequestData(MethodType.Get, "Parameters?parameter=P60", null));
                Assert.Equal("70", (string)JObject.Parse(reread.ResponseContent)["DeviceParameters"].Single()["Value"]);
                service.Dispose();
            }
        }

        [Fact]
        public async Task ProcessDataListsTheSelectedInstancesInputItems()
        {
            var service = StartService((messenger, dataModel) =>
            {
                var manager = new ProcessDataManager(() => dataModel) { Messenger = messenger };
                manager.Initialize();
            });
            {
                var response = await service.RequestAsync(new RequestData(MethodType.Get, "GetProcessData", null));

                Assert.Equal(200, response.ResponseCode);
                Assert.Equal(2, JObject.Parse(response.ResponseContent)["InProcessData"].Count());
                service.Dispose();
            }
        }

        [Fact]
        public async Task CallMethodAnswersWhetherTheDeviceAcceptedTheCall()
        {
            var service = StartService((messenger, dataModel) => messenger.RegisterRequest<object>(MessageTypes.OnlineFeatures.MethodExecutionRequest,
                (sender, args) => args.AnswerMethod(new Result { Successful = false })));
            {
                // the restore button of the system command, refused by the device
                var response = await service.RequestAsync(new RequestData(MethodType.Post, "CallMethod", "{\"Index\":130}"));

                Assert.Equal(200, response.ResponseCode);
                Assert.Equal("\"False\"", response.ResponseContent);
                service.Dispose();
            }
        }

        [Fact]
        public async Task UnknownRequestsAndWrongMethodsAreNotFound()
        {
            var service = StartService();
            {
                Assert.Equal(404, (await service.RequestAsync(new RequestData(MethodType.Get, "NoSuchRequest", null))).ResponseCode);
                var wrongMethod = await service.RequestAsync(new RequestData(MethodType.Delete, "Parameters", null));
                Assert.Equal(404, wrongMethod.ResponseCode);
                Assert.Contains("But found as", wrongMethod.ResponseContent);
                service.Dispose();
            }
        }
    }
}
