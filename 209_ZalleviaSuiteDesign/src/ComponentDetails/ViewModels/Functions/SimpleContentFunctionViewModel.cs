/*
 * Shows a fixed title and content object in the function host when activated, and does nothing
 * when asked for focus.
 */
namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public class SimpleContentFunctionViewModel : BaseListItemFunctionViewModel
    {
        public SimpleContentFunctionViewModel(IFunctionHost functionHost, string title, object content, IFunctionViewModel previousFunctionViewModel, string automationId) 
            : base(functionHost, previousFunctionViewModel, automationId)
        {
            Title = title;
            Content = content;
        }

        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            _functionHost.SetContent(this, true);
        }

        public object Content { get; }

        /// <summary>
        /// Empty, so focus stays wherever the host leaves it.
        /// </summary>
        public override void SetFocus()
        {
        }
    }
}
