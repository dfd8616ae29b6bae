using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Windows;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.LanguageModel;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract.LanguageModel
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsLanguageModelManager : global::Zallevia.CoDeSys.Contract.IInnerObjectInfo
    {
        global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC GetConverterFromIEC();
        global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC GetConverterToIEC(bool omitPrefixesWherePossible, bool useShortPrefixes, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsDisplayMode displayMode);
        string InnerTypeName { get; }
        string[] InnerInterfaces { get; }
    }
}
