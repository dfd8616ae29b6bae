using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataModel
{
    /// <summary>
    /// Manages the loaded DataModel xml structure.
    /// </summary>
    public interface IDataModel : INeedMessenger,
                                  IHaveDataModelId,
                                  INeedInitialization,
                                  IDisposable
    {
        /// <summary>
        /// Raised with the quantity and its newly selected unit when a unit selection changes, so
        /// views can reformat values shown in that quantity.
        /// </summary>
        event EventHandler<(IPhysicalQuantityDefinition, IPhysicalUnitDefinition)> CurrentPhysicalUnitChanged;
        /// <summary>
        /// True when DataModel is changing by user or by third party editor.
        /// </summary>
        bool IsDataModelChanging { get; }

        /// <summary>
        /// True when DataModel is Saved. Value Updates are not included.
        /// </summary>
        bool IsDataModelSaved { get; }

        /// <summary>
        /// True when DataModel is Saved. Value Updates are included.
        /// </summary>
        bool IsDataModelDirty { get; }

        /// <summary>
        /// Current state of the data. Can be DataPreview, Project and Device.
        /// </summary>
        DataState DataState { get; }

        /// <summary>
        /// Current HighestPriorityDefinitionId.
        /// </summary>
        Guid HighestPriorityDefinitionId { get; }

        /// <summary>
        /// DataModel used for DataPreview. Can be null.
        /// </summary>
        IDataModel BaseDataModel { get; }

        /// <summary>
        /// Current selected unit of the PhysicalQuantityDefinition.
        /// Null when unit converter can not calculate the PhysicalQuantityDefinition.
        /// Gives back the SelectedPhysicalUnit of the BaseDataModel if BaseDataModel != null.
        /// </summary>
        IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> SelectedUnitDefinitions { get; }

        /// <summary>
        /// Collection of parameters that are needed in the parameter values that are shared to the visu. Value changes are send to the visu on demand.
        /// </summary>
        IEnumerable<IParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel { get; }

        /// <summary>
        /// VariantDefinition of the Device.
        /// </summary>
        IVariantDefinition VariantDefinition { get; set; }

        /// <summary>
        /// RoleDefinition of the Device.
        /// </summary>
        IRoleDefinition RoleDefinition { get; set; }

        /// <summary>
        /// InitialOrderCode.
        /// </summary>
        string InitialOrderCode { get; }

        /// <summary>
        /// ProductDefinition of the InitialOrderCode.
        /// </summary>
        IProductDefinition ProductDefinition { get; }


        /// <summary>
        /// Intern used information for parameter value reset at all start.
        /// Format: Keys are parameter addresses as string and Values are the min versions where parameter is not available anymore.
        /// </summary>
        IReadOnlyDictionary<string, uint> ProductDescriptionInitInfo { get; }

        /// <summary>
        /// Disabler to suspend add dictionary parameter reporting
        /// </summary>
        DisablableBase DictionaryParameterMessengerEventDisabler { get; }

        /// <summary>
        /// When filteredByRole is true, parameters hidden for the current RoleDefinition are left
        /// out. Pass false to see every parameter, for example when copying or resetting.
        /// </summary>
        IReadOnlyList<IParameter> GetParameters(bool filteredByRole = true);
        /// <summary>
        /// Returns only the parameters under the given component, with the same role filtering.
        /// </summary>
        IReadOnlyList<IParameter> GetParameters(IComponentAddress componentAddress, bool filteredByRole = true);
        /// <summary>
        /// Returns the elements of one parameter array, with the same role filtering.
        /// </summary>
        IReadOnlyList<IParameter> GetParameters(IParameterArrayAddress arrayAddress, bool filteredByRole = true);
        /// <summary>
        /// Resolves the address from text, which lets callers use stored address strings without
        /// building address objects.
        /// </summary>
        IReadOnlyList<IParameter> GetParameters(string addressText, bool filteredByRole = true);

        /// <summary>
        /// Returns one parameter by address. A parameter hidden by the role filter is treated as
        /// not found unless filteredByRole is false.
        /// </summary>
        IParameter GetParameter(IParameterAddress parameterAddress, bool filteredByRole = true);
        /// <summary>
        /// Text form of the lookup above, using the same role filtering.
        /// </summary>
        IParameter GetParameter(string parameterAddressText, bool filteredByRole = true);

        /// <summary>
        /// Creators that add and remove parameters at runtime, filtered by role like the
        /// parameters.
        /// </summary>
        IReadOnlyList<IDynamicParameterCreator> GetDynamicParameterCreators(bool filteredByRole = true);

        /// <summary>
        /// Looks up a creator by the address of the first parameter it creates, which is its
        /// ParameterBaseAddress.
        /// </summary>
        IDynamicParameterCreator GetDynamicParameterCreator(IParameterAddress parameterBaseAddress, bool filteredByRole = true);

        /// <summary>
        /// Method definitions of the loaded product definitions, filtered by role.
        /// </summary>
        IReadOnlyList<IMethodDefinition> GetMethodDefinitions(bool filteredByRole = true);

        /// <summary>
        /// Looks up one method definition by address, with the same role filtering.
        /// </summary>
        IMethodDefinition GetMethodDefinition(IMethodAddress methodAddress, bool filteredByRole = true);

        /// <summary>
        /// Definitions rather than parameter instances. These hold static metadata, not the current
        /// values.
        /// </summary>
        IReadOnlyList<IParameterDefinition> GetParameterDefinitions(bool filteredByRole = true);

        /// <summary>
        /// Looks up the definition of one parameter address, with the same role filtering.
        /// </summary>
        IParameterDefinition GetParameterDefinition(IParameterAddress parameterAddress, bool filteredByRole = true);

        /// <summary>
        /// Diagnosis, role, quantity, enum, data type and variant lookups take no role filter and
        /// always cover the whole loaded definition.
        /// </summary>
        IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions();

        /// <summary>
        /// Looks up one diagnosis definition by address.
        /// </summary>
        IDiagnosisDefinition GetDiagnosisDefinition(IDiagnosisAddress diagnosisAddress);

        /// <summary>
        /// All role definitions, used to choose the RoleDefinition that filters the other queries.
        /// </summary>
        IReadOnlyList<IRoleDefinition> GetRoleDefinitions();

        /// <summary>
        /// Quantities whose units can be chosen through SelectUnits.
        /// </summary>
        IReadOnlyList<IPhysicalQuantityDefinition> GetPhysicalQuantities();

        /// <summary>
        /// Enum data type definitions of the loaded product definitions.
        /// </summary>
        IReadOnlyList<IEnumDataTypeDefinition> GetEnumDefinitions();

        /// <summary>
        /// All data type definitions of the loaded product definitions.
        /// </summary>
        IReadOnlyList<IDataTypeDefinition> GetDataTypeDefinitions();

        /// <summary>
        /// Variant definitions from which VariantDefinition can be chosen.
        /// </summary>
        IReadOnlyList<IVariantDefinition> GetVariantDefinitions();

        /// <summary>
        /// Resets parameter values only; the loaded product definitions stay in place.
        /// </summary>
        void ResetParameters();

        /// <summary>
        /// Resets the whole model, as opposed to ResetParameters, which keeps the loaded
        /// definitions.
        /// </summary>
        void ResetDataModel();

        /// <summary>
        /// Releases the loaded data so the model can be loaded again or disposed.
        /// </summary>
        void CleanUp();

        /// <summary>
        /// Clears IsDataModelDirty, typically after saving, so later value updates can be detected
        /// again.
        /// </summary>
        void ResetDataModelDirty();

        /// <summary>
        /// Only the DataState changes in the DataModel. Nobody has to be commanded for updates.
        /// Used when DataState changes not the current product description.
        /// </summary>
        /// <param name="dataState">DataState that should be set to the DataModel.</param>
        void SetDataState(DataState dataState);

        /// <summary>
        /// Copies the data from this data model to the online parameters. This data model becomes the online source used for loading and writing data.
        /// </summary>
        void CopyProjectToOnlineParameters();

        /// <summary>
        /// Copies the data from the online data model to this one.
        /// </summary>
        /// <param name="onlyCopyWritableParameters">When true, only the parameter which are writable, will be copied from the online data model to the project data model.</param>
        void CopyOnlineToProjectParameters(bool onlyCopyWritableParameters = false);

        /// <summary>
        /// Copies the data from this data model to the saved parameter data model.
        /// </summary>
        void CopyProjectToSavedParameters();

        /// <summary>
        /// Copies the data from the saved parameter data model to this project data model.
        /// </summary>
        void CopySavedToProjectParameters();

        /// <summary>
        /// Select PhysicalUnitDefinitions for Datamodel. Should only update the DataModels based on Customers requirements.
        /// </summary>
        /// <param name="unitConverter">Current UnitConverter.</param>
        /// <param name="physicalUnitDefinitions">SelectedUnitDefinitions that should be set. KeyValuePairs of PhysicalQuantityDefinition + PhysicalUnitDefinition that should be selected.</param>
        /// <exception cref="InconvertibleUnitVectorException">Thrown when the SelectedUnitDefinition could not be calculated by the wanted values.</exception>
        void SelectUnits(IUnitConverter unitConverter, IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> physicalUnitDefinitions);

        /// <summary>
        /// Select one PhysicalUnitDefinition for Datamodel. Should only update the DataModels based on Customers requirements.
        /// </summary>
        /// <param name="unitConverter">UnitConverter in use.</param>
        /// <param name="physicalQuantityDefinition">PhysicalQuantity that should be used for PhysicalUnitDefinition change.</param>
        /// <param name="physicalUnitDefinition">PhysicalUnituDefinition of new unit.</param>
        void SelectUnit(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition physicalUnitDefinition);

        /// <summary>
        /// Select PhysicalUnitDefinitions for Datamodel. No recalculation of dataModel. Should only update the DataModels based on Customers requirements.
        /// </summary>
        /// <param name="unitConverter">Current UnitConverter.</param>
        /// <param name="physicalUnitDefinitions">SelectedUnitDefinitions that should be set. KeyValuePairs of PhysicalQuantityDefinition + PhysicalUnitDefinition that should be selected.</param>
        /// <exception cref="InconvertibleUnitVectorException">Thrown when the SelectedUnitDefinition could not be calculated by the wanted values.</exception>
        void SelectUnitsWithoutCalculation(IUnitConverter unitConverter, IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> physicalUnitDefinitions);

        /// <summary>
        /// Select one PhysicalUnitDefinition for Datamodel. No recalculation of dataModel. Should only update the DataModels based on Customers requirements.
        /// </summary>
        /// <param name="unitConverter">UnitConverter in use.</param>
        /// <param name="physicalQuantityDefinition">PhysicalQuantity that should be used for PhysicalUnitDefinition change.</param>
        /// <param name="physicalUnitDefinition">PhysicalUnituDefinition of new unit.</param>
        void SelectUnitWithoutCalculation(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition physicalUnitDefinition);

        /// <summary>
        /// Update only UnitConverter without changing the selected units in DataModel.
        /// </summary>
        /// <param name="unitConverter">New UnitConverter that is used for calculations.</param>
        void UpdateOnlyUnitConverter(IUnitConverter unitConverter);

        /// <summary>
        /// Get the PhysicalUnitDefinition of the SelectedUnitDefinitions.
        /// </summary>
        /// <param name="additionalPropertyDefinitionAttributes">AdditionalAttributes of the PropertyDefiniton that displays unit.</param>
        /// <param name="physicalQuantityDefinition">PhysicalQuantityDefinition that should be searched for PhysicalUnitDefinition</param>
        /// <returns>PhysicalUnitDefinition if working PhysicalUnitDefinition was found for PhysicalQuantityDefinition, otherwise DefaultUnitDefinition.</returns>
        /// <exception cref="ArgumentNullException">Thrown when a argument is null.</exception>
        IPhysicalUnitDefinition GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes, IPhysicalQuantityDefinition physicalQuantityDefinition);

        /// <summary>
        /// Get the PhysicalUnitDefinition of the SelectedUnitDefinitions.
        /// </summary>
        /// <param name="physicalQuantityDefinition">PhysicalQuantityDefinition that should be searched for PhysicalUnitDefinition.</param>
        /// <returns>
        /// PhysicalUnitDefinition if working PhysicalUnitDefinition was found for PhysicalQuantityDefinition, otherwise DefaultUnitDefinition.
        /// </returns>
        /// <exception cref="ArgumentNullException">Thrown when a argument is null.</exception>
        [Obsolete("Please use GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(IParameterDefinition parameterDefinition, IPhysicalQuantityDefinition physicalQuantityDefinition).")]
        IPhysicalUnitDefinition GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(IPhysicalQuantityDefinition physicalQuantityDefinition);

        /// <summary>
        /// Create unit converter with the ProdDefs in use for view user. Should not be used for calculations!
        /// </summary>
        /// <returns>
        /// Unit Converter that was created from PhysicalQuantityDefinition and Arguments dictionary.
        /// </returns>
        IUnitConverter CreateUnitConverter();

        /// <summary>
        /// Returns the raw container stored for a product description key, as it was given to
        /// SetProductDescriptionDataContainer.
        /// </summary>
        DataContainer GetDataContainerByProductDescriptionKey(string productDescriptionKey);

        /// <summary>
        /// Gets current product description for a product description key.
        /// </summary>
        /// <param name="productDescriptionKey">The PNG, for that the product definition should be given.</param>
        /// <returns>The product definition for the given productDescriptionKey. Null, if there is no product definition.</returns>
        IProductDefinition GetProductDefinitionByProductDescriptionKey(string productDescriptionKey);

        /// <summary>
        /// Gets the product definition by id.
        /// </summary>
        /// <param name="id">The id of the product definition.</param>
        /// <returns>The product definition for the given id.</returns>
        IProductDefinition GetProductDefinitionById(Guid id);

        /// <summary>
        /// Stores the container for one key and rebuilds the matching definition. Returns false
        /// when that fails.
        /// </summary>
        bool SetProductDescriptionDataContainer(string productDescriptionKey, DataContainer dataContainer);

        /// <summary>
        /// Same as the overload above, but also ties the definitions to the given initial order
        /// code.
        /// </summary>
        bool SetProductDescriptionDataContainer(string initialOrderCode, string productDescriptionKey, DataContainer dataContainer);

        /// <summary>
        /// Sets multiple data containers for every product description key. Also updates the productDescriptionInitInfo for parameter value reset at start.
        /// </summary>
        /// <param name="mappedDataContainers">An enumerable of product description key and related data container pairs.</param>
        /// <returns>Whether the product definition could be updated or not./.</returns>
        bool SetProductDescriptionDataContainers(params (string productDescriptionKey, DataContainer dataContainer)[] mappedDataContainers);

        /// <summary>
        /// Sets multiple data containers for every product description key. Also updates the productDescriptionInitInfo for parameter value reset at start.
        /// </summary>
        /// <param name="initialOrderCode">The initial order code the product definitions are related to.</param>
        /// <param name="mappedDataContainers">An enumerable of product description key and related data container pairs.</param>
        /// <returns>Whether the product definition could be updated or not./.</returns>
        bool SetProductDescriptionDataContainers(string initialOrderCode, params (string productDescriptionKey, DataContainer dataContainer)[] mappedDataContainers);

        /// <summary>
        /// Removes the definition loaded for the key. Returns whether anything was reset.
        /// </summary>
        bool ResetProductDescription(string productDescriptionKey);

        /// <summary>
        /// Returns whether the key has no definition yet, a valid one, or one with errors.
        /// </summary>
        DataDescriptionState GetProductDefinitionState(string productDescriptionKey);

        /// <summary>
        /// Disables the Dictionary Element Changes.
        /// </summary>
        void SuspendAddDictionaryParameterReporting(DisableToken disableToken);

        /// <summary>
        /// Enables the Dictionary Element Changes.
        /// </summary>
        void ResumeAddDictionaryParameterReporting(DisableToken disableToken);
    }
}
