/*
 * Gives access to definitions read from the product definition (parameters, diagnoses, physical
 * quantities, data types, enums, variants) and handles variant switching and unit selection for
 * the data model. Definition getters go either through address lookups or through the single
 * product property of the matching kind, and return null when the source is missing. Changing the
 * variant recreates and refreshes the product definition. Unit selection first updates the unit
 * converter and sends a "will change" message. It then applies each quantity's new unit and
 * finishes with "have changed" messages and a log entry.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Parameters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.Commissioning.DataModel
{
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        #region GetDefinitions

        /// <summary>
        /// Resolves the definition through the lookup built by GetParameterDefinitionsLookup,
        /// forwarding filteredByRole. It returns null when the lookup is null or the address is
        /// absent, because an ILookup indexer yields an empty sequence for a missing key. If
        /// several definitions share an address, the first one wins.
        /// </summary>
        public IParameterDefinition GetParameterDefinition(IParameterAddress parameterAddress, bool filteredByRole = true)
        {
            ILookup<IParameterAddress, IParameterDefinition> parameterDefinitionsLookup = GetParameterDefinitionsLookup(filteredByRole);
            return parameterDefinitionsLookup?[parameterAddress].FirstOrDefault();
        }

        /// <summary>
        /// Same lookup scheme as GetParameterDefinition, without role filtering. It gives null for
        /// an unknown address or a null lookup.
        /// </summary>
        public IDiagnosisDefinition GetDiagnosisDefinition(IDiagnosisAddress diagnosisAddress)
        {
            ILookup<IDiagnosisAddress, IDiagnosisDefinition> diagnosisDefinitionsLookup = GetDiagnosisDefinitionsLookup();
            return diagnosisDefinitionsLookup?[diagnosisAddress].FirstOrDefault();
        }

        /// <summary>
        /// Flattens every address group into one new list, so definitions sharing an address all
        /// appear. The result is null when the lookup is null.
        /// </summary>
        public IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions()
        {
            ILookup<IDiagnosisAddress, IDiagnosisDefinition> diagnosisDefinitionsLookup = GetDiagnosisDefinitionsLookup();
            return diagnosisDefinitionsLookup?.SelectMany(x => x).ToList();
        }

        /// <summary>
        /// Finds the one product property that carries physical quantity definitions and returns
        /// its list. The result is null when ProductDefinition, its property list or that property
        /// is missing. SingleOrDefault throws InvalidOperationException if more than one such
        /// property exists.
        /// </summary>
        public IReadOnlyList<IPhysicalQuantityDefinition> GetPhysicalQuantities()
        {
            // Copies the properties to an array once, so the null check and the type search work
            // on the same snapshot.
            IProductProperty[] productProperties = ProductDefinition?.ProductPropertyDefinitions?.ToArray();
            if (productProperties is null)
                return default;

            IProductPropertyPhysicalQuantityDefinitions physicalQuantityDefinition =
                productProperties.OfType<IProductPropertyPhysicalQuantityDefinitions>()
                                 .SingleOrDefault();

            IReadOnlyList<IPhysicalQuantityDefinition> physicalQuantityDefinitions = physicalQuantityDefinition?.GetPhysicalQuantityDefinitions();
            return physicalQuantityDefinitions;
        }

        /// <summary>
        /// Uses the same data type property as GetDataTypeDefinitions but keeps only enum types,
        /// returning a new list. Non-enum definitions are dropped, so an empty list means no enums
        /// rather than no data types.
        /// </summary>
        public IReadOnlyList<IEnumDataTypeDefinition> GetEnumDefinitions()
        {
            IProductProperty[] productProperties = ProductDefinition?.ProductPropertyDefinitions?.ToArray();
            if (productProperties is null)
                return default;

            IProductPropertyDataTypeDefinitions dataTypeDefinition = productProperties.OfType<IProductPropertyDataTypeDefinitions>().SingleOrDefault();
            IReadOnlyList<IDataTypeDefinition> dataTypeDefinitions = dataTypeDefinition?.GetDataTypeDefinitions();

            return dataTypeDefinitions?.OfType<IEnumDataTypeDefinition>().ToList();
        }

        /// <summary>
        /// Returns the data type property's list unfiltered, or null when any link in the chain is
        /// missing. Like the other getters, it throws if two data type properties exist.
        /// </summary>
        public IReadOnlyList<IDataTypeDefinition> GetDataTypeDefinitions()
        {
            IProductProperty[] productProperties = ProductDefinition?.ProductPropertyDefinitions?.ToArray();
            if (productProperties is null)
                return default;

            IProductPropertyDataTypeDefinitions dataTypeDefinition = productProperties.OfType<IProductPropertyDataTypeDefinitions>().SingleOrDefault();
            IReadOnlyList<IDataTypeDefinition> dataTypeDefinitions = dataTypeDefinition?.GetDataTypeDefinitions();

            return dataTypeDefinitions;
        }

        /// <summary>
        /// Same single-property pattern as the other getters, applied to variant definitions.
        /// </summary>
        public IReadOnlyList<IVariantDefinition> GetVariantDefinitions()
        {
            IProductProperty[] productProperties = ProductDefinition?.ProductPropertyDefinitions?.ToArray();
            if (productProperties is null)
                return default;

            IProductPropertyVariantDefinitions variantDefinitions = productProperties.OfType<IProductPropertyVariantDefinitions>().SingleOrDefault();
            IReadOnlyList<IVariantDefinition> variants = variantDefinitions?.GetVariantDefinitions();

            return variants;
        }
        #endregion

        #region VariantDefinition
        /// <summary>
        /// The currently selected variant. Assigning a different one rebuilds the product
        /// definition.
        /// </summary>
        public IVariantDefinition VariantDefinition
        {
            get
            {
                return _variantDefinition;
            }

            set
            {
                // object.Equals handles null on either side. Assigning the current variant again
                // therefore returns early and skips the costly rebuild and refresh.
                if (Equals(_variantDefinition, value))
                    return;

                _variantDefinition = value;

                // The product definition is recreated only after the field holds the new variant,
                // and then refreshed with true.
                ProductDefinition = CreateProductDefinition();

                RefreshProductDefinition(true);
            }
        }
        #endregion

        /// <summary>
        /// Creates a UnitConverter without any notifications. This unit Converter can be handed to a Unit-Context to Get/Set values with the desired unit.
        /// </summary>
        public IUnitConverter CreateUnitConverter()
        {
            // Builds the converter from the parameters lookup requested with false. No messages
            // are sent, unlike SelectUnits.
            return CreateUnitConverter(GetParametersLookup(false));
        }

        /// <summary>
        /// Returns the selected UnitDefinitions for all PhysicalQuantitys
        /// </summary>
        public IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> SelectedUnitDefinitions => _selectedUnitDefinitions;

        /// <summary>
        /// Get-only auto property, so it can be assigned only during construction.
        /// </summary>
        public IReadOnlyDictionary<string, uint> ProductDescriptionInitInfo { get; }

        /// <summary>
        /// Applies several unit selections as one batch. A null dictionary returns silently with no
        /// messages, whereas SelectUnitsWithoutCalculation logs an error in that case. Example: two
        /// entries produce one will-change message and two per-unit
        /// NotifyUnitHasChangedWithCalculation messages from SelectUnit. They are followed by one
        /// NotifyUnitsHaveChangedWithCalculation, one UnitsHaveChanged carrying the count 2, and an
        /// info log.
        /// </summary>
        public void SelectUnits(IUnitConverter unitConverter, IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> physicalUnitDefinitions)
        {
            if (physicalUnitDefinitions is null)
            {
                return;
            }

            // The converter is updated before any message goes out, so receivers of the
            // will-change message already see it.
            UpdateOnlyUnitConverter(unitConverter);

            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitsWillChangeWithCalculation,
                            this,
                            new MessageArgs(LoggingLevel.Standard, @$"Notify that unit will change..."));

            foreach (KeyValuePair<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> physicalUnitDefinition in physicalUnitDefinitions)
            {
                SelectUnit(unitConverter, physicalUnitDefinition.Key, physicalUnitDefinition.Value);
            }

            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitsHaveChangedWithCalculation,
                            this,
                            new DataMessageArgs<IUnitConverter>(unitConverter, LoggingLevel.Standard, @$"Notify units have changed with calculation..."));

            Messenger?.Send(DataModelMessageTypeDefines.UnitsHaveChanged,
                            this,
                            new MessageArgs(LoggingLevel.Standard,
                                            @$"{physicalUnitDefinitions.Count} units changed without calculation"));

            Messenger?.Logger?.Info(@$"{physicalUnitDefinitions.Count} units changed with calculation");
        }

        /// <summary>
        /// Sets the UnitDefinition for the given PhysicalQuantityDefinition to the given value.
        /// </summary>
        /// <param name="physicalQuantityDefinition">Change all UnitDefinitions with this PhysicalQuantityDefinition.</param>
        /// <param name="physicalUnitDefinition">Select this UnitDefinition for the measurement dimension of the corresponding Quantity</param>
        public void SelectUnit(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantityDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // The previous unit is read before it is overwritten, so the final message can report
            // both the old and the new unit.
            IPhysicalUnitDefinition oldPhysicalUnitDefinition = GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition);

            SetCurrentPhysicalUnitDefinition(physicalQuantityDefinition, physicalUnitDefinition);

            // Takes a list copy of the parameters obtained with false. A null result skips the
            // parameter loop but still updates method variables and sends the message.
            List<IParameter> parameters = GetParameters(false)?.ToList();

            //IMPORTANT: All parameters need to be "re-converted" in their specific unit, even 
            // if the current unit was used in SelectUnit(Interactive) - the DisplayValue
            // of the parameter has to be re-recalculated, so set the unit manually again (always with calculation, because only this will raise the NotifyParameterUnitChanged)
            if (parameters != null)
            {
                foreach (IParameter parameter in parameters)
                {
                    // Only parameters of the changed quantity are touched, and null entries are
                    // skipped.
                    if (parameter != null &&
                        Equals(parameter.PhysicalQuantityDefinition, physicalQuantityDefinition))
                    {
                        // The unit is resolved per parameter from its own definition and the
                        // quantity, rather than taking physicalUnitDefinition directly.
                        parameter.SetSelectedPhysicalUnitDefinitionWithCalculation(GetCurrentPhysicalUnitDefinitionForPhysicalQuantityForInit(parameter.ParameterDefinition, physicalQuantityDefinition));
                    }
                }
            }

            // Method variable definitions of this quantity are updated after the parameters.
            UpdateMethodVarDefinitionSelectedUnitDefinition(physicalQuantityDefinition);

            // Passes the unit read back from the current selection rather than the argument.
            UpdateSelectedUnitDefinitionSpecific(unitConverter, physicalQuantityDefinition, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition));


            // The tuple carries the converter, the quantity, the old unit and the unit as passed
            // in, in that order. Null-conditional names keep the text from throwing when either
            // unit is null.
            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitHasChangedWithCalculation,
                            this,
                            new DataMessageArgs<Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition, IPhysicalUnitDefinition>>(new Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition, IPhysicalUnitDefinition>(unitConverter, physicalQuantityDefinition, oldPhysicalUnitDefinition, physicalUnitDefinition),
                                                                                                                                                 LoggingLevel.Standard,
                                                                                                                                                 string.Format("Old unit {0} to new unit {1} changed with calculation", oldPhysicalUnitDefinition?.Name, physicalUnitDefinition?.Name)));

            Messenger?.Logger?.Info(@$"Unit {physicalUnitDefinition?.Name} ({physicalUnitDefinition?.Id}) changed with calculation");
        }

        /// <summary>
        /// Batch counterpart of SelectUnits that routes each entry through
        /// SelectUnitWithoutCalculation. It sends the WithoutCalculation variants of the
        /// will-change and have-changed messages.
        /// </summary>
        public void SelectUnitsWithoutCalculation(IUnitConverter unitConverter, IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> physicalUnitDefinitions)
        {
            // A null dictionary is logged as an error and nothing else happens: no converter
            // update and no messages.
            if (physicalUnitDefinitions is null)
            {
                Messenger?.Logger?.Error(@$"SelectUnitWithoutCalculation failed. userUnit == null");
                return;
            }

            // As in SelectUnits, the converter is updated before the will-change message is sent.
            UpdateOnlyUnitConverter(unitConverter);

            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitsWillChangeWithoutCalculation,
                            this,
                            new MessageArgs(LoggingLevel.Standard, @$"Notify that unit will change without calculation..."));

            foreach (KeyValuePair<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> physicalUnitDefinition in physicalUnitDefinitions)
            {
                SelectUnitWithoutCalculation(unitConverter, physicalUnitDefinition.Key, physicalUnitDefinition.Value);
            }

            Messenger?.Send(DataModelMessageTypeDefines.NotifyUnitsHaveChangedWithoutCalculation,
                            this,
                            new DataMessageArgs<IUnitConverter>(unitConverter, LoggingLevel.Standard, @$"Notify units have changed with calculation..."));

            // UnitsHaveChanged is the same message type that SelectUnits sends. It carries the
            // number of entries in the batch.
            Messenger?.Send(DataModelMessageTypeDefines.UnitsHaveChanged,
                            this,
                            new MessageArgs(LoggingLevel.Standard,
                                            @$"{physicalUnitDefinitions.Count} units changed"));
            Messenger?.Logger?.Info(@$"{physicalUnitDefinitions.Count} units changed without calculation");
        }
    }
}
