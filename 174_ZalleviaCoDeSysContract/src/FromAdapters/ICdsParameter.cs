using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsParameter : ICdsDataElement, global::Zallevia.CoDeSys.Contract.IBaseObject
    {
        void SetDownload(bool download);
        long Id { get; }
        bool Download { get; }
        global::Zallevia.CoDeSys.Contract.CdsChannelType ChannelType { get; }
        bool CanSetDownload { get; }
        string Value { get; set; }
        System.Guid InstanceGuid { get; }
    }
}
