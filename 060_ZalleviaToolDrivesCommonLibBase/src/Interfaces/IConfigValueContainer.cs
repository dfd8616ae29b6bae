using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// A configuration parameter value together with its parameter info.
    /// </summary>
    public interface IConfigValueContainer : IParameterValueBase, ICalculatable, INotifyPropertyChanged
    {
        /// <summary>
        /// Eindeutiger und dauerhafter Identifier des Parameters, unabhängig von der XML-Datei
        /// </summary>
        ParameterIdentifier ParameterIdentifier { get; }
        /// <summary>
        /// Gets the ParameterInfo
        /// </summary>
        IParameterInfo ParameterInfo { get; }
    }
}
