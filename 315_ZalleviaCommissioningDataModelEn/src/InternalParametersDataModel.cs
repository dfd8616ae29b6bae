/*
 * Defines a data model for internal parameters that leans on a base data model. Its starting units
 * and its unit converter both come from the base model, and unit selection turns one user-unit
 * enum entry into units for position, speed, acceleration and jerk. The active-role parameter at
 * internal address 18 is kept in step with the base model in both directions. A change of its
 * object value, or a load message from either model, pushes the role id to the base model, while
 * an active-role message from the base model writes the new role id into the parameter. For that
 * parameter alone, project and online values are copied onto each other, and product definitions
 * are read through one internal-parameters XML factory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.EngpXml.Extensions;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Factory;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.InternalParametersHandling;
using Zallevia.ProductDefinition.InternalParametersHandling.Addresses;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    /// <summary>
    /// Abstract base whose subclasses may override the protected enum, quantity and address
    /// properties to change which definitions unit selection and role syncing use.
    /// </summary>
    public abstract class InternalParametersDataModel : DataModel
    {
        /// <summary>
        /// Each tuple pairs XML content with a data model version; both arguments pass unchanged to
        /// the base constructor, as with the predefined-type constructor below.
        /// </summary>
        protected InternalParametersDataModel
        (
            IEnumerable<(string ModelXmlContent, uint DataModelVersion)> productDefinitionInitInfo,
            IDataModel baseDataModel = null
        )
            : base(productDefinitionInitInfo, baseDataModel)
        {
        }

        protected InternalParametersDataModel(PredefinedDataModelType dataModelType, IDataModel baseDataModel = null)
            : base(dataModelType, baseDataModel)
        {
        }

        [SuppressMessage("Style", "IDE0025:Use block body for properties")]
        public override IEnumerable<IParameterAddress> InitialCopyParameterAddresses => null;

        /// <summary>
        /// The enum an entry must belong to before unit selection goes on; it is compared with
        /// Equals against the entry's Parent.
        /// </summary>
        protected virtual IEnumDataTypeDefinition UserUnit => InternalParametersDataModelEnumerations.UserUnit.Definition;

        /// <summary>
        /// The four quantity properties must return distinct definitions: the selection methods use
        /// each found quantity as a dictionary key, and Dictionary.Add throws ArgumentException on
        /// a duplicate key.
        /// </summary>
        protected virtual IPhysicalQuantityDefinition PhysicalQuantityPosition => InternalParametersDataModelPhysicalQuantities.Position.Definition;

        protected virtual IPhysicalQuantityDefinition PhysicalQuantitySpeed => InternalParametersDataModelPhysicalQuantities.Speed.Definition;

        protected virtual IPhysicalQuantityDefinition PhysicalQuantityAcceleration => InternalParametersDataModelPhysicalQuantities.Acceleration.Definition;

        protected virtual IPhysicalQuantityDefinition PhysicalQuantityJerk => InternalParametersDataModelPhysicalQuantities.Jerk.Definition;

        /// <summary>
        /// Address of the parameter holding the active role id; every role check in this class
        /// compares against it with Equals.
        /// </summary>
        protected virtual IParameterAddress ActiveRoleInternalParameterAddress => InternalParametersDataModelParameterAddresses.I18;

        /// <summary>
        /// Starts from the units the base model has currently selected; with no base model the
        /// result is null. The product definition argument is not used.
        /// </summary>
        protected override IReadOnlyDictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> GetInitialUnits(IProductDefinition productDefinition)
            => BaseDataModel?.SelectedUnitDefinitions;

        /// <summary>
        /// Builds a quantity-to-unit map from the user-unit entry and hands it to the base overload
        /// that takes a dictionary. A null entry, or one whose parent is not UserUnit, logs an
        /// error and returns before any unit is selected.
        /// </summary>
        public void SelectUnitsWithoutCalculation
        (
            IUnitConverter unitConverter,
            EnumEntry activeUserUnitEnumEntry
        )
        {
            var selectedUnits = new Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition>();

            if (activeUserUnitEnumEntry == null)
            {
                #region Debug Messenger

                Messenger?.Logger?.Error("SelectUnitsWithoutCalculation failed. userUnit == null");

                #endregion

                return;
            }

            if (!Equals(activeUserUnitEnumEntry.Parent, UserUnit))
            {
                #region Debug Messenger

                Messenger?.Logger?.Error("SelectUnitsWithoutCalculation failed. userUnit.Parent.Id != 1047");

                #endregion

                return;
            }

            var physicalQuantities = GetPhysicalQuantities();

            // Each quantity is looked up in this model's own list. A quantity the model lacks
            // stays null, and all four stay null when the list itself is null.
            var activePhysicalQuantityPosition = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityPosition));
            var activePhysicalQuantitySpeed = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantitySpeed));
            var activePhysicalQuantityAcceleration = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityAcceleration));
            var activePhysicalQuantityJerk = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityJerk));

            // Each unit is derived from the user-unit entry together with the unit currently in
            // use for that quantity, as returned by
            // GetCurrentPhysicalUnitDefinitionForPhysicalQuantity.
            var activePhysicalUnitPosition = activePhysicalQuantityPosition.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantityPosition));
            var activePhysicalUnitSpeed = activePhysicalQuantitySpeed.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantitySpeed));
            var activePhysicalUnitAcceleration = activePhysicalQuantityAcceleration.UserUnitEnumToPhysicalUnitDefinition(
                activeUserUnitEnumEntry,
                GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantityAcceleration)
            );

            var activePhysicalUnitJerk = activePhysicalQuantityJerk.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantityJerk));

            // Only quantities found in the model enter the map, so a model defining just position
            // and speed passes a two-entry dictionary.
            if (activePhysicalQuantityPosition != null)
            {
                selectedUnits.Add(activePhysicalQuantityPosition, activePhysicalUnitPosition);
            }

            if (activePhysicalQuantitySpeed != null)
            {
                selectedUnits.Add(activePhysicalQuantitySpeed, activePhysicalUnitSpeed);
            }

            if (activePhysicalQuantityAcceleration != null)
            {
                selectedUnits.Add(activePhysicalQuantityAcceleration, activePhysicalUnitAcceleration);
            }

            if (activePhysicalQuantityJerk != null)
            {
                selectedUnits.Add(activePhysicalQuantityJerk, activePhysicalUnitJerk);
            }

            base.SelectUnitsWithoutCalculation(unitConverter, selectedUnits);
        }

        /// <summary>
        /// Same checks and mapping as SelectUnitsWithoutCalculation, but it ends in the base
        /// SelectUnits overload; both copies have to change together to keep the two paths
        /// consistent.
        /// </summary>
        public void SelectUnits(IUnitConverter unitConverter, EnumEntry activeUserUnitEnumEntry)
        {
            var selectedUnits = new Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition>();

            if (activeUserUnitEnumEntry == null)
            {
                #region Debug Messenger

                Messenger?.Logger?.Error("SelectUnitsWithoutCalculation failed. userUnit == null");

                #endregion

                return;
            }

            if (!Equals(activeUserUnitEnumEntry.Parent, UserUnit))
            {
                #region Debug Messenger

                Messenger?.Logger?.Error("SelectUnitsWithoutCalculation failed. userUnit.Parent.Id != 1047");

                #endregion

                return;
            }

            var physicalQuantities = GetPhysicalQuantities();

            var activePhysicalQuantityPosition = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityPosition));
            var activePhysicalQuantitySpeed = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantitySpeed));
            var activePhysicalQuantityAcceleration = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityAcceleration));
            var activePhysicalQuantityJerk = physicalQuantities?.FirstOrDefault(x => Equals(x, PhysicalQuantityJerk));

            var activePhysicalUnitPosition = activePhysicalQuantityPosition.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantityPosition));
            var activePhysicalUnitSpeed = activePhysicalQuantitySpeed.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantitySpeed));
            var activePhysicalUnitAcceleration = activePhysicalQuantityAcceleration.UserUnitEnumToPhysicalUnitDefinition(
                activeUserUnitEnumEntry,
                GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantityAcceleration)
            );

            var activePhysicalUnitJerk = activePhysicalQuantityJerk.UserUnitEnumToPhysicalUnitDefinition(activeUserUnitEnumEntry, GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(PhysicalQuantityJerk));

            if (activePhysicalQuantityPosition != null)
            {
                selectedUnits.Add(activePhysicalQuantityPosition, activePhysicalUnitPosition);
            }

            if (activePhysicalQuantitySpeed != null)
            {
                selectedUnits.Add(activePhysicalQuantitySpeed, activePhysicalUnitSpeed);
            }

            if (activePhysicalQuantityAcceleration != null)
            {
                selectedUnits.Add(activePhysicalQuantityAcceleration, activePhysicalUnitAcceleration);
            }

            if (activePhysicalQuantityJerk != null)
            {
                selectedUnits.Add(activePhysicalQuantityJerk, activePhysicalUnitJerk);
            }

            base.SelectUnits(unitConverter, selectedUnits);
        }

        /// <summary>
        /// Ignores the parameter lookup and uses the converter created by the base model, so the
        /// result is null when there is no base model.
        /// </summary>
        protected override IUnitConverter CreateUnitConverter(ILookup<IParameterAddress, IParameter> parameters)
            => BaseDataModel?.CreateUnitConverter();

        /// <summary>
        /// Handles two concerns for the active-role parameter. An object-value change forwards the
        /// role id to the base model, and a project or online value change mirrors that value onto
        /// the other side.
        /// </summary>
        protected override void OnParameterPropertyChangedSpecific(IParameter sendingParameter, PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName == nameof(IParameter.ObjectValue))
            {
                if (Equals(ActiveRoleInternalParameterAddress, sendingParameter?.ParameterAddress))
                {
                    SetUserRoleId();
                }
            }

            // Every other parameter stops here, so the mirroring below applies only to the role
            // parameter.
            if (!Equals(sendingParameter?.ParameterAddress, ActiveRoleInternalParameterAddress))
            {
                return;
            }

            // Copying in the direction of the edit keeps the project and online values of the role
            // parameter equal, whichever one changed.
            if (eventArgs.PropertyName == nameof(IParameter.ProjectValue))
            {
                sendingParameter?.CopyProjectToOnlineValue();
            }
            else if (eventArgs.PropertyName == nameof(IParameter.OnlineValue))
            {
                sendingParameter?.CopyOnlineToProjectValue();
            }
        }

        /// <summary>
        /// Reads the role parameter as an int and passes it to the base model. It does nothing when
        /// the parameter is not found or when the base model is not an IEngpXmlDrivesDataModel.
        /// </summary>
        private void SetUserRoleId()
        {
            var parameter = GetParameter(ActiveRoleInternalParameterAddress, true);
            if (parameter == null)
            {
                return;
            }

            var activeRoleId = parameter.GetAs<int>();

            (BaseDataModel as IEngpXmlDrivesDataModel)?.SetActiveUserRoleAsId(activeRoleId);
        }

        /// <summary>
        /// Base registration runs first here and base deregistration runs last below, so these two
        /// handlers are added after, and removed before, whatever the base class registers.
        /// </summary>
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);

            messenger?.Register<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
            messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            messenger?.Deregister<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
            messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);

            base.DeregisterMessenger(messenger);
        }

        /// <summary>
        /// Reacts only to load messages sent by the base model or by this model, pushing the
        /// current role id to the base so both agree after a load. A null sender or any other
        /// sender is ignored.
        /// </summary>
        private void DataModelLoadedMethod(object sender, IMessageArgs args)
        {
            if (sender != null && (sender == BaseDataModel || sender == this))
            {
                SetUserRoleId();
            }
        }

        /// <summary>
        /// Writes the base model's new active role id into the role parameter. Only an
        /// IEngpXmlRoleDefinition is accepted, since its Id is the value written; other role types
        /// and other senders are ignored.
        /// </summary>
        private void ActiveRoleChangedMethod(object sender, DataMessageArgs<IRoleDefinition> args)
        {
            if (sender != null && sender == BaseDataModel)
            {
                if (args.Data is IEngpXmlRoleDefinition activeRole)
                {
                    GetParameter(ActiveRoleInternalParameterAddress, true)?.SetAs(activeRole.Id);
                }
            }
        }

        /// <summary>
        /// Product definitions for this model come from a factory holding one concrete
        /// internal-parameters XML factory, which receives the logger and the time-measure
        /// callback.
        /// </summary>
        protected override IProductDefinitionFactory CreateProductDefinitionFactory
        (
            IProductDefinitionHandlingLogger productDefinitionHandlingLogger,
            Action<TimeMeasureInformation> reportProductDefinitionTimeMeasureInformation
        )
            => new ProductDefinitionFactory(new IConcreteProductDefinitionFactory[] { new InternalParametersXmlProductDefinitionFactory(productDefinitionHandlingLogger, reportProductDefinitionTimeMeasureInformation) });
    }

    internal static class InternalParametersDataModelParameterAddresses
    {
        /// <summary>
        /// A new address for internal parameter 18 is built on every read, so matching it depends
        /// on InternalParameterAddress's Equals rather than on reference identity.
        /// </summary>
        public static IParameterAddress I18 => new InternalParameterAddress(18U);
    }
}
