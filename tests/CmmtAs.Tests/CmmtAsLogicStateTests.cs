using System.Linq;
using System.Net;
using CmmtAsDriveStandIn;
using Xunit;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.Logic.ContractServices.ParameterObserver;
using Zallevia.Tool.CmmtAs.Logic.Formulas;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using static CmmtAs.Tests.TestLogger;
using CalculationStatus = Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations.CalculationStatus;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 049/053: the CMMT-AS cleanup of the cyclic reads, the calculation status after an online edit and the default
    /// list of observed parameters.
    /// </summary>
    public class CmmtAsLogicStateTests
    {
        [Fact]
        public void CleanUpStopsTheUrgentCyclicReadSoItCanStartAgain()
        {
            var address = CmmtAsDrive.LoopbackAddress(173);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                CmmtAsDescription.LoadDefaults(drive);
                var messenger = Messenger();
                var model = DataModelTests.LoadedModel(messenger);
                var architecture = new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific();
                var communication = new CmmtAsCommunication { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
                RoomOnThePool();
                Assert.True(communication.Connection.Connect(address, null, null).IsOnline);
                communication.Connection.StartJobServer();
                try
                {
                    var parameterisation = communication.Parameterisation;
                    var gain = new[] { model.GetToolParameter(1, 225, 0, 0, false) };
                    Assert.True(parameterisation.StartCyclicParametersRead3(gain, 50, r => { }));
                    parameterisation.CleanUp();
                    Assert.True(parameterisation.StartCyclicParametersRead3(gain, 50, r => { }));
                    Assert.True(parameterisation.StopCyclicParametersRead3());
                }
                finally
                {
                    communication.Connection.StopJobServer();
                }
            }
        }

        [Fact]
        public void AnOnlineEditSetsTheOnlineEditedCalculationStatus()
        {
            var logic = LogicTests.Compose();
            var parameter = logic.GetToolParameter(1, 225, 0, 0, false);
            parameter.ResetOnlineValueToDefaultValue(true);
            new CalculationStatusFormula(Messenger(), logic, false);
            var status = (EnumEntry)logic.GetToolValue(InternalParameterAddresses.I30).ObjectValue;
            Assert.Equal(CalculationStatus.OnlineValueEditedByUser, status.Index);
        }

        [Fact]
        public void TheDefaultObservedParametersHoldEachAddressOnce()
        {
            var addresses = new CmmtAsParameterObserverService().DefaultObservableParameterAddresses.ToList();
            Assert.Equal(addresses.Count, addresses.Distinct().Count());
        }
    }
}
