using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Parameters whose edit flags decide the calculation status; P1_221_0_0 is listed twice, so
    /// the loop can visit that parameter twice in one run.
    /// </summary>
    [ToolParametersInput(
        "P1.1193.0.0",
        "P1.221.0.0",
        "P1.220.0.0",

        // Project Optimization Mode Sync
        "P0.11618.0.0",
        "P1.225.0.0",
        "P1.224.0.0",
        "P1.221.0.0"
    )]
    [ToolParametersTarget()]
    [InternalParametersInput()]
    [InternalParametersTarget(

        // Calculation Status
        InternalParameterAddresses.I30_AddressString

    )]
    public class CalculationStatusFormula : Formula
    {
        #region Constructor
        /// <summary>
        /// The base class receives the messenger, the logic and the disabled flag; this formula
        /// adds no state of its own.
        /// </summary>
        public CalculationStatusFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// This is the entry point to calculate the value of a target attribute
        /// </summary>
        /// <param name="toolParametersInputs">The IEnumerable<IToolParameter> ToolParameters input from the appsettings/json file of the formula or using Attribute ToolParametersInputAttribute</param>
        /// <param name="internalParametersInputs">The IEnumerable<IToolParameter> internal Parameters input from the appsettings/json file of the formula or using Attribute InternalParametersInputAttribute</param>
        /// <param name="toolParametersTargets">The IEnumerable<IToolParameter> ToolParameters target from the appsettings/json file of the formula or using Attribute ToolParametersTargetAttribute</param>
        /// <param name="addressString">ToolParameter address</param>
        /// <param name="propertyName">The Name of the property which was changed(if it is an internal parameter: this is the propertyName of the event,
        /// if it is an tool parameter: this is the addressString of the tool parameter where the event comes from.</param>
        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString,
            string propertyName)
        {
            // When there is no change in the Tool Value, then return.
            if(propertyName != String.Empty && propertyName != "IsEditedByUser")
            {
                // Only runs for an empty property name or an "IsEditedByUser" change; every other
                // property change of an input leaves I30 untouched.
                return;
            }

            // I30 is read and written as an Int32 enumeration value from
            // InternalEnumerations.CalculationStatus.
            var calculationStatus = GetTargetToolValue(InternalParameterAddresses.I30);

            // Project Optimization Mode Sync
            if (toolParametersInputs != null)
            {
                // Every input is visited and each one can move the status again, so with several
                // edited inputs the final status depends on the order of the inputs.
                foreach (var toolParameter in toolParametersInputs)
                {
                    if (toolParameter != null)
                    {
                        // A project edit takes precedence over an online edit on the same
                        // parameter, because the online flag is only checked in the else branch.
                        if (toolParameter.ProjectIsEditedByUser)
                        {
                            // Each status is mapped to its "edited by user" variant; any status
                            // not listed here stays as it is.
                            switch (calculationStatus.GetAs<Int32>())
                            {
                                case InternalEnumerations.CalculationStatus.Initializing:
                                    calculationStatus.SetAs<Int32>(InternalEnumerations.CalculationStatus.ProjectIsEditedByUser);
                                    break;
                                case InternalEnumerations.CalculationStatus.InitializingFinished:
                                    calculationStatus.SetAs<Int32>(InternalEnumerations.CalculationStatus.ProjectIsEditedByUserAfterInitializingFinished);
                                    break;
                                case InternalEnumerations.CalculationStatus.InitializingError:
                                    calculationStatus.SetAs<Int32>(InternalEnumerations.CalculationStatus.ProjectIsEditedByUserAfterInitializingError);
                                    break;
                                case InternalEnumerations.CalculationStatus.OnlineValueEditedByUser:
                                    calculationStatus.SetAs<Int32>(InternalEnumerations.CalculationStatus.OnlineValueEditedByUserAndProjectIsEditedByUser);
                                    break;
                                case InternalEnumerations.CalculationStatus.OnlineValueEditedByUserError:
                                    calculationStatus.SetAs<Int32>(InternalEnumerations.CalculationStatus.OnlineValueEditedByUserAndProjectIsEditedByUserError);
                                    break;
                            }

                        }
                        else if (toolParameter.OnlineIsEditedByUser)
                        {
                            // An online edit sets this status whatever the current status is,
                            // unlike a project edit, which depends on the current status.
                            calculationStatus.SetAs<Int32>(InternalEnumerations.CalculationStatus.OnlineValueEditedByUser);
                        }
                    }

                }
            }
        }
        #endregion Methods

    }
}
