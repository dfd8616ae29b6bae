/*
 * A named step with an active flag and a finished-successfully flag, for binding in a licensing
 * workflow. Each setter compares the new value with the stored one and returns early when they are
 * equal. Only a real change is stored and announced through OnPropertyChanged, so repeated
 * assignments of the same value raise no events.
 */
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Licensing
{
    public class LicensingWorkflowStep : BindableBase
    {
        public LicensingWorkflowStep(string name)
        {
            _name = name;
        }

        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                // Calling Equals on the stored name requires it to be non-null; a step constructed
                // with a null name throws NullReferenceException on the first assignment here.
                if (_name.Equals(value))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged();
            }
        }

        private bool _isActive;

        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (_isActive.Equals(value))
                {
                    return;
                }

                _isActive = value;
                OnPropertyChanged();
            }
        }

        private bool _finishedSuccessful;

        /// <summary>
        /// Gets or sets a value indicating whether the step was finished and everything went well.
        /// </summary>
        public bool FinishedSuccessful
        {
            get => _finishedSuccessful;
            set
            {
                if (_finishedSuccessful.Equals(value))
                {
                    return;
                }

                _finishedSuccessful = value;
                OnPropertyChanged();
            }
        }
    }
}
