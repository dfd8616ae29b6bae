using System;
using System.ComponentModel;

using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// One parameter value with project, online and saved object values and flags telling which of
    /// them exist.
    /// </summary>
    public interface IToolValue : ICalculatable, INotifyPropertyChanged, IParameterValueBase
    {
        void SetDataTreeState(DataState dataState);

        bool IsInProject { get; set; }

        bool IsInOnline { get; set; }

        bool IsInSaved { get; set; }

        DataState DataTreeState { get; }

        /// <summary>
        /// Shows that the value has not yet been written to the device.
        /// </summary>
        bool IsNotWrittenToDeviceDirty { get; }

        /// <summary>
        /// Unlike IsNotWrittenToDeviceDirty, this flag can be set from outside.
        /// </summary>
        bool IsOnlineValueDirty { get; set; }

        Object ProjectObjectValue { get; set; }

        string ProjectValueText { get; }

        Object OnlineObjectValue { get; set; }

        string OnlineValueText { get; }

        Object SavedObjectValue { get; set; }

        string SavedValueText { get; }

        /// <summary>
        /// bekommt den BooleanBindagleText übernommen und versucht in einen Werte zu konvertieren
        /// </summary>
        /// <returns>true: Wert ist gueltig. 
        /// false: Wert ist nicht gueltig.</returns>
        bool BindableValueTextToValue();

        /// <summary>
        /// Tells whether the value may be changed from the user interface.
        /// </summary>
        bool IsUIWriteable { get; }

        IInternalParameterInfo InternalParameterInfo { get; }

        InternalParameterAddress InternalParameterAddress { get; }


        /// <summary>
        /// Gibt zurueck, ob der Parameter nicht gezogen oder zurückgesetzt werden soll.
        /// Dies ist hauptsächlich bei Parametern mit Masken von Bedeutung, welche die Daten von andren Parametern zusammenstellen.
        /// Dadurch wird verhindert, dass Daten doppelt vorkommen.
        /// </summary>
        bool DoNotPersist { get; }

        /// <summary>
        /// Gibt alle möglichen Union-Definiton aller Parameter zurück.
        /// </summary>
        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }

        /// <summary>
        /// Gibt die aktuell ausgewählte UnionDataTypDefinition durch den Nutzer zurück bzw. ermöglicht diese zu setzen.
        /// </summary>
        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        /// <summary>
        /// Settable here, while IToolParameter exposes it read-only.
        /// </summary>
        KeyValueFileInfoWrapper<uint, string> ReinitGroup { get; set; }

        /// <summary>
        /// Kopiert den Projektwert in den gespeicherten Wert dieses Parameters.
        /// Reine Anwendung der Copy-Methode des ToolParameterProvider.
        /// </summary>
        void CopyProjectToolValueToSavedToolValue();

        /// <summary>
        /// Kopiert den gespeicherten Wert in den Projektwert dieses Parameters.
        /// Reine Anwendung der Copy-Methode des ToolParameterProvider.
        /// </summary>
        void CopySavedToolValueToProjectToolValue();

        /// <summary>
        /// Kopiert den Onlinewert in den Projektwert dieses Parameters.
        /// Reine Anwendung der Copy-Methode des ToolParameterProvider.
        /// </summary>
        void CopyOnlineToolValueToProjectToolValue();

        /// <summary>
        /// Kopiert den Projektwert in den Onlinewert dieses Parameters.
        /// Reine Anwendung der Copy-Methode des ToolParameterProvider.
        /// </summary>
        void CopyProjectToolValueToOnlineToolValue();
    }
}
