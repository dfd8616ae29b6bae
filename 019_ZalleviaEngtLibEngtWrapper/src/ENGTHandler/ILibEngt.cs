using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Engt.Contract.Communication;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    /// <summary>
    ///  ENGT factory interface class for sending an receiving NMT telegrams
    /// </summary>
    public interface ILibEngt : IEngtComService, IDisposable
    {
        /// <summary>
        /// Initialize the LibEngt with the 64 bit UID
        /// </summary>
        /// <param name="uid">This is the 64 bit UID</param>
        int Initialize(ulong uid);

        /// <summary>
        /// Create the configured, but not discovered devices available in this ENGT implementation wrapper.
        /// </summary>
        /// <returns></returns>
        IResult<IReadOnlyList<EngtDevice>> CreateRegisteredGatewayDevices();

        /// <summary>
        /// Paired with Initialize. Both return an int status code from the library.
        /// </summary>
        int DeInitialize();
    }
}
