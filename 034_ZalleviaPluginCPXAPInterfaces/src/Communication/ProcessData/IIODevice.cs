/*
 * Gives access to a device's process data. It reads the input image, the output image, or both,
 * forces channel values and releases them again. Each operation has a Can flag to test first, and
 * the flags can be observed through INotifyPropertyChanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData
{
    public interface IIODevice : INotifyPropertyChanged
    {
        bool CanReadInputs { get; }

        bool CanReadOutputs { get; }

        bool CanReadIO { get; }

        bool CanForce { get; }

        bool CanUnforce { get; }

        Task<IResult<byte[]>> ReadInputsAsync(CancellationToken ct = default(CancellationToken));

        Task<IResult<byte[]>> ReadOutputsAsync(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Reads inputs and outputs together into one IOData.
        /// </summary>
        Task<IResult<IOData>> ReadIOAsync(CancellationToken ct = default(CancellationToken));

        Task<IResult> ForceAsync(IEnumerable<IIoForceData> channelsToForce, CancellationToken ct = default(CancellationToken), bool swapMaskValueForceOrder = false);

        Task<IResult> UnforceAsync(IEnumerable<IChannelDefinition> channelsToUnforce, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Releases every forced channel without the caller having to list them.
        /// </summary>
        Task<IResult> UnforceAllAsync(CancellationToken ct = default(CancellationToken));
    }
}
