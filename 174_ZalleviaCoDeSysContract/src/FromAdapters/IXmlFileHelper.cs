using System;

namespace Zallevia.CoDeSys.Contract.Ethercat
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface IXmlFileHelper
    {
        string ConvertSdoValueToConfig(string sdoDataType, string sdoValue);
        string ConvertSdoValueFromConfig(string sdoDataType, string value);
    }
}
