using System;

namespace Zallevia.CoDeSys.Contract.LanguageModel
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsConverterFromIEC : global::Zallevia.CoDeSys.Contract.IInnerObjectInfo
    {
        bool GetBoolean(string iecValue);
        System.DateTime GetDate(string iecValue);
        System.DateTime GetDateAndTime(string iecValue);
        string GetDoubleByteString(string iecValue);
        long GetDuration(string iecValue);
        global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetInteger(string iecValue);
        global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetLiteralValue(string iecValue, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClassExpected);
        global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetLiteralValue(string iecValue);
        global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetReal(string iecValue);
        string GetSingleByteString(string iecValue);
        System.DateTime GetTimeOfDay(string iecValue);
        long GetLDuration(string iecValue);
        string InnerTypeName { get; }
        string[] InnerInterfaces { get; }
    }
}
