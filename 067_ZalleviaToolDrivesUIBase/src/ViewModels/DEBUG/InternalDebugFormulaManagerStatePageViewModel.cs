/*
 * Feeds the base manager-state debug page with the disable-token history of the formulas manager,
 * taken from the logic object returned by LogicRequestDelegate.
 */
using Zallevia.Tool.Drives.Interfaces.Logging;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Models;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class InternalDebugFormulaManagerStatePageViewModel : InternalDebugManagerStatePageViewModel
    {
        #region member

        /// <summary>
        /// Evaluated on every access, never cached; null when the logic object or its formulas
        /// manager is absent.
        /// </summary>
        public override IEnumerable<DisableStateToken> ManagerDisableTokenHistory
            => LogicRequestDelegate?.Invoke()?.FormulasManager?.DisableStateHoldersChacheHistory;

        #endregion member

        public InternalDebugFormulaManagerStatePageViewModel()
        {
            
        }
    }
}
