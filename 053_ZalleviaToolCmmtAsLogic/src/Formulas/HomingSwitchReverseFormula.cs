/*
 * Maps the device homing-switch parameter P1.101200 back onto the internal choice I36, the inverse
 * of HomingSwitchFormula. Before mapping the value, it copies the source parameter's ReinitGroup
 * onto the internal value whenever both exist. Each of the three HLSwitchConfiguration values then
 * selects one HomingSwitchConfiguration entry. An unmatched or missing value leaves I36 as it was.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.CommonLib;
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;

using Zallevia.Tool.Drives.LogicBase.Formulas;
using System.Collections.Generic;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput()]
    [InternalParametersTarget(InternalParameterAddresses.I36_AddressString)]
    [ToolParametersInput("P1.101200.0.0")]
    [ToolParametersTarget()]
    public class HomingSwitchReverseFormula : Formula
    {


        public HomingSwitchReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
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
        
            // Same guard as the forward formula. Only an ObjectValue change or an empty property
            // name gets through, and a null propertyName returns here.
            if (propertyName != nameof(IToolParameter.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }
            
            // The roles of the two addresses are the reverse of HomingSwitchFormula. P1.101200 is
            // read as an input, and I36 is fetched as the target.
            var _switchConfiguration = GetInputToolParameter(ParameterAddresses.P1_101200_0_0);
            var _limitSwitchConfiguration = GetTargetToolValue(InternalParameterAddresses.I36);

            // The ReinitGroup copy needs both objects and runs before the value mapping,
            // independently of it. It therefore happens even when the switch value matches none of
            // the branches below.
            if (_switchConfiguration != null && _limitSwitchConfiguration !=null)
            {
                _limitSwitchConfiguration.ReinitGroup = _switchConfiguration.ReinitGroup;
            }

            // The mappings are HL_SWITCH_DISABLED to NoFunction, HL_SWITCH_NORMALLY_CLOSED to
            // HomingNC and HL_SWITCH_NORMALLY_OPEN to HomingNO. A null input or target is skipped
            // through ?. without error.
            if (Equals(_switchConfiguration?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_DISABLED))
            {
                _limitSwitchConfiguration?.SetAs(HomingSwitchConfiguration.NoFunction);
            }
            else if (Equals(_switchConfiguration?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_CLOSED))
            {
                _limitSwitchConfiguration?.SetAs(HomingSwitchConfiguration.HomingNC);
            }
            else if (Equals(_switchConfiguration?.ObjectValue, HLSwitchConfiguration.HL_SWITCH_NORMALLY_OPEN))
            {                
                _limitSwitchConfiguration?.SetAs(HomingSwitchConfiguration.HomingNO);
            }        
        }
    }
}
