using System.ComponentModel;

using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// Öffentliches Parameterinterface.
    /// Anfragen laufen direkt über ValueContainer.
    /// Bildet direkt die A-Seite ab, über manipulieren auch die V-Seite mit.
    /// </summary>
    public interface IToolParameter<TType> : IToolParameter, INotifyPropertyChanged, ISearchable, ICalculatable
    {
        

        /// <summary>
        /// Erweitertes Maximum
        /// </summary>
        TType AdditionalMaximum { get; }

        /// <summary>
        /// Erweitertes Minimum
        /// </summary>
        TType AdditionalMinimum { get; }

        /// <summary>
        /// Erweiterter Default
        /// </summary>
        TType AdditionalDefault { get; }

        /// <summary>
        /// Standart default
        /// </summary>
        TType Default { get; }

        /// <summary>
        /// Standart minimum
        /// </summary>
        TType Minimum { get; }

        /// <summary>
        /// Standart maximum
        /// </summary>
        TType Maximum { get; }

        /// <summary>
        /// Wert
        /// </summary>
        TType Value { get; set; }
    }
}
