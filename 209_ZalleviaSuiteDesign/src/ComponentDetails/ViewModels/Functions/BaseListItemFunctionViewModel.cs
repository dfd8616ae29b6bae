/*
 * Function view model shown as an item of a list function; activating it announces itself through
 * ActionTriggered and makes it the list's selection.
 */
using System;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public abstract class BaseListItemFunctionViewModel : FunctionViewModelBase
    {
        public event EventHandler ActionTriggered;

        protected BaseListItemFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, string automationId)
            : base(functionHost, previousFunctionViewModel)
        {
            AutomationId = automationId;
        }

        /// <summary>
        /// Order: listeners are told first, then the base hook runs, then the previous function, if
        /// it is a list, selects this item.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            ActionTriggered?.Invoke(this, EventArgs.Empty);
            base.ActivateAction(o);
            var listViewModel = PreviousFunctionViewModel as ListFunctionViewModel;
            if (listViewModel != null)
            {
                listViewModel.SelectedFunction = this;
            }
        }

        public string AutomationId { get; }
    }
}
