using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Security.Principal;
using Zallevia.Common;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsStringTable : Zallevia.CoDeSys.Contract.IInnerObjectInfo
    {
        void AddLocalizedString(System.String stNamespace, System.String stLanguage, System.String stIdentifier, System.String stValue);
        Zallevia.CoDeSys.Contract.StringRef CreateStringRef(System.String stNamespace, System.String stIdentifier, System.String stDefault);
        void RemoveLocalizedString(System.String stNamespace, System.String stLanguage, System.String stIdentifier);
        System.String InnerTypeName { get; }
        System.String[] InnerInterfaces { get; }
    }
}
