using System;

namespace Zallevia.CoDeSys.Contract.LanguageModel
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsConverterToIEC : global::Zallevia.CoDeSys.Contract.IInnerObjectInfo
    {
        string GetBoolean(bool value);
        string GetDate(System.DateTime value);
        string GetDateAndTime(System.DateTime value);
        string GetDoubleByteString(string value, bool convertEscapeSequences);
        string GetDoubleByteString(string value);
        string GetDuration(long value);
        string GetInteger(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass);
        string GetLDuration(long value);
        string GetLiteralText(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass);
        string GetLiteralTextForEnum(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass);
        string GetPointer(object value);
        string GetReal(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass);
        string GetSingleByteString(string value, bool convertEscapeSequences);
        string GetSingleByteString(string value);
        string GetTimeOfDay(System.DateTime value);
        string GetLiteralText(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass, int countDecimalPlaces);
        string GetReal(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass, int countDecimalPlaces);
        string InnerTypeName { get; }
        string[] InnerInterfaces { get; }
    }
}
