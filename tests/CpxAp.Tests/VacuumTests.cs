using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using LocalizedString = Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString;

namespace CpxAp.Tests
{
    /// <summary>036: the vacuum device's operations force its command word; what they write reads back through VacuumValue.</summary>
    public class VacuumTests
    {
        [Fact]
        public async Task StartTeachWritesTheTeachStartThenKeepsTeachModeOnWithTheOutputsAsReported()
        {
            var device = new ForcingDevice();

            Assert.True(await VacuumDeviceOperations.StartTeach(device, new CommandChannel(), 1, 0, 0, true, false, "VABX"));

            Assert.Equal(2, device.Forced.Count);
            var first = Read(device.Forced[0]);
            var second = Read(device.Forced[1]);
            Assert.False(first.IsTeaching);
            Assert.True(second.IsTeaching);
            Assert.True(first.IsSucking && second.IsSucking);
            Assert.False(first.IsEjecting || second.IsEjecting);
            Assert.All(device.Forced, data => Assert.Equal(VacuumDeviceOperations.CommandChannelId, (int)data.Channel.Id));
        }

        [Fact]
        public async Task AFailedFirstWriteEndsTheTeachStartAndAThrowingDeviceGivesFalse()
        {
            var refusing = new ForcingDevice { Succeeds = false };
            Assert.False(await VacuumDeviceOperations.StartTeach(refusing, new CommandChannel(), 0, 0, 0, false, false, "VABX"));
            Assert.Single(refusing.Forced);

            var throwing = new ForcingDevice { Throws = true };
            Assert.False(await VacuumDeviceOperations.StartSuction(throwing, new CommandChannel(), false, false, "VABX"));
        }

        [Fact]
        public async Task TeachPointsAndSuctionSetTheirBits()
        {
            var device = new ForcingDevice();

            await VacuumDeviceOperations.TeachPoint2(device, new CommandChannel(), false, true, "VABX");
            await VacuumDeviceOperations.StartSuction(device, new CommandChannel(), false, true, "VABX");
            await VacuumDeviceOperations.StopEjection(device, new CommandChannel(), true, true, "VABX");

            var teachPoint = Read(device.Forced[0]);
            Assert.True(teachPoint.IsTeachPoint2 && teachPoint.IsTeaching && teachPoint.IsEjecting);
            Assert.False(teachPoint.IsTeachPoint1);
            var suction = Read(device.Forced[1]);
            Assert.True(suction.IsSucking && suction.IsEjecting);
            var stopEjection = Read(device.Forced[2]);
            Assert.True(stopEjection.IsSucking);
            Assert.False(stopEjection.IsEjecting);
        }

        private static VacuumValue Read(IIoForceData data)
        {
            Assert.Equal(16, data.ForceData.Length);
            Assert.True(data.ForceMask.Cast<bool>().All(b => b));
            var bytes = new byte[2];
            data.ForceData.CopyTo(bytes, 0);
            return VacuumValue.FromByteArray(bytes);
        }

        private sealed class ForcingDevice : IIODevice
        {
            public List<IIoForceData> Forced { get; } = new List<IIoForceData>();

            public bool Succeeds { get; set; } = true;

            public bool Throws { get; set; }

            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

            public bool CanReadInputs => false;
            public bool CanReadOutputs => false;
            public bool CanReadIO => false;
            public bool CanForce => true;
            public bool CanUnforce => false;

            public Task<IResult> ForceAsync(IEnumerable<IIoForceData> channelsToForce, CancellationToken ct = default, bool swapMaskValueForceOrder = false)
            {
                if (Throws)
                {
                    throw new InvalidOperationException("The device is gone.");
                }

                Forced.AddRange(channelsToForce);
                return Task.FromResult<IResult>(new Result { Successful = Succeeds });
            }

            public Task<IResult<byte[]>> ReadInputsAsync(CancellationToken ct = default) => throw new NotSupportedException();
            public Task<IResult<byte[]>> ReadOutputsAsync(CancellationToken ct = default) => throw new NotSupportedException();
            public Task<IResult<IOData>> ReadIOAsync(CancellationToken ct = default) => throw new NotSupportedException();
            public Task<IResult> UnforceAsync(IEnumerable<IChannelDefinition> channelsToUnforce, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<IResult> UnforceAllAsync(CancellationToken ct = default) => throw new NotSupportedException();
        }

        /// <summary>The command channel without its APDD attributes: the factory then takes the 16-bit command word.</summary>
        private sealed class CommandChannel : IChannelDefinition
        {
            public uint Id => VacuumDeviceOperations.CommandChannelId;
            public LocalizedString Name => new LocalizedString("Command");
            public LocalizedString Description => new LocalizedString("Command word");
            public ChannelDirection Direction => ChannelDirection.Out;
            public IDataTypeDefinition ChannelDataType => null;
            public IComponentAddress ComponentAddress => null;
            public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes => null;
            public bool Equals(IPropertyDefinition other) => ReferenceEquals(this, other);
            public bool ContainsText(string searchText, bool useFullNameSearch = false) => false;
        }
    }
}
