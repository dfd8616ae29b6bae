/*
 * Immutable message data that pairs a device object Guid with a list of startup parameter entries.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs
{
    public class WriteCodesysEtherCatStartupParametersData
    {
        public WriteCodesysEtherCatStartupParametersData(
            Guid etherCatSlaveDeviceObjectId,
            IReadOnlyList<EcStartupParameterData> startupParameters)
        {
            EtherCatSlaveDeviceObjectId = etherCatSlaveDeviceObjectId;
            // A null list is rejected at construction, so consumers can iterate without a null
            // check; the Guid is not checked, so Guid.Empty is accepted.
            StartupParameters = startupParameters ?? 
                                throw new ArgumentNullException(nameof(startupParameters));
        }

        public Guid EtherCatSlaveDeviceObjectId { get; }

        public IReadOnlyList<EcStartupParameterData> StartupParameters { get; }
    }
}
