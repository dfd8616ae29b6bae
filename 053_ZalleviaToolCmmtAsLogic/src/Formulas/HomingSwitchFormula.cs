/*
 * Converts the internal homing-switch choice I36 into the device parameter P1.101200. Each
 * HomingSwitchConfiguration value is mapped to one HLSwitchConfiguration value.
 * HomingSwitchReverseFormula carries out the opposite mapping between the same two addresses.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;


using System.Collections.Generic;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput(InternalParameterAddresses.I36_AddressString)]
    [InternalParametersTarget()]
    [ToolParametersInput()]
    [ToolParametersTarget("P1.101200.0.0")]
    public class HomingSwitchFormula : Formula
    {
        public HomingSwitchFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
                                                                     : base(messenger, logic, formulaIsDisabled)
        {
        }
        
        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString = null,
            string propertyName = null)
        {
            // Calculation runs only for an ObjectValue change or an empty property name. A null
            // propertyName, the default, fails both comparisons and also returns, so a call that
            // omits the property name does nothing.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }
            // Either lookup may yield null. Every later access uses ?., so a missing source
            // matches no branch and a missing target is simply not written.
            var _limitSwitchConfiguration = GetInputToolValue(InternalParameterAddresses.I36);
            var _switchConfiguration = GetTargetToolParameter(ParameterAddresses.P1_101200_0_0);

            // Equals(object, object) compares the values, so a null input matches nothing. For
            // example, NoFunction writes HL_SWITCH_DISABLED. Any value outside the three handled
            // leaves P1.101200 unchanged rather than resetting it.
            if (Equals(_limitSwitchConfiguration?.ObjectValue, HomingSwitchConfiguration.NoFunction))
            {
                _switchConfiguration?.SetAs(HLSwitchConfiguration.HL_SWITCH_DISABLED);
            }
            else if (Equals(_limitSwitchConfiguration?.ObjectValue, HomingSwitchConfiguration.HomingNC))
            {
                _switchConfiguration?.SetAs(HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED);
            }
            else if (Equals(_limitSwitchConfiguration?.ObjectValue, HomingSwitchConfiguration.HomingNO))
            {
                _switchConfiguration?.SetAs(HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN);
            }    
        }
    }
}
