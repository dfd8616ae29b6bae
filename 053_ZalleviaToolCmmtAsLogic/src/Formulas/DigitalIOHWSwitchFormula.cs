/*
 * Turns the two internal hardware-switch selections into writes on two input-function parameters
 * and two switch-configuration parameters. Calculate runs only for an ObjectValue change or an
 * empty property name. It reads the left and right selections and both input-function parameters,
 * then calls SetHWSwitchParameters once per side. The left selection writes Input 1 and checks
 * Input 2, and the right selection does the reverse. Both calls write the same two configuration
 * parameters, and the right-side call runs second.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The internal inputs are the left and right selections (I32, I33). The targets are the two
    /// input-function parameters and the two switch-configuration parameters that
    /// SetHWSwitchParameters writes.
    /// </summary>
    [InternalParametersInput(
           
           
        // Function 1 HW Switch - Left
        InternalParameterAddresses.I32_AddressString,
        
        // Function 1 HW Switch - Right
        InternalParameterAddresses.I33_AddressString

        
    )]
    [InternalParametersTarget()]
    [ToolParametersInput()]
    [ToolParametersTarget(

        // HWSwitch Function - Input 1
        "P0.11306.0.0",
        // HWSwitch Function - Input 2
        "P0.11307.0.0",
        // HW Switch Configuration 1
        "P1.101100.0.0",
        // HW Switch Configuration 2
        "P1.101101.0.0"


    )]
    public class DigitalIOHWSwitchFormula : Formula
    {
        #region Constructor
        public DigitalIOHWSwitchFormula(IMessenger messenger, ILogic logic,  bool formulaIsDisabled)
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
        [SuppressMessage("Usage", "CA2208:Instance parameter not correctly set", Justification = "<Ausstehend>")]
        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString,
            string propertyName)
        {
            // Only a change of ObjectValue, or an empty property name, causes a recalculation. Any
            // other property event on the inputs is ignored.
            if (propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                // Returning here leaves all four target parameters unchanged.
                return;
            }

            // Function 1 HW Switch - Left
            var functionHWSwitchLeft = Logic?.GetToolValue(InternalParameterAddresses.I32);
            // Function 1 HW Switch - Right
            var functionHWSwitchRight = Logic?.GetToolValue(InternalParameterAddresses.I33);

            // HWSwitch Function - Input 1
            var hwSwitchFunctionInput1 = Logic?.GetToolParameter(ParameterAddresses.P0_11306_0_0, true);
            // HWSwitch Function - Input 2
            var hwSwitchFunctionInput2 = Logic?.GetToolParameter(ParameterAddresses.P0_11307_0_0, true);

            // Function 1 and 2
            SetHWSwitchParameters(functionHWSwitchLeft,hwSwitchFunctionInput2 , hwSwitchFunctionInput1);
            // The order of these calls matters. Both calls can write Configuration 1 and
            // Configuration 2, so a value the right-side call sets replaces one the left-side call
            // set in the same pass.
            SetHWSwitchParameters(functionHWSwitchRight,hwSwitchFunctionInput1 , hwSwitchFunctionInput2);
        }

        /// <summary>
        /// Writes the input function that matches affectedToolValue into destinationToolParameter
        /// and sets the configuration that belongs to that limit. Configuration 1 is paired with
        /// the negative limit and Configuration 2 with the positive limit. The other configuration
        /// is disabled unless dependendToolParameter already holds that other limit. Nothing is
        /// written if affectedToolValue is null or its ObjectValue is not an EnumEntry, or if it
        /// matches none of the five handled selections.
        /// </summary>
        private void SetHWSwitchParameters(IToolValue affectedToolValue, IToolParameter dependendToolParameter, IToolParameter destinationToolParameter)
        {

            // HW Switch Configuration 1 - left
            var hwSwitchConfigurationLeft = Logic?.GetToolParameter(ParameterAddresses.P1_101100_0_0, true);
            // HW Switch Configuration 2 - right 
            var hwSwitchConfigurationRight = Logic?.GetToolParameter(ParameterAddresses.P1_101101_0_0, true);

            // Set value to destinationToolParameter und dependendToolParameter only when
            // hwSwitch1 is affected and hwSwitch2 is dependend
            if (affectedToolValue != null && affectedToolValue.ObjectValue is Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)
            {
                // With NoFunction selected, this side releases its input. Each configuration is
                // then disabled unless the opposite input still holds the limit that configuration
                // serves.
                if (object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)affectedToolValue.ObjectValue, InternalEnumerations.HwSwitchConfiguration.NoFunction))
                {
                    if (destinationToolParameter != null)
                    {
                        // This side's input no longer carries any function.
                        destinationToolParameter.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InputFunctionId.IN_NO_FUNCTION);
                    }
                    // If the opposite input holds the negative limit, Configuration 1 is still in
                    // use there, so it is left as it is.
                    if (!object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)dependendToolParameter.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
                    {
                        if (hwSwitchConfigurationLeft != null)
                        {
                            hwSwitchConfigurationLeft.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                        }
                    }
                    // In the same way, Configuration 2 stays as it is while the opposite input
                    // holds the positive limit.
                    if (!object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)dependendToolParameter.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
                    {
                        if (hwSwitchConfigurationRight != null)
                        {
                            hwSwitchConfigurationRight.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                        }
                    }
                }
                else if (object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)affectedToolValue.ObjectValue, InternalEnumerations.HwSwitchConfiguration.LimitNegativeNO))
                {
                    // A negative limit switch with a normally open contact. This side's input
                    // becomes the negative limit, and Configuration 1 is set to normally open.
                    if (destinationToolParameter != null)
                    {
                        destinationToolParameter.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InputFunctionId.IN_LIMIT_NEGATIVE);
                    }
                    if (hwSwitchConfigurationLeft != null)
                    {
                        hwSwitchConfigurationLeft.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN);
                    }
                    // Configuration 2 is disabled only when the opposite input is not the positive
                    // limit. For example, with the left side set to LimitNegativeNO and Input 2
                    // holding the positive limit, Input 1 becomes the negative limit,
                    // Configuration 1 becomes normally open and Configuration 2 is kept.
                    if (!object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)dependendToolParameter.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
                    {
                        if (hwSwitchConfigurationRight != null)
                        {
                            hwSwitchConfigurationRight.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                        }
                    }
                }
                else if (object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)affectedToolValue.ObjectValue, InternalEnumerations.HwSwitchConfiguration.LimitNegativeNC))
                {
                    // This is the same as the normally open negative case, except that
                    // Configuration 1 is set to normally closed.
                    if (destinationToolParameter != null)
                    {
                        destinationToolParameter.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InputFunctionId.IN_LIMIT_NEGATIVE);
                    }
                    if (hwSwitchConfigurationLeft != null)
                    {
                        hwSwitchConfigurationLeft.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED);
                    }
                    // Configuration 2 stays as it is while the opposite input still serves the
                    // positive limit.
                    if (!object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)dependendToolParameter.ObjectValue, InputFunctionId.IN_LIMIT_POSITIVE))
                    {
                        if (hwSwitchConfigurationRight != null)
                        {
                            hwSwitchConfigurationRight.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                        }
                    }
                }
                else if (object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)affectedToolValue.ObjectValue, InternalEnumerations.HwSwitchConfiguration.LimitPositiveNO))
                {
                                            
                    // The positive-limit case mirrors the negative-limit one. This side's input
                    // becomes the positive limit, and Configuration 2 takes the contact type
                    // (normally open here).
                    if (destinationToolParameter != null)
                    {
                        destinationToolParameter.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InputFunctionId.IN_LIMIT_POSITIVE);
                    }
                    if (hwSwitchConfigurationRight != null)
                    {
                        hwSwitchConfigurationRight.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN);
                    }
                    // Configuration 1 is disabled unless the opposite input holds the negative
                    // limit.
                    if (!object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)dependendToolParameter.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
                    {
                        if (hwSwitchConfigurationLeft != null)
                        {
                            hwSwitchConfigurationLeft.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                        }
                    }
                }
                else if (object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)affectedToolValue.ObjectValue, InternalEnumerations.HwSwitchConfiguration.LimitPositiveNC))
                {
                    

                    // A positive limit switch with a normally closed contact. This matches the
                    // normally open positive case, except that Configuration 2 is set to normally
                    // closed.
                    if (destinationToolParameter != null)
                    {
                        destinationToolParameter.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(InputFunctionId.IN_LIMIT_POSITIVE);
                    }
                    if (hwSwitchConfigurationRight != null)
                    {
                        hwSwitchConfigurationRight.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED);
                    }
                    // As in the other limit cases, the opposite input's current function decides
                    // whether Configuration 1 is kept or disabled.
                    if (!object.Equals((Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry)dependendToolParameter.ObjectValue, InputFunctionId.IN_LIMIT_NEGATIVE))
                    {
                        if (hwSwitchConfigurationLeft != null)
                        {
                            hwSwitchConfigurationLeft.SetAs<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>(HLSwitchConfiguration.HL_SWITCH_DISABLED);
                        }
                    }
                    
                }
            }

        }
        #endregion Methods
    
    }
}
