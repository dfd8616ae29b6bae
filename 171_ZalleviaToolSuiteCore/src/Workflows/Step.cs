/*
 * Holds one progress entry of a license workflow: a display name plus active and
 * finished-successfully flags, each raising a property-changed notification only when its value
 * really changes.
 */
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class Step : BindableBase
    {
        private string _name;
        private bool _isActive;
        private bool _finishedSuccessful;


        public Step(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // A null name from the constructor makes this Equals call throw
                // NullReferenceException on the first assignment.
                if (_name.Equals(value))
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // The equality guard suppresses notifications on repeated assignments;
                // ActivateNextStep counts this flag to find the single active step.
                if (_isActive.Equals(value))
                {
                    return;
                }
                _isActive = value;
                OnPropertyChanged(nameof(IsActive));
            }
        }

        public bool FinishedSuccessful
        {
            get { return _finishedSuccessful; }
            set
            {
                if (_finishedSuccessful.Equals(value))
                {
                    return;
                }
                _finishedSuccessful = value;
                OnPropertyChanged(nameof(FinishedSuccessful));
            }
        }
    }
}
