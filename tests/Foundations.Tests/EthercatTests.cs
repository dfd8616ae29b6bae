using System;
using System.Text;
using Xunit;
using Zallevia.Ethercat.DotNet;

namespace Foundations.Tests
{
    // EcatApi against the native stand-in (stubs/EthercatNativeStandIn): adapter "standin:<slaves>".
    public class EthercatTests
    {
        [Fact]
        public void ListsSlavesChangesStatesAndReadsAndWritesSdos()
        {
            using (var api = new EcatApi())
            {
                Assert.Throws<InvalidOperationException>(() => api.Init("eth0"));
                api.Init("standin:3");
                SlaveInfo[] slaves = api.GetSlaveInfos();
                Assert.Equal(3, slaves.Length);
                Assert.Equal("StandIn-IO-2", slaves[1].Name);
                Assert.Equal((ushort)0x1002, slaves[1].ConfigAddress);

                int size = 64;
                // SDOs need the mailbox: not in Init
                Assert.Throws<InvalidOperationException>(() => api.SdoRead(1, 0x1008, 0, ref size));
                Assert.Equal(0, api.SetSlaveState(1, EtherCatState.EcStateOperational));   // Init -> Op is no valid transition
                Assert.Equal(1, api.SetSlaveState(1, EtherCatState.EcStatePreOp));
                Assert.Equal(EtherCatState.EcStatePreOp, api.CheckState(1, EtherCatState.EcStatePreOp));

                Assert.Equal("StandIn-IO-1", Encoding.ASCII.GetString(api.SdoRead(1, 0x1008, 0, ref size)));
                api.SdoWrite(1, 0x6000, 1, new byte[] { 0x12, 0x34 });
                size = 8;
                Assert.Equal(new byte[] { 0x12, 0x34 }, api.SdoRead(1, 0x6000, 1, ref size));
                Assert.Equal(2, size);
                Assert.Throws<InvalidOperationException>(() => api.SdoWrite(1, 0x1018, 1, new byte[4]));   // identity is read-only
                api.Close();
                Assert.Empty(api.GetSlaveInfos());
            }
        }
    }
}
