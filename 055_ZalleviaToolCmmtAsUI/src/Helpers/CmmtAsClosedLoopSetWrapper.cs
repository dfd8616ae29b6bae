/*
 * Reuses the base closed-loop set wrapper as it is, forwarding every constructor argument, and
 * changes only the rule for when its parameters may be written.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.UI.Helpers
{
    /// <inheritdoc />
    public class CmmtAsClosedLoopSetWrapper : ClosedLoopSetWrapper
    {
        public CmmtAsClosedLoopSetWrapper(IElectricDriveLogic logic, IMessenger messenger, IClosedLoopSet closedLoopSet, double axisMassValue, bool isAxisLinear, ITranslationContainer translationContainer) : base(logic, messenger, closedLoopSet, axisMassValue, isAxisLinear, translationContainer)
        {
        }

        /// <summary>
        /// True only when the logic's drive components report the device as configured; a null
        /// logic or null drive components make it false.
        /// </summary>
        public override bool ParametersWritable => ((ILogic)Logic)?.DriveComponents?.IsDeviceConfigured ?? false;
    }
}
