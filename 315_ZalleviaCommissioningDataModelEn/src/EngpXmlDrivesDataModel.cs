/*
 * Turns a drive's active user-unit enum entry into physical unit definitions for position, speed,
 * acceleration and jerk, and passes them to the base data model for selection with or without
 * recalculation. Initial units come from the default value of the active user-unit parameter in
 * the product definition. A unit converter is built from the two gear-ratio parameters and the
 * feed numerator and denominator, with 1 for any that is missing. Three overrides walk the
 * association parameters of every record set and record set transition and push the converter, and
 * a newly selected unit for a matching quantity, into their GlobalSelectedUnitDefinitionAttribute.
 */
namespace Zallevia.Commissioning.DataModel.EngpXml {
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Commissioning.DataModel.EngpXml.Extensions;
    using Zallevia.Commissioning.DataModel.EngpXml.Helpers;
    using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.Interfaces;
    using Zallevia.ProductDefinition.Interfaces.ProductProperties;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.Interfaces.UnitConverter;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

    using IParameterAddress = Zallevia.ProductDefinition.Interfaces.Addresses.IParameterAddress;

    /// <summary>
    /// Abstract drives data model: derived classes supply the product definition via the
    /// constructors and can swap any of the protected virtual definitions and addresses below.
    /// </summary>
    public abstract class EngpXmlDrivesDataModel : EngpXmlBaseDataModel, IEngpXmlDrivesDataModel {
        /// <summary>
        /// Enum that every accepted user-unit entry must belong to; SelectUnits,
        /// SelectUnitsWithoutCalculation and GetInitialUnits reject entries whose Parent is not
        /// equal to it.
        /// </summary>
        protected virtual IEnumDataTypeDefinition UserUnit => EngpXmlDrivesDataModelEnumerations.UserUnit.Definition;
        /// <summary>
        /// These four definitions are both matched against GetPhysicalQuantities and used as
        /// dictionary keys, so overrides must keep them distinct, or Dictionary.Add throws on the
        /// repeated key.
        /// </summary>
        protected virtual IPhysicalQuantityDefinition PhysicalQuantityPosition => EngpXmlDrivesDataModelPhysicalQuantities.Position.Definition;
        protected virtual IPhysicalQuantityDefinition PhysicalQuantitySpeed => EngpXmlDrivesDataModelPhysicalQuantities.Speed.Definition;
        protected virtual IPhysicalQuantityDefinition PhysicalQuantityAcceleration => EngpXmlDrivesDataModelPhysicalQuantities.Acceleration.Definition;
        protected virtual IPhysicalQuantityDefinition PhysicalQuantityJerk => EngpXmlDrivesDataModelPhysicalQuantities.Jerk.Definition;

        /// <summary>
        /// Address of the parameter whose default value supplies the initial user unit in
        /// GetInitialUnits.
        /// </summary>
        protected virtual IParameterAddress ActiveUserUnitParameterAddress => EngpXmlDrivesDataModelParameterAddresses.P1_1150_0_0;
        /// <summary>
        /// The next four addresses feed CreateUnitConverter.
        /// </summary>
        protected virtual IParameterAddress GearRatioMotorSideParameterAddress => EngpXmlDrivesDataModelParameterAddresses.P1_1242_0_0;
        protected virtual IParameterAddress GearRatioDrivingShaftParameterAddress => EngpXmlDrivesDataModelParameterAddresses.P1_1243_0_0;
        protected virtual IParameterAddress FeedNumeratorParameterAddress => EngpXmlDrivesDataModelParameterAddresses.P1_1194_0_0;
        protected virtual IParameterAddress FeedDenominatorParameterAddress => EngpXmlDrivesDataModelParameterAddresses.P1_1195_0_0;

        /// <summary>
        /// A new array of fourteen addresses is built on each get. It includes the active user-unit
        /// address but none of the gear-ratio or feed addresses.
        /// </summary>
        public override IEnumerable<IParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel {
            get
            {
                return new[]
                {
                    EngpXmlDrivesDataModelParameterAddresses.P1_1150_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_960_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_961_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_962_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_963_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_964_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_965_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_966_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_9550_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_9560_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_9570_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_9580_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_9590_0_0,
                    EngpXmlDrivesDataModelParameterAddresses.P0_100179_0_0,
                };
            }
        }

        /// <summary>
        /// Maps the entry to a unit for each of the four quantities and hands the map to the base
        /// selection that does no recalculation. The currently selected unit of each quantity is
        /// passed along to the mapping.
        /// </summary>
        public void SelectUnitsWithoutCalculation(IUnitConverter unitConverter, EnumEntry activeUserUnitEnumEntry) {
            var physicalUnitDefinitions = new Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition>();

            // On a null entry the error is logged and the method returns before the base is
            // called, so no unit selection changes.
            if (activeUserUnitEnumEntry == null) {
                var message = "SelectUnitsWithoutCalculation failed. userUnit == null";
                this.Messenger?.Logger?.Error(message);
                return;
            }

            // The static Equals accepts a null Parent and then reports inequality, so such an
            // entry is also rejected here.
            if (!Equals(activeUserUnitEnumEntry.Parent, this.UserUnit)) {
                var message = "SelectUnitsWithoutCalculation failed. userUnit.Parent.Id != 1047";
                this.Messenger?.Logger?.Error(message);
                return;
            }

            // If GetPhysicalQuantities returns null, the ?. leaves all four lookups null and the
            // dictionary below stays empty.
            var physicalQuantities = this.GetPhysicalQuantities();
            var positionPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityPosition); });
            var speedPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantitySpeed); });
            var accelerationPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityAcceleration); });
            var jerkPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityJerk); });

            // The second argument is the unit currently selected for that quantity;
            // GetInitialUnits passes null in this place instead.
            var position = positionPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantityPosition));
            var speed = speedPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantitySpeed));
            var acceleration = accelerationPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantityAcceleration));
            var jerk = jerkPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantityJerk));

            // Only quantities found in the model get an entry, so the base receives between zero
            // and four pairs; a quantity that is absent keeps its unit.
            if (positionPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(positionPhysicalQuantity, position);
            }
            if (speedPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(speedPhysicalQuantity, speed);
            }
            if (accelerationPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(accelerationPhysicalQuantity, acceleration);
            }
            if (jerkPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(jerkPhysicalQuantity, jerk);
            }

            // The base selection receives the converter unchanged together with the map built
            // above.
            base.SelectUnitsWithoutCalculation(unitConverter, physicalUnitDefinitions);
        }

        /// <summary>
        /// Same validation and mapping as SelectUnitsWithoutCalculation; only the final call
        /// differs, going to base.SelectUnits instead.
        /// </summary>
        public void SelectUnits(IUnitConverter unitConverter, EnumEntry activeUserUnitEnumEntry) {
            var physicalUnitDefinitions = new Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition>();

            // A null entry is logged and ends the method, so base.SelectUnits is never reached.
            if (activeUserUnitEnumEntry == null) {
                var message = "SelectUnitsWithoutCalculation failed. userUnit == null";
                this.Messenger?.Logger?.Error(message);
                return;
            }

            if (!Equals(activeUserUnitEnumEntry.Parent, this.UserUnit)) {
                var message = "SelectUnitsWithoutCalculation failed. userUnit.Parent.Id != 1047";
                this.Messenger?.Logger?.Error(message);
                return;
            }

            // Quantities are looked up again on each call rather than cached, so changes to the
            // model's quantities between calls are seen.
            var physicalQuantities = this.GetPhysicalQuantities();
            var positionPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityPosition); });
            var speedPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantitySpeed); });
            var accelerationPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityAcceleration); });
            var jerkPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityJerk); });

            var position = positionPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantityPosition));
            var speed = speedPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantitySpeed));
            var acceleration = accelerationPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantityAcceleration));
            var jerk = jerkPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, this.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(this.PhysicalQuantityJerk));

            // Entries are added in the order position, speed, acceleration, jerk; absent
            // quantities are skipped.
            if (positionPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(positionPhysicalQuantity, position);
            }
            if (speedPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(speedPhysicalQuantity, speed);
            }
            if (accelerationPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(accelerationPhysicalQuantity, acceleration);
            }
            if (jerkPhysicalQuantity != null) {
                physicalUnitDefinitions.Add(jerkPhysicalQuantity, jerk);
            }

            // Hands the map to the base selection path that recalculates, the counterpart of the
            // call in SelectUnitsWithoutCalculation.
            base.SelectUnits(unitConverter, physicalUnitDefinitions);
        }

        /// <summary>
        /// Works out the starting units from the product definition alone, without reading current
        /// selections. It always returns a dictionary, which is empty when the user unit cannot be
        /// found or is invalid.
        /// </summary>
        protected override IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> GetInitialUnits(IProductDefinition productDefinition) {
            // SingleOrDefault throws InvalidOperationException if the product definition carries
            // more than one physical-quantity property definition; none yields null.
            var physicalQuantities = productDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyPhysicalQuantityDefinitions>()
                                                      .SingleOrDefault()
                                                      ?.GetPhysicalQuantityDefinitions();
            var parameterDefinitions = base.GetParameterDefinitions(productDefinition);
            // Picks the parameter definition at ActiveUserUnitParameterAddress; if none exists
            // every later ?. step yields null.
            var activeUserUnitParameterDefinition = parameterDefinitions?.FirstOrDefault(x => { return Equals(x.Address, this.ActiveUserUnitParameterAddress); });
            // SingleOrDefault here throws when the definition has two
            // DefaultValueDefinitionAttribute instances.
            var defaultValue = activeUserUnitParameterDefinition?.AdditionalPropertyDefinitionAttributes
                                                                ?.OfType<DefaultValueDefinitionAttribute>()
                                                                .SingleOrDefault()
                                                                ?.DefaultValue;

            // Fallback chain: explicit default value, else the first valid enum entry, else the
            // first entry of the enum data type. For example, with no default attribute but valid
            // entries A and B, A is used.
            defaultValue = defaultValue ?? activeUserUnitParameterDefinition?.GetValidEnumEntries()?.FirstOrDefault();
            defaultValue = defaultValue ?? (activeUserUnitParameterDefinition?.DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries?.FirstOrDefault();

            // A default that is not an EnumEntry becomes null and takes the first error branch.
            var activeUserUnitEnumEntry = defaultValue as EnumEntry;
            var physicalUnitDefinitions = new Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition>();

            // Unlike the public selection methods, the error branches do not return early; they
            // fall through and return the empty dictionary.
            if (activeUserUnitEnumEntry == null) {
                var message = "SelectUnitWithoutCalculation failed. userUnit == null";
                this.Messenger?.Logger?.Error(message);
            }
            else if (!Equals(activeUserUnitEnumEntry.Parent, this.UserUnit)) {
                var message = "SelectUnitWithoutCalculation failed. userUnit.Parent.Id != 1047";
                this.Messenger?.Logger?.Error(message);
            }
            else {
                // physicalQuantities comes from the product definition passed in, not from
                // GetPhysicalQuantities.
                var positionPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityPosition); });
                var speedPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantitySpeed); });
                var accelerationPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityAcceleration); });
                var jerkPhysicalQuantity = physicalQuantities?.FirstOrDefault(x => { return Equals(x, this.PhysicalQuantityJerk); });

                // Null is passed as the current unit, since no unit has been selected yet at this
                // point.
                var position = positionPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, null);
                var speed = speedPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, null);
                var acceleration = accelerationPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, null);
                var jerk = jerkPhysicalQuantity.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, null);

                // Only quantities present in the product definition are added.
                if (positionPhysicalQuantity != null) {
                    physicalUnitDefinitions.Add(positionPhysicalQuantity, position);
                }
                if (speedPhysicalQuantity != null) {
                    physicalUnitDefinitions.Add(speedPhysicalQuantity, speed);
                }
                if (accelerationPhysicalQuantity != null) {
                    physicalUnitDefinitions.Add(accelerationPhysicalQuantity, acceleration);
                }
                if (jerkPhysicalQuantity != null) {
                    physicalUnitDefinitions.Add(jerkPhysicalQuantity, jerk);
                }
            }

            // The returned map may hold fewer than four entries when some quantities are absent.
            return physicalUnitDefinitions;
        }

        /// <summary>
        /// Builds the converter from four parameters, each read as a long. A null lookup returns
        /// null rather than a converter.
        /// </summary>
        protected override IUnitConverter CreateUnitConverter(ILookup<IParameterAddress, IParameter> parameters) {
            if (parameters == null) {
                return null;
            }

            // GetParameter comes from the base model and looks each address up in the lookup.
            var gearRatioMotorSideParameter = GetParameter(parameters, this.GearRatioMotorSideParameterAddress);
            var gearRatioDrivingShaftParameter = GetParameter(parameters, this.GearRatioDrivingShaftParameterAddress);
            var feedNumerator = GetParameter(parameters, this.FeedNumeratorParameterAddress);
            var feedDenominator = GetParameter(parameters, this.FeedDenominatorParameterAddress);
            // Each missing parameter falls back to 1. For example, motor side 3 with the other
            // three absent gives a converter built from 3, 1, 1, 1.
            var motorSide = gearRatioMotorSideParameter?.GetAs<long>() ?? 1;
            var drivingShaft = gearRatioDrivingShaftParameter?.GetAs<long>() ?? 1;
            var nominator = feedNumerator?.GetAs<long>() ?? 1;
            var denominator = feedDenominator?.GetAs<long>() ?? 1;

            // Arguments go in the order motor side, driving shaft, numerator, denominator.
            return new EngpXmlUnitConverter(motorSide, drivingShaft, nominator, denominator);
        }

        /// <summary>
        /// Applies a new unit for one quantity with a recalculation request. Every
        /// GlobalSelectedUnitDefinitionAttribute gets the converter, but only those linked to the
        /// given quantity get the unit.
        /// </summary>
        protected override void UpdateSelectedUnitDefinitionSpecific(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition newPhysicalUnitDefinition) {
            // Record sets are handled first and record set transitions after, with the same
            // per-parameter rule for both.
            var recordSetsDefinition = this.GetRecordSetsDescription();
            // Null collections are replaced by empty arrays, so the loops just run zero times;
            // null elements are skipped by the ?. chains below.
            foreach (var recordSetDefinition in recordSetsDefinition?.RecordSets ?? new IRecordSetDefinition[0]) {
                foreach (var associationParameterDefinition in recordSetDefinition?.AssociationParameterDefinitions ?? new IAssociationParameterDefinition[0]) {
                    // SingleOrDefault throws if a parameter carries two attributes of either type;
                    // none yields null and skips the parameter.
                    var globalSelectedUnitDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>()?.SingleOrDefault();
                    var propertyDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault();

                    if (globalSelectedUnitDefinitionAttribute != null) {
                        // The converter is set before the quantity check, so parameters of other
                        // quantities also receive the current converter.
                        globalSelectedUnitDefinitionAttribute.UnitConverter = unitConverter;
                        // A parameter with no PhysicalQuantityDefinitionLinkAttribute keeps its
                        // unit and only has its converter updated.
                        if (propertyDefinitionAttribute != null && Equals(propertyDefinitionAttribute.PhysicalQuantityDefinition, physicalQuantity)) {
                            // This is the only line that differs from the WithOut variant: it
                            // requests recalculation.
                            globalSelectedUnitDefinitionAttribute.SetSelectedUnitDefinitionWithRecalculationRequest(newPhysicalUnitDefinition);
                        }
                    }
                }
            }

            // Transitions get the same treatment as record sets above.
            var recordTransitionsDefinition = this.GetRecordTransitionsDescription();
            foreach (var recordSetTransitionDefinition in recordTransitionsDefinition?.RecordSetTransitions ?? new IRecordSetTransitionDefinition[0]) {
                foreach (var associationParameterDefinition in recordSetTransitionDefinition?.AssociationParameterDefinitions ?? new IAssociationParameterDefinition[0]) {
                    var globalSelectedUnitDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>()?.SingleOrDefault();
                    var propertyDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault();

                    if (globalSelectedUnitDefinitionAttribute != null) {
                        globalSelectedUnitDefinitionAttribute.UnitConverter = unitConverter;
                        // The link attribute must name the same quantity that was passed in,
                        // compared with the static Equals.
                        if (propertyDefinitionAttribute != null && Equals(propertyDefinitionAttribute.PhysicalQuantityDefinition, physicalQuantity)) {
                            globalSelectedUnitDefinitionAttribute.SetSelectedUnitDefinitionWithRecalculationRequest(newPhysicalUnitDefinition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateSelectedUnitDefinitionSpecific that sets the unit without requesting
        /// recalculation, the counterpart of SelectUnitsWithoutCalculation.
        /// </summary>
        protected override void UpdateSelectedUnitDefinitionWithOutCalculationSpecific(IUnitConverter unitConverter, IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition newPhysicalUnitDefinition) {
            var recordSetsDefinition = this.GetRecordSetsDescription();
            foreach (var recordSetDefinition in recordSetsDefinition?.RecordSets ?? new IRecordSetDefinition[0]) {
                foreach (var associationParameterDefinition in recordSetDefinition?.AssociationParameterDefinitions ?? new IAssociationParameterDefinition[0]) {
                    var globalSelectedUnitDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>()?.SingleOrDefault();
                    var propertyDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault();

                    if (globalSelectedUnitDefinitionAttribute != null) {
                        // The converter is still refreshed on every attribute, whichever quantity
                        // it belongs to.
                        globalSelectedUnitDefinitionAttribute.UnitConverter = unitConverter;
                        if (propertyDefinitionAttribute != null && Equals(propertyDefinitionAttribute.PhysicalQuantityDefinition, physicalQuantity)) {
                            // Sets the unit without a recalculation request; this call is the only
                            // difference from the recalculating variant.
                            globalSelectedUnitDefinitionAttribute.SetSelectedUnitDefinitionWithOutRecalculationRequest(newPhysicalUnitDefinition);
                        }
                    }
                }
            }

            // The same walk is repeated over the record set transitions.
            var recordTransitionsDefinition = this.GetRecordTransitionsDescription();
            foreach (var recordSetTransitionDefinition in recordTransitionsDefinition?.RecordSetTransitions ?? new IRecordSetTransitionDefinition[0]) {
                foreach (var associationParameterDefinition in recordSetTransitionDefinition?.AssociationParameterDefinitions ?? new IAssociationParameterDefinition[0]) {
                    var globalSelectedUnitDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>()?.SingleOrDefault();
                    var propertyDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault();

                    if (globalSelectedUnitDefinitionAttribute != null) {
                        globalSelectedUnitDefinitionAttribute.UnitConverter = unitConverter;
                        if (propertyDefinitionAttribute != null && Equals(propertyDefinitionAttribute.PhysicalQuantityDefinition, physicalQuantity)) {
                            // Applies the unit to a matching transition parameter without
                            // recalculation.
                            globalSelectedUnitDefinitionAttribute.SetSelectedUnitDefinitionWithOutRecalculationRequest(newPhysicalUnitDefinition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes only the converter on every GlobalSelectedUnitDefinitionAttribute in record
        /// sets and transitions, leaving selected units as they are.
        /// </summary>
        protected override void UpdateOnlyUnitConverterSpecific(IUnitConverter unitConverter) {
            var recordSetsDefinition = this.GetRecordSetsDescription();
            foreach (var recordSetDefinition in recordSetsDefinition?.RecordSets ?? new IRecordSetDefinition[0]) {
                foreach (var associationParameterDefinition in recordSetDefinition?.AssociationParameterDefinitions ?? new IAssociationParameterDefinition[0]) {
                    // Only the unit attribute is read here, since no quantity needs to be matched.
                    var globalSelectedUnitDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>()?.SingleOrDefault();

                    if (globalSelectedUnitDefinitionAttribute != null) {
                        globalSelectedUnitDefinitionAttribute.UnitConverter = unitConverter;
                    }
                }
            }

            // Transitions are updated after record sets, as in the other two walks.
            var recordTransitionsDefinition = this.GetRecordTransitionsDescription();
            foreach (var recordSetTransitionDefinition in recordTransitionsDefinition?.RecordSetTransitions ?? new IRecordSetTransitionDefinition[0]) {
                foreach (var associationParameterDefinition in recordSetTransitionDefinition?.AssociationParameterDefinitions ?? new IAssociationParameterDefinition[0]) {
                    var globalSelectedUnitDefinitionAttribute = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>()?.SingleOrDefault();

                    if (globalSelectedUnitDefinitionAttribute != null) {
                        globalSelectedUnitDefinitionAttribute.UnitConverter = unitConverter;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the role definition whose Id equals roleId, using the first role property
        /// definition of the product.
        /// </summary>
        public void SetActiveUserRoleAsId(int roleId) {
            // Takes the first role property definition with FirstOrDefault, so any further ones
            // are ignored.
            var roleDefinition = this.ProductDefinition?.ProductPropertyDefinitions?.OfType<IProductPropertyRoleDefinitions>()?.FirstOrDefault()?.GetRoleDefinitions();
            // When no role definitions are available, RoleDefinition keeps its previous value.
            if (roleDefinition != null) {
                // If no role matches, FirstOrDefault sets RoleDefinition to null instead of
                // leaving it unchanged. Definitions that are not IEngpXmlRoleDefinition give a
                // null Id and never match.
                this.RoleDefinition = roleDefinition.FirstOrDefault(x => {
                    var id = (x as IEngpXmlRoleDefinition)?.Id;
                    return id == roleId;
                });
            }
        }

        /// <summary>
        /// Passes the (string, uint) init pairs and the optional base model straight to the base
        /// constructor.
        /// </summary>
        protected EngpXmlDrivesDataModel(IEnumerable<(string, uint)> productDefinitionInitInfo, IDataModel baseDataModel = null) : base(productDefinitionInitInfo, baseDataModel) {
        }

        /// <summary>
        /// Alternative constructor from a predefined data model type, also passed straight to the
        /// base.
        /// </summary>
        protected EngpXmlDrivesDataModel(PredefinedDataModelType dataModelType, IDataModel baseDataModel = null) : base(dataModelType, baseDataModel) {
        }
    }
}
