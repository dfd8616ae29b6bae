/*
 * Contract met by MethodVarValueContainer: the shared value members, plus a numeric Id that class
 * reports as 0 without a definition, and the method definition it was built for.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    public interface IMethodVarValueContainer : IParameterValueBase, ICalculatable, INotifyPropertyChanged
    {
        uint Id { get; }
        IMethodDefinition MethodDefinition { get; }
    }
}
