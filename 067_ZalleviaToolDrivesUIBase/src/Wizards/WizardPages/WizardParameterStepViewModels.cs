// Wizard steps that edit a list of values: the record set wizard edits the method and association values of a record
// set in the one, the transition wizard the transition's values and time in the other.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// Edits the method and association values of a record set; valid while every value is.
    /// </summary>
    public class WizardMethodParameterViewModel : DrivesBaseWizardViewModel
    {
        private List<ParameterValueBaseWrapper> _parameterWrappers;

        public List<ParameterValueBaseWrapper> ParameterWrappers
        {
            get => _parameterWrappers;
            set
            {
                Watch(_parameterWrappers, false);
                _parameterWrappers = value;
                Watch(_parameterWrappers, true);
                UpdateIsValid();
                OnPropertyChanged();
            }
        }

        private void Watch(IEnumerable<ParameterValueBaseWrapper> wrappers, bool watch)
        {
            foreach (var wrapper in wrappers ?? Enumerable.Empty<ParameterValueBaseWrapper>())
            {
                wrapper.PropertyChanged -= WrapperOnPropertyChanged;
                if (watch)
                {
                    wrapper.PropertyChanged += WrapperOnPropertyChanged;
                }
            }
        }

        private void WrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateIsValid();

        private void UpdateIsValid() => IsValid = ParameterWrappers?.All(x => x.IsValid) ?? true;

        public override void Dispose()
        {
            Watch(_parameterWrappers, false);
            base.Dispose();
        }
    }

    /// <summary>
    /// Edits the values and the time of a record transition; valid while all of them are.
    /// </summary>
    public class WizardAssociationParameterViewModel : DrivesBaseWizardViewModel
    {
        private List<AssociationVarValueContainerWrapper> _parameterWrappers;
        private ConfigValueContainerWrapper _timeParameter;

        public List<AssociationVarValueContainerWrapper> ParameterWrappers
        {
            get => _parameterWrappers;
            set
            {
                Watch(_parameterWrappers, false);
                _parameterWrappers = value;
                Watch(_parameterWrappers, true);
                UpdateIsValid();
                OnPropertyChanged();
            }
        }

        public ConfigValueContainerWrapper TimeParameter
        {
            get => _timeParameter;
            set
            {
                Watch(new ParameterValueBaseWrapper[] { _timeParameter }, false);
                _timeParameter = value;
                Watch(new ParameterValueBaseWrapper[] { _timeParameter }, true);
                UpdateIsValid();
                OnPropertyChanged();
            }
        }

        private void Watch(IEnumerable<ParameterValueBaseWrapper> wrappers, bool watch)
        {
            foreach (var wrapper in wrappers?.Where(x => x != null) ?? Enumerable.Empty<ParameterValueBaseWrapper>())
            {
                wrapper.PropertyChanged -= WrapperOnPropertyChanged;
                if (watch)
                {
                    wrapper.PropertyChanged += WrapperOnPropertyChanged;
                }
            }
        }

        private void WrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateIsValid();

        private void UpdateIsValid() => IsValid = (ParameterWrappers?.All(x => x.IsValid) ?? true) && (TimeParameter?.IsValid ?? true);

        public override void Dispose()
        {
            Watch(_parameterWrappers, false);
            Watch(new ParameterValueBaseWrapper[] { _timeParameter }, false);
            base.Dispose();
        }
    }
}
