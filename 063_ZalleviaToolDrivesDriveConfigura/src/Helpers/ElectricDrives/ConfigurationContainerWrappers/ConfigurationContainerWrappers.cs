// The configured part a part view model of the electric drive configurator shows. A wrapper follows the configuration
// container of its slot and hands on its changes, errors and warnings; the view binds to the container it holds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ConfigurationContainerWrappers
{
    /// <summary>The configured part of a slot, with the errors and warnings its configuration has in context.</summary>
    public interface IElectricDriveConfigurationContainerWrapper : INotifyPropertyChanged, IDisposable
    {
        IMessenger Messenger { get; set; }

        bool HasContextErrors { get; }

        IEnumerable<string> ContextErrors { get; }

        bool HasContextWarnings { get; }

        IEnumerable<string> ContextWarnings { get; }
    }

    /// <summary>Follows one configuration container (null while the slot is empty).</summary>
    public abstract class ElectricDriveConfigurationContainerWrapper<TContainer> : IElectricDriveConfigurationContainerWrapper
        where TContainer : class, IElectricDriveConfigurationContainer
    {
        protected ElectricDriveConfigurationContainerWrapper(TContainer container)
        {
            Container = container;
            if (Container != null)
            {
                Container.PropertyChanged += ContainerOnPropertyChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The configuration of the slot.</summary>
        public TContainer Container { get; }

        public IMessenger Messenger { get; set; }

        public bool HasContextErrors => Container?.HasContextErrors ?? false;

        public IEnumerable<string> ContextErrors => Container?.ContextErrors ?? new string[0];

        public bool HasContextWarnings => Container?.HasContextWarnings ?? false;

        public IEnumerable<string> ContextWarnings => Container?.ContextWarnings ?? new string[0];

        public virtual void Dispose()
        {
            if (Container != null)
            {
                Container.PropertyChanged -= ContainerOnPropertyChanged;
            }
        }

        private void ContainerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }
    }

    public class MotorConfigurationContainerWrapper : ElectricDriveConfigurationContainerWrapper<IMotorConfigurationContainer>
    {
        public MotorConfigurationContainerWrapper(IMotorConfigurationContainer container) : base(container)
        {
        }
    }

    public class MountingKitConfigurationContainerWrapper : ElectricDriveConfigurationContainerWrapper<IMountingKitConfigurationContainer>
    {
        public MountingKitConfigurationContainerWrapper(IMountingKitConfigurationContainer container) : base(container)
        {
        }
    }

    public class GearConfigurationContainerWrapper : ElectricDriveConfigurationContainerWrapper<IGearConfigurationContainer>
    {
        public GearConfigurationContainerWrapper(IGearConfigurationContainer container) : base(container)
        {
        }
    }

    public class AxisConfigurationContainerWrapper : ElectricDriveConfigurationContainerWrapper<IAxisConfigurationContainer>
    {
        public AxisConfigurationContainerWrapper(IAxisConfigurationContainer container) : base(container)
        {
        }
    }

    /// <summary>The servo drive of the train, with the command that shows its licences.</summary>
    public class ServoDriveConfigurationContainerWrapper : ElectricDriveConfigurationContainerWrapper<IServoDriveConfigurationContainer>
    {
        public ServoDriveConfigurationContainerWrapper(IServoDriveConfigurationContainer container, ICommand showLicenseInformationCommand) : base(container)
        {
            ShowLicenseInformationCommand = showLicenseInformationCommand;
        }

        public ICommand ShowLicenseInformationCommand { get; }
    }
}
