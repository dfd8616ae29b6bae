namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    using System.Collections.Generic;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Plugin.Contract.Annotations;
    using Zallevia.Tool.Drives.CommonLibBase;
    using Zallevia.Tool.Drives.Interfaces.Factories;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

    /// <summary>
    /// The main state containing class to get the information from the device.
    /// </summary>
    /// <remarks><para>This class may be used to define a xml loader class, to handle the current xml which has been loaded.</para></remarks>
    [Service]
    public interface IDataModel : IService, INeedMessenger, INeedInitialise
    {
        /// <summary>
        ///     Gets a value indicating whether the data model was saved or not.
        /// </summary>
        bool DataModelSaved { get; }

        /// <summary>
        /// Returns if the datamodel has been changed since last save/load.
        /// </summary>
        bool IsDataModelDirty { get; }

        /// <summary>
        /// Current state of the loaded XML data tree; change it through SetDataTreeState.
        /// </summary>
        XMLHandler.XMLInterpreter.DataState DataTreeState { get; }

        /// <summary>
        /// Gets a list of read only parameter indexes which needs to be copied from the device, even if they are not part of any project.
        /// </summary>
        IEnumerable<ParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel { get; }

        /// <summary>
        ///     Sets the data state.
        /// </summary>
        /// <param name="dataState"> State of the new data. </param>
        void SetDataTreeState(XMLHandler.XMLInterpreter.DataState dataState);

        /// <summary>
        ///     Gets a list of all available tool values.
        /// </summary>
        /// <returns> All tool values. </returns>
        List<IToolValue> GetToolValueList();

        /// <summary>
        ///     Returns a list of parameters
        /// </summary>
        /// <param name="filteredByRole"> <c>true</c> when the parameters are filtered by role. </param>
        /// <returns> The tool parameter list. </returns>
        /// <exception cref="System.Runtime.InteropServices.ExternalException">When no data are present.</exception>
        List<IToolParameter> GetToolParameterList(bool filteredByRole = false);

        /// <summary>
        /// Gets a specific tool parameter.
        /// </summary>
        /// <param name="parameterIdentifier">The parameter identifier.</param>
        /// <param name="filteredByRole">if set to <c>true</c> [filtered by role].</param>
        /// <returns>
        /// The defined parameter.
        /// </returns>
        IToolParameter GetToolParameter(ParameterIdentifier parameterIdentifier, bool filteredByRole);

        /// <summary>
        /// Finds a parameter by its address parts: axis, id, indexer and list indexer.
        /// </summary>
        IToolParameter GetToolParameter(ushort axisId, uint id, ushort indexer, ushort listIndexer, bool filteredByRole);

        /// <summary>
        ///     Gets a full list of all methods.
        /// </summary>
        List<IMethodDefinition> GetMethodList();

        /// <summary>
        ///     Gets all diagnosis instances.
        /// </summary>
        /// <returns> Diagnoses. </returns>
        List<IDiagnosisDefinition> GetDiagnosisList();

        /// <summary>
        ///     Resets the parameter list.
        /// </summary>
        void ResetToolParameterList();

        /// <summary>
        ///     Resets the tool value list.
        /// </summary>
        void ResetToolValueList();

        /// <summary>
        ///     Resets the device state
        /// </summary>
        void ResetDataState();

        /// <summary>
        ///     Copies the annotation project value to the online value.
        /// </summary>
        void CopyProjectToOnlineParameters();

        /// <summary>
        ///     Copies the online value to the annotation project value.
        /// </summary>
        void CopyOnlineToProjectParameters(bool onlyCopyWriteableParameters = false);

        /// <summary>
        ///     Copies the annotation project tool values to the online ToolValues.
        /// </summary>
        void CopyProjectToolValuesToOnlineToolValues();

        /// <summary>
        ///     Copies the Online tool values to the annotation project ToolValues.
        /// </summary>
        void CopyOnlineToolValuesToProjectToolValues();

        /// <summary>
        ///     Copies the project parameters to the saved parameters.
        /// </summary>
        void CopyProjectToSavedParameters();

        /// <summary>
        ///     Copies the saved parameters to the project parameters.
        /// </summary>
        void CopySavedToProjectParameters();

        /// <summary>
        ///     Copies the project tool values to the saved tool values.
        /// </summary>
        void CopyProjectToolValuesToSavedToolValues();

        /// <summary>
        ///     Copies the saved tool values to the project tool values.
        /// </summary>
        void CopySavedToolValuesToProjectToolValues();

        /// <summary>
        /// Three device XML sources are kept, named optional, firmware and default.
        /// </summary>
        string GetOptionalDeviceXmlText();

        string GetFirmwareDeviceXmlText();

        string GetDefaultDeviceXmlText();

        /// <summary>
        /// Each key is taken with its file content bytes; the bool reports whether the file was
        /// accepted.
        /// </summary>
        bool SetOptionalDeviceXmlFile(KeyValuePair<string, byte[]> file);

        bool SetFirmwareDeviceXmlFile(KeyValuePair<string, byte[]> file);

        /// <summary>
        /// The default file also needs the NOC code of the connected device.
        /// </summary>
        bool SetDefaultDeviceXmlFile(KeyValuePair<string, byte[]> file, string actualInitialNocCode);

        /// <summary>
        /// Sets the default, firmware and optional files in one call.
        /// </summary>
        bool SetDefaultAndOthersDeviceXmlFile(
            KeyValuePair<string, byte[]> defaultFile, 
            string actualInitialNocCode,
            KeyValuePair<string, byte[]> firmwareFile = default, 
            KeyValuePair<string, byte[]> optionalFile = default);

        void ResetOptionalDeviceXmlText();
        void ResetFirmwareDeviceXmlText();
        string GetOptionalTranslationCsvText();
        string GetFirmwareTranslationCsvText();
        bool SetOptionalTranslationCsvText(string text);
        bool SetFirmwareTranslationCsvText(string text);
        void ResetOptionalTranslationCsvText();
        void ResetFirmwareTranslationCsvText();

        /// <summary>
        /// Overloads select a unit either by enum entry or by quantity and unit definition.
        /// </summary>
        void SelectUnit(UserUnitConverter userUnitConverter, EnumEntry userUnit);
        void SelectUnit(UserUnitConverter userUnitConverter, IPhysicalQuantity physicalQuantity, PhysicalUnitDefinition physicalUnitDefinition);

        /// <summary>
        /// Selects the unit but leaves stored values unconverted.
        /// </summary>
        void SelectUnitWithoutCalculation(UserUnitConverter userUnitConverter, EnumEntry userUnit);
        void SelectUnitWithoutCalculation(UserUnitConverter userUnitConverter, IPhysicalQuantity physicalQuantity, PhysicalUnitDefinition physicalUnitDefinition); 

        void UpdateOnlyUserUnitConverter(UserUnitConverter userUnitConverter);

        /// <summary>
        /// Releases the state held by the data model.
        /// </summary>
        void CleanUp();

        RecordSetDefinition GetRecordSetDefinitionByEnumEntry(EnumEntry recordTypeEnumEntry);

        IEnumerable<IRecordSetGroupContainer> GetRecordTypeGroupingInformation();

        RecordSetTransitionDefinition GetRecordTransitionDefinitionByEnumEntry(EnumEntry transitionTypeEnumEntry);

        IEnumerable<EnumEntry> GetLegalRecordTransitionEnumPosibilities();

        IEnumerable<EnumEntry> GetLegalRecordSetEnumPosibilities();

        TraceCommonSignalsDefinition GetTraceCommonSignalsDefinition();
        PhysicalUnitDefinition GetActualPhysicalUnitDefinitionForPhysicalQuantity(IPhysicalQuantity physicalQuantity);
        string GetDefaultDeviceXmlFirmwareVersion();
    }

    /// <summary>
    /// Group of record set types, with the enum entries that belong to it.
    /// </summary>
    public interface IRecordSetGroupContainer
    {
        EnumDefinition EnumDefinition { get; }

        IEnumerable<EnumEntry> EnumEntries { get; }

        uint Id { get; }

        string Name { get; }

        RecordSetGroup RecordSetGroup { get; }
    }
}
