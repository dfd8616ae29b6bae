/*
 * Switches the data model to a new user unit in two variants: one whose per-item setters are the
 * "with calculation" ones, and one that sets the new unit "without calculation". Each EnumEntry
 * entry point checks that the entry belongs to UserUnit. It then finds the position, speed,
 * acceleration and jerk quantities among the merged physical quantities, maps the entry to a unit
 * definition for each, and passes each pair to the per-quantity overload. That overload stores the
 * new definition, refreshes the converter, updates tool parameters, tool values, method variable
 * definitions and record set transitions in that order, and broadcasts the old and new unit.
 */
#region Using

using System;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.ConverterVisitor;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.CommonLibBase.RecordSet;
using Zallevia.Tool.Drives.CommonLibBase.Utils;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Navigation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Exception;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.InternalDataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using ParameterName = Zallevia.Tool.XMLHandler.XMLInterpreter.Navigation.ParameterName;
using MessageArgs = Zallevia.Tool.Sdk.Messenger.Interfaces.MessageArgs;
using ToolMessageArgs = Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;

#endregion

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise,
        INeedArchitectureSpecific
    {

        #region public Members IDataModel

        /// <summary>
        /// Selects the unit.
        /// </summary>
        /// <param name="userUnitConverter">The user unit converter.</param>
        /// <param name="userUnit">The user unit.</param>
        public void SelectUnit(UserUnitConverter userUnitConverter, EnumEntry userUnit)
        {
            // A null entry returns silently, with no message, unlike SelectUnitWithoutCalculation,
            // which logs an error for the same case.
            if (userUnit == null)
            {
                return;
            }

            // Only entries whose Parent equals UserUnit are accepted; an entry from any other
            // enumeration changes no unit and sends no message.
            if (!Equals(userUnit.Parent, UserUnit))
            {
                return;
            }


            // If DeviceXmlInterpreterMerger is null, the list and all four quantities below are
            // null; FirstOrDefault also yields null when no merged quantity equals the stored
            // property.
            var physicalQuantities = DeviceXmlInterpreterMerger?.GetMergedPhysicalQuantities();
            var physicalQuantity = physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantityPosition));
            var physicalQuantitySpeed = physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantitySpeed));
            var physicalQuantityAcceleration =
                physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantityAcceleration));
            var physicalQuantityJerk = physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantityJerk));

            // One selected entry produces four separate definitions, each derived by
            // UserUnitHelper from its own quantity, so the same choice is expressed in the
            // matching unit for position, speed, acceleration and jerk.
            var physicalUnitDefinition = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantity, userUnit);
            var physicalUnitDefinitionSpeed = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantitySpeed,
                userUnit);
            var physicalUnitDefinitionAcceleration =
                UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantityAcceleration, userUnit);
            var physicalUnitDefinitionJerk =
                UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantityJerk, userUnit);
            // The four calls run in a fixed order: position, speed, acceleration, jerk. Each call
            // refreshes the converter and sends its own UnitsHaveChangedWithCalculation message,
            // so listeners receive four of those before the summary messages below.
            SelectUnit(userUnitConverter, physicalQuantity, physicalUnitDefinition);
            SelectUnit(userUnitConverter, physicalQuantitySpeed, physicalUnitDefinitionSpeed);
            SelectUnit(userUnitConverter, physicalQuantityAcceleration, physicalUnitDefinitionAcceleration);
            SelectUnit(userUnitConverter, physicalQuantityJerk, physicalUnitDefinitionJerk);

            // Sent once, after all four quantities are switched, with the same text sent twice:
            // first as a UnitsHaveChanged notification and then as a logging entry.
            Messenger?.Send(MessageTypeDefines.UnitsHaveChanged, new MessageArgs(LoggingLevel.Info,
                $"Unit {userUnit.Name} ({userUnit.Index}) selected"));
            Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                new ToolMessageArgs.TextMessageArgs($"Unit {userUnit.Name} ({userUnit.Index}) selected", LoggingLevel.Info,
                    $"Unit {userUnit.Name} ({userUnit.Index}) selected"));
        }

        /// <summary>
        /// Selects the unit.
        /// </summary>
        /// <param name="userUnitConverter">The user unit converter.</param>
        /// <param name="physicalQuantity">The physical quantity.</param>
        /// <param name="physicalUnitDefinition">The physical unit definition.</param>
        public void SelectUnit(UserUnitConverter userUnitConverter, IPhysicalQuantity physicalQuantity,
            PhysicalUnitDefinition physicalUnitDefinition)
        {
            // The previous definition must be read before SetActualPhysicalUnitDefinition replaces
            // it; it is carried as the old unit in the message at the end.
            var previousPhysicalUnitDefinition = GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity);
            SetActualPhysicalUnitDefinition(physicalQuantity, physicalUnitDefinition);
            // The converter is refreshed after the new definition is stored and before any
            // parameter or value is recalculated.
            UpdateOnlyUserUnitConverter(userUnitConverter);
            // Iterates a copy of the list, so changes to the underlying list during the loop do
            // not affect the enumeration.
            foreach (var toolParameter in GetToolParameterList().ToList())
            {
                // Null entries are skipped and only parameters of this quantity change. Parameters
                // get their definition through a lookup that also takes their ParameterInfo, while
                // tool values below use the quantity-only lookup.
                if (toolParameter != null && Equals(toolParameter.PhysicalQuantity, physicalQuantity))
                {
                    toolParameter.SetSelectedPhysicalUnitDefinitionWithCalculation(
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(toolParameter.ParameterInfo,
                            physicalQuantity));
                }
            }

            foreach (var toolValue in GetToolValueList().ToList())
            {
                // Both the quantity check and the setter go through the IParameterValueBase view
                // of each tool value.
                if (toolValue != null && Equals(((IParameterValueBase)toolValue).PhysicalQuantity, physicalQuantity))
                {
                    ((IParameterValueBase)toolValue).SetSelectedPhysicalUnitDefinitionWithCalculation(
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                }
            }

            // Method variable definitions and record set transitions are updated only after all
            // parameters and values carry the new unit.
            UpdateMethodVarDefinitionSelectedUnitDefinition(userUnitConverter, physicalQuantity);
            UpdateRecordSetTransitionsDescriptionSelectedUnitDefinition(userUnitConverter, physicalQuantity);

            // The tuple order is converter, quantity, previous definition, new definition; both
            // definition names also appear in the log text.
            Messenger?.Send(MessageTypeDefines.UnitsHaveChangedWithCalculation, new Zallevia.Tool.Sdk.Messenger.Interfaces.DataMessageArgs<Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>>(
                new Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>(
                    userUnitConverter, physicalQuantity, previousPhysicalUnitDefinition, physicalUnitDefinition),
                LoggingLevel.Info,
                "Old unit " + previousPhysicalUnitDefinition.Name + " to new unit " + physicalUnitDefinition.Name +
                " changed with calculation"));
        }


        /// <summary>
        /// Selects the unit without converting the values.
        /// </summary>
        /// <param name="userUnitConverter">The user unit converter.</param>
        /// <param name="userUnit">The user unit.</param>
        public void SelectUnitWithoutCalculation(UserUnitConverter userUnitConverter, EnumEntry userUnit)
        {
            // Unlike SelectUnit, each rejected call here is logged at Error level before
            // returning, and no unit is changed.
            if (userUnit == null)
            {
                const string logMessage = "SelectUnitWithoutCalculation failed. userUnit == null";
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new ToolMessageArgs.TextMessageArgs(logMessage, LoggingLevel.Error, logMessage));
                return;
            }

            // Rejects entries that do not belong to UserUnit, in the same way as SelectUnit, but
            // with an Error log entry.
            if (!Equals(userUnit.Parent, UserUnit))
            {
                const string logMessage = "SelectUnitWithoutCalculation failed. userUnit.Parent.Id != 1047";
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new ToolMessageArgs.TextMessageArgs(logMessage, LoggingLevel.Error, logMessage));
                return;
            }

            // The lookup is identical to SelectUnit's, including the null results when the merger
            // is missing or a quantity is not found.
            var physicalQuantities = DeviceXmlInterpreterMerger?.GetMergedPhysicalQuantities();
            var physicalQuantity = physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantityPosition));
            var physicalQuantitySpeed = physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantitySpeed));
            var physicalQuantityAcceleration =
                physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantityAcceleration));
            var physicalQuantityJerk = physicalQuantities?.FirstOrDefault(x => Equals(x, this.PhysicalQuantityJerk));


            var physicalUnitDefinition = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantity, userUnit);
            var physicalUnitDefinitionSpeed = UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantitySpeed,
                userUnit);
            var physicalUnitDefinitionAcceleration =
                UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantityAcceleration, userUnit);
            var physicalUnitDefinitionJerk =
                UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(physicalQuantityJerk, userUnit);
            // Same fixed order as in SelectUnit; each call sends its own
            // UnitsHaveChangedWithoutCalculation message before the summary below.
            SelectUnitWithoutCalculation(userUnitConverter, physicalQuantity, physicalUnitDefinition);
            SelectUnitWithoutCalculation(userUnitConverter, physicalQuantitySpeed, physicalUnitDefinitionSpeed);
            SelectUnitWithoutCalculation(userUnitConverter, physicalQuantityAcceleration,
                physicalUnitDefinitionAcceleration);
            SelectUnitWithoutCalculation(userUnitConverter, physicalQuantityJerk, physicalUnitDefinitionJerk);

            // The summary messages match SelectUnit's exactly, so these two notifications alone do
            // not tell a listener which variant ran.
            Messenger?.Send(MessageTypeDefines.UnitsHaveChanged, new MessageArgs(LoggingLevel.Info,
                $"Unit {userUnit.Name} ({userUnit.Index}) selected"));
            Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                new ToolMessageArgs.TextMessageArgs($"Unit {userUnit.Name} ({userUnit.Index}) selected", LoggingLevel.Info,
                    $"Unit {userUnit.Name} ({userUnit.Index}) selected"));
        }

        /// <summary>
        /// Selects the unit without converting the values.
        /// </summary>
        /// <param name="userUnitConverter">The user unit converter.</param>
        /// <param name="physicalQuantity">The physical quantity.</param>
        /// <param name="physicalUnitDefinition">The physical unit definition.</param>
        public void SelectUnitWithoutCalculation(UserUnitConverter userUnitConverter, IPhysicalQuantity physicalQuantity,
            PhysicalUnitDefinition physicalUnitDefinition)
        {
            // Mirrors the calculating overload step for step; only the per-item setters, the
            // update methods and the message type differ.
            var previousPhysicalUnitDefinition = GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity);
            SetActualPhysicalUnitDefinition(physicalQuantity, physicalUnitDefinition);
            UpdateOnlyUserUnitConverter(userUnitConverter);
            // The copy of the list and the null and quantity filter work as in the calculating
            // overload, with the ParameterInfo-aware lookup for parameters.
            foreach (var toolParameter in GetToolParameterList().ToList())
            {
                if (toolParameter != null && Equals(toolParameter.PhysicalQuantity, physicalQuantity))
                {
                    toolParameter.SetSelectedPhysicalUnitDefinitionWithOutCalculation(
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(toolParameter.ParameterInfo,
                            physicalQuantity));
                }
            }

            // Tool values again use the quantity-only definition lookup, through their
            // IParameterValueBase view.
            foreach (var toolValue in GetToolValueList().ToList())
            {
                if (toolValue != null && Equals(((IParameterValueBase)toolValue).PhysicalQuantity, physicalQuantity))
                {
                    ((IParameterValueBase)toolValue).SetSelectedPhysicalUnitDefinitionWithOutCalculation(
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantity));
                }
            }

            // Uses the WithOutCalculation variants of the method variable and record set updates,
            // in the same order as the calculating overload.
            UpdateMethodVarDefinitionSelectedUnitDefinitionWithOutCalculation(userUnitConverter, physicalQuantity);
            UpdateRecordSetTransitionsDescriptionSelectedUnitDefinitionWithOutCalculation(userUnitConverter,
                physicalQuantity);

            // The payload tuple has the same shape as the calculating overload's, so a listener
            // can handle both message types with one handler.
            Messenger?.Send(MessageTypeDefines.UnitsHaveChangedWithoutCalculation, new Zallevia.Tool.Sdk.Messenger.Interfaces.DataMessageArgs<Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>>(
                new Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>(
                    userUnitConverter, physicalQuantity, previousPhysicalUnitDefinition, physicalUnitDefinition),
                LoggingLevel.Info,
                "Old unit " + previousPhysicalUnitDefinition.Name + " to new unit " + physicalUnitDefinition.Name +
                " changed without calculation"));
        }
        #endregion
    }
}
