/*
 * Base class for the help tiles: it holds the display data and the Page and Bookmark targets, and
 * each subclass sets OpenHelpCommand in its constructor to open its own kind of help. Title and
 * Description notify bindings only when their value changes; the other properties notify nothing.
 */
using Zallevia.ToolSuite.SDK;
using System.Windows.Input;

namespace Zallevia.ToolSuite.ViewModels.Help
{
    public abstract class HelpTileViewModel : BindableBase
    {
        private string _title;
        private string _description;
        private string _automationId;

        protected HelpTileViewModel() { }

        public ICommand OpenHelpCommand { get; protected set; }

        public string Title
        {
            get => _title;
            set
            {
                if (value == _title)
                {
                    return;
                }

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (value == _description)
                {
                    return;
                }

                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        public byte[] Image { get; set; }

        public string AutomationId
        {
            get => _automationId;
            set
            {
                // An equal non-null value is skipped, but null is always stored again; no change
                // notification is raised either way.
                if (value == _automationId && value != null)
                {
                    return;
                }

                _automationId = value;
            }
        }

        public int OrderId { get; set; }

        public string Page { get; set; }

        public string Bookmark { get; set; }
    }
}
