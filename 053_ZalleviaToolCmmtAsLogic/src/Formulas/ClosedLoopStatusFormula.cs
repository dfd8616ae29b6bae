/*
 * Derives the closed-loop status at I30 from the closed-loop type at I24, and only while the tool
 * is offline. Calculate filters on the changed property, reads both values, asks the messenger for
 * the online state, and writes I30 only for the five mapped types. Any other type value leaves I30
 * as it was.
 */
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.CommonLibBase.Data;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using static Zallevia.Tool.CmmtAs.CommonLib.Enumerations;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// These attributes declare I24 as the internal input and I30 as the internal target of this
    /// formula, alongside tool parameters.
    /// </summary>
    [ToolParametersInputAttribute()]
    [InternalParametersInputAttribute("I24")]
    [ToolParametersTargetAttribute()]
    [InternalParametersTargetAttribute("I30")]
    public class ClosedLoopStatusFormula : Formula
    {
        public ClosedLoopStatusFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
            DeactivateAutomaticCalculation = true;
        }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // An empty property name or a change to ObjectValue triggers a recalculation; changes
            // to any other property are ignored.
            if (propertyName != string.Empty && propertyName != nameof(ICalculatable.ObjectValue))
            {
                return;
            }

            var closedLoopTypeImage = GetInputToolValue(InternalParameterAddresses.I24);
            var closedLoopStatus = GetTargetToolValue(InternalParameterAddresses.I30);
            bool isOnline = false;
            // isOnline is read right after this call, so only a reply delivered during SendRequest
            // counts. With no messenger or no reply, the value stays false and the formula treats
            // the device as offline.
            Messenger?.SendRequest<bool>(MessageTypeDefines.OnlineStateRequest, new RequestMessageArgs<bool>((onlineState) => isOnline = onlineState, LoggingLevel.Level0, "Online State Request"));
            // A missing input or target, or the online state, skips the write. For example, while
            // online a change to I24 leaves I30 untouched.
            if (closedLoopTypeImage != null && closedLoopStatus != null && !isOnline)
            {
                var calcClosedLoopTypeImage = closedLoopTypeImage.GetAs<int>();
                // Both I-controller types, with and without an encoder, map to current control.
                switch (calcClosedLoopTypeImage)
                {
                    case (int)ClosedLoopType.POSITION_CONTROLLER_WITH_ENCODER_INTERNAL_POSITION:
                        {
                            closedLoopStatus.SetAs<int>((int)ClosedLoopStatus.CLOSED_LOOP_STATUS_POSITION_CONTROL);
                        }
                        break;
                    case (int)ClosedLoopType.I_U_F_CONTROLLER_WITH_ENCODER_POSITION:
                        {
                            closedLoopStatus.SetAs<int>((int)ClosedLoopStatus.CLOSED_LOOP_STATUS_I_U_F);
                        }
                        break;
                    case (int)ClosedLoopType.I_CONTROLLER_WITH_ENCODER_POSITION:
                    case (int)ClosedLoopType.I_CONTROLLER_WITHOUT_ENCODER:
                        {
                            closedLoopStatus.SetAs<int>((int)ClosedLoopStatus.CLOSED_LOOP_STATUS_CURRENT_CONTROL);
                        }
                        break;
                    case (int)ClosedLoopType.OPEN_LOOP_SINUS:
                        {
                            closedLoopStatus.SetAs<int>((int)ClosedLoopStatus.CLOSED_LOOP_STATUS_SINUS);
                        }
                        break;
                    case (int)ClosedLoopType.UNDEFINED:
                        {
                            closedLoopStatus.SetAs<int>((int)ClosedLoopStatus.CLOSED_LOOP_STATUS_UNDEFINED);
                        }
                        break;
                }
            }
        }
    }
}
