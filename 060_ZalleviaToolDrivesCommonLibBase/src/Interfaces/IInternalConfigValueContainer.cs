/*
 * Contract that InternalConfigValueContainer fulfils: the shared parameter-value and calculation
 * members, plus the internal parameter info it reads from and a Locked flag, which that class
 * always reports as false.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    public interface IInternalConfigValueContainer : IParameterValueBase, ICalculatable, INotifyPropertyChanged
    {
        IInternalParameterInfo ParameterInfo { get; }
        bool Locked { get; }
    }
}
