/*
 * List item function that runs a supplied delegate when activated.
 */
using System;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public class ActionFunctionViewModel : BaseListItemFunctionViewModel
    {
        private readonly Action _action;

        public ActionFunctionViewModel(IFunctionHost functionHost, string title, Action action, IFunctionViewModel previousFunctionViewModel, string automationId)
            : base(functionHost, previousFunctionViewModel, automationId)
        {
            _action = action;
            Title = title;
        }

        /// <summary>
        /// The base raises ActionTriggered and selects this item in its list first; a null action
        /// runs nothing.
        /// </summary>
        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            _action?.Invoke();
        }

        public override void SetFocus()
        {
        }
    }
}
