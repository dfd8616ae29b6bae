/*
 * Bindable holder for one arbitrary content object, assigned through the base class's SetProperty
 * helper.
 */
using Zallevia.ToolSuite.SDK;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class HostedContentViewModel : BindableBase
    {
        private object _content;
        public object Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }
    }
}
