/*
 * Gives autotuning wizards a context menu view model base that reacts to no property change and
 * returns null for both extra fast-update and urgent-update parameter address sets.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.ViewModels
{
    public abstract class AutotuningToolContextMenuViewModel : BaseToolContextMenuViewModel
    {
        /// <summary>
        /// The empty body means no property name triggers any reaction at this level.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // This returns null rather than an empty sequence, and so does the urgent-update
            // override below.
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
