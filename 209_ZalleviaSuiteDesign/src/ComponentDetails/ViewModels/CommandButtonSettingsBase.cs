/*
 * Bindable state shared by command buttons: visibility, enablement, title, tooltip, automation id
 * and hero styling, each raising change notifications through SetProperty. Title and ToolTip are
 * coupled so that a blank tooltip falls back to the title text.
 */
using Zallevia.ToolSuite.SDK;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public abstract class CommandButtonSettingsBase : BindableBase
    {
        private bool _isVisible;
        private string _title;
        private bool _isEnabled;
        private string _automationId;
        private bool _isHeroStyle;
        private string _toolTip;

        /// <summary>
        /// Buttons start hidden, disabled and with empty texts; hero style starts on and is written
        /// to the field directly, so no notification is raised for it.
        /// </summary>
        protected CommandButtonSettingsBase()
        {
            IsVisible = false;
            Title = string.Empty;
            ToolTip = string.Empty;
            IsEnabled = false;
            AutomationId = string.Empty;
            _isHeroStyle = true;
        }

        public string Title
        {
            get { return _title; }
            // While the tooltip is blank, the new title is copied into it first; e.g. Title =
            // "Save" with an empty tooltip leaves ToolTip as "Save". A non-blank tooltip is kept
            // when the title changes later.
            set
            {
                if (string.IsNullOrWhiteSpace(ToolTip))
                {
                    ToolTip = value;
                }
                SetProperty(ref _title, value);
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }

        public string AutomationId
        {
            get { return _automationId; }
            set { SetProperty(ref _automationId, value); }
        }

        public bool IsHeroStyle
        {
            get { return _isHeroStyle; }
            set { SetProperty(ref _isHeroStyle, value); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            // A null or whitespace value is stored and then replaced by the current Title, so
            // clearing the tooltip restores the title text; one assignment can raise two
            // notifications.
            set
            {
                SetProperty(ref _toolTip, value);
                if (string.IsNullOrWhiteSpace(_toolTip))
                {
                    SetProperty(ref _toolTip, Title);
                }
            }
        }
    }
}
