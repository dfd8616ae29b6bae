/*
 * Extends the shared parameter-value and calculation contracts with just a ParameterAddress, the
 * one member an implementer must add.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    public interface IDefinitionlessReadOnlyValueContainer : IParameterValueBase, ICalculatable, INotifyPropertyChanged
    {
        ParameterAddress ParameterAddress { get; }
    }
}
