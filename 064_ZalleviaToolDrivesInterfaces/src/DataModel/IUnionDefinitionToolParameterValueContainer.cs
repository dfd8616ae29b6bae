using System.Collections.Generic;

using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// Ermöglicht die Abfrage und das Setzen von Union-Definitionen in einem ToolParameterValueContainer
    /// </summary>
    public interface IUnionDefinitionToolParameterValueContainer
    {
        /// <summary>
        /// Gibt die aktuell ausgewählte UnionDataTypDefinition durch den Nutzer zurück bzw. ermöglicht diese zu setzen.
        /// </summary>
        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        /// <summary>
        /// Gibt alle möglichen Union-Definiton aller Parameter zurück.
        /// </summary>
        IEnumerable<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.DataTypeDefinition> UnionDataTypeDefinition { get; }

        /// <summary>
        /// Gibt die daten der ausgewählten Variante als byte-array zurück. Ist keine Variante ausgewählt wird null zurückgegeben.
        /// </summary>
        byte[] ValueBytes { get; set; }
    }
}
