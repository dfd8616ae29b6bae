using System;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.Emca;

namespace TornetorA.Tests
{
    /// <summary>The EMCA's data manager (part 114) derives the device identification from the motor description.</summary>
    public class EmcaDataManagerTests : IDisposable
    {
        private readonly EmcaPlugIn plugin = new EmcaPlugIn();

        public EmcaDataManagerTests()
        {
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Dispose();
        }

        [Fact]
        public void AStandardMotorAfterACompactOneIsNoLongerIdentifiedAsCompact()
        {
            plugin.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value = "EMCA-C-EC-67-M-1TE-PN";
            Assert.Equal(1u, plugin.Params.CmmoBase.Data.Identification.Design.Value);

            plugin.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value = "EMCA-EC-67-M-1TE-PN";
            Assert.Equal(0u, plugin.Params.CmmoBase.Data.Identification.Design.Value);
        }
    }
}
