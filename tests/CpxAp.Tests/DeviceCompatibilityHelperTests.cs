using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Logic;

namespace CpxAp.Tests
{
    /// <summary>The backplane check the terminal validator (036) runs between two neighbouring modules.</summary>
    public class DeviceCompatibilityHelperTests
    {
        private static readonly Guid ApBackplane = Guid.NewGuid();
        private static readonly Guid OtherBackplane = Guid.NewGuid();

        [Fact]
        public void AnOutConnectorOfAnotherConnectionTypeDoesNotMakeTheModulesFit()
        {
            var left = new[] { Backplane(ConnectorRole.Out, ApBackplane, 1), Backplane(ConnectorRole.Out, OtherBackplane, 52) };

            Assert.False(AreDevicesCompatible(left, new[] { Backplane(ConnectorRole.In, ApBackplane, 52) }));
            Assert.True(AreDevicesCompatible(left, new[] { Backplane(ConnectorRole.In, OtherBackplane, 52) }));
        }

        private static bool AreDevicesCompatible(IReadOnlyList<ConnectorData> left, IReadOnlyList<ConnectorData> right)
        {
            var helper = typeof(TerminalConfigurationValidator).Assembly.GetType("Zallevia.Plugin.CPX_AP.Logic.Helper.DeviceCompatibilityHelper");
            return (bool)helper.GetMethod("AreDevicesCompatible").Invoke(null, new object[] { left, right });
        }

        private static ConnectorData Backplane(ConnectorRole role, Guid connectionType, ushort connectorType)
        {
            return new ConnectorData("XF", role, connectionType)
            {
                Attributes = ConnectorAttributes.Backplane,
                ParameterSet = new ParameterSetData(new ParameterData[] { new ParameterData<ushort>("ConnectorType", connectorType) })
            };
        }
    }
}
