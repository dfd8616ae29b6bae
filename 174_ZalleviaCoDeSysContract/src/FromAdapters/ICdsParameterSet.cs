using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Security.Principal;
using Zallevia.Common;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsParameterSet : Zallevia.CoDeSys.Contract.IBaseObject
    {
        ICdsParameter GetParameter(System.Int64 lParameterId);
        System.Int64 AddParameter(System.Int64 lId, System.String stName, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String stType);
        void RemoveParameter(System.Int64 lId);
        System.Collections.Generic.IEnumerable<ICdsParameter> Parameters { get; }
        System.Guid InstanceGuid { get; }
    }
}
