/*
 * Presents one of three gear slots of an electric drive as a configurable part, with the slot
 * chosen by the key given to the constructor ("Gear1", "Gear2" or "Gear3"). Every state query,
 * removal and apply-flag read goes through a switch on that key to the matching container or
 * method on IElectricDriveComponents, so any other key yields no container and no action. Activate
 * hands the GearWizard a clone of the slot's container. It then places the wizard at its last step
 * in edit mode when the slot holds a configured gear, or at its first step otherwise.
 * RegisterMessenger and DeregisterMessenger pair the wrapper around the container with a
 * subscription to apply-state messages, which are filtered by key.
 */
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels;
using System.Windows.Input;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels
{
    // Imported inside the namespace, so that these win over the older generation's classes of the same names in the enclosing ViewModels namespace.
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

    public class GearPartViewModel : PartViewModelBase
    {
        /// <summary>
        /// The key is stored as given and not checked here. A value other than the three gear keys
        /// makes the part report itself as unconfigured, not deletable, not editable and without
        /// info icon.
        /// </summary>
        public GearPartViewModel(string componentIdentifikationKey, IElectricDriveComponents driveComponents, GearWizard wizard) : base(driveComponents)
        {
            ComponentIdentifikationKey = componentIdentifikationKey;
            Name = Translation.GearPartViewModelNameText;
            Image = "Gear";
            FallbackText = Translation.GearPartViewModelFallbackText;
            Wizard = wizard;
        }

        /// <summary>
        /// The casts throw if Wizard is not a GearWizard. The wizard's list step is cleared and
        /// moved on before this slot's container removal is requested, and the removal gets an
        /// empty callback, so no follow-up work is attached to its completion.
        /// </summary>
        protected override void PublishClear()
        {
            ((GearWizard)Wizard).ListStepInstance.CurrentGear = null;
            ((GearWizard)Wizard).ListStepInstance.InvokeNextStepCommand.Execute(null);
            RemoveCorespondingGearConfigurationContainerAsync(() => { });
        }

        public override string ComponentIdentifikationKey { get; }

        protected override void ConfiguredPartChanged()
        {

        }

        public override string InfoText
        {
            get { return Translation.GearPartViewModelInfoText; }
        }

        public override string EditDescriptionText
        {
            get { return Translation.ServoDriveWizardEditGearText; }
        }

        public override string ClearDescriptionText
        {
            get { return Translation.ServoDriveWizardClearGearText; }
        }

        /// <summary>
        /// Evaluated on each read against the drive components, not cached, so it follows the
        /// slot's current container.
        /// </summary>
        public override bool IsConfigured => IsGearConfigured(GetCorespondingGearConfigurationContainer());

        /// <summary>
        /// A missing container or gear gives false, and a gear whose IdentificationId equals 6 is
        /// also treated as not configured. Activate applies the same test to the wizard's clone to
        /// choose edit mode.
        /// </summary>
        private bool IsGearConfigured(Interfaces.Logic.DriveComponents.IGearConfigurationContainer currentGearContainer)
        {
            return currentGearContainer?.Gear != null && currentGearContainer?.Gear?.IdentificationId != 6;
        }

        public override bool ShowInfoTextIcon
        {
            get
            {
                if (base.ShowInfoTextIcon)
                {
                    // Both conditions are required: the base must allow the icon, and the gear
                    // must be integrated or carry PartNumber "0". With no container or gear the
                    // null propagation makes both comparisons false, so an empty slot shows no
                    // icon.
                    return GetCorespondingGearConfigurationContainer()?.Gear?.Integrated == true ||
                        GetCorespondingGearConfigurationContainer()?.Gear?.PartNumber == "0";
                }
                return false;
            }
        }

        public override bool IsDeletable
        {
            get
            {
                if (base.IsDeletable)
                {
                    // The inverse of the info-icon test: only a gear known to be non-integrated
                    // whose PartNumber is not "0" can be deleted. Integrated == false is false
                    // when the container or gear is null, so an empty slot is never deletable,
                    // while a null PartNumber still passes the second check.
                    return GetCorespondingGearConfigurationContainer()?.Gear?.Integrated == false &&
                        GetCorespondingGearConfigurationContainer()?.Gear?.PartNumber != "0";
                }
                return false;
            }
        }

        public override bool IsEditable
        {
            get
            {
                if (base.IsEditable)
                {
                    // Uses the same gear test as IsDeletable, so the two results differ only
                    // through their base checks.
                    return GetCorespondingGearConfigurationContainer()?.Gear?.Integrated == false &&
                        GetCorespondingGearConfigurationContainer()?.Gear?.PartNumber != "0";
                }
                return false;
            }
        }

        /// <summary>
        /// Maps the key to one of the three slot containers. An unknown key, or a null
        /// DriveComponents, returns null, which every caller here treats as an empty slot.
        /// </summary>
        private Interfaces.Logic.DriveComponents.IGearConfigurationContainer GetCorespondingGearConfigurationContainer()
        {
            var key = ComponentIdentifikationKey;
            switch (key)
            {
                case "Gear1":
                    return DriveComponents?.Gear1ConfigurationContainer;
                case "Gear2":
                    return DriveComponents?.Gear2ConfigurationContainer;
                case "Gear3":
                    return DriveComponents?.Gear3ConfigurationContainer;
            }
            return null;
        }

        /// <summary>
        /// This method only dispatches. Gear2's removal alone receives the two extra true
        /// arguments, and an unknown key removes nothing and never invokes the callback.
        /// </summary>
        private void RemoveCorespondingGearConfigurationContainerAsync(System.Action finishedCallback)
        {
            var key = ComponentIdentifikationKey;
            switch (key)
            {
                case "Gear1":
                    DriveComponents?.RemoveGear1ConfigurationContainerAsync(finishedCallback);
                    break;
                case "Gear2":
                    DriveComponents?.RemoveGear2ConfigurationContainerAsync(finishedCallback, true, true);
                    break;
                case "Gear3":
                    DriveComponents?.RemoveGear3ConfigurationContainerAsync(finishedCallback);
                    break;
            }
        }

        public override void Activate()
        {
            // Wizard set-up runs only for a GearWizard, while base.Activate runs in every case,
            // after the wizard has been positioned.
            if (Wizard is GearWizard gearwizard)
            {
                // The wizard receives a clone of the slot's container, or null when the slot has
                // none, and the edit-mode decision below is made on that clone rather than on the
                // live container.
                gearwizard.CurrentGearContainer = GetCorespondingGearConfigurationContainer()?.Clone();
                if (IsGearConfigured(gearwizard.CurrentGearContainer))
                {
                    // ToList iterates over a new list of the wizard's view models, so a change to
                    // the wizard's collection while IsInEdit is set does not break the loop.
                    foreach (var vm in gearwizard.WizardViewModels.ToList())
                    {
                        if (vm is ChildWizardViewModel cwvm)
                        {
                            cwvm.IsInEdit = true;
                        }
                    }
                    gearwizard.GoToLastElement();
                }
                else
                {
                    foreach (var vm in gearwizard.WizardViewModels.ToList())
                    {
                        if (vm is ChildWizardViewModel cwvm)
                        {
                            cwvm.IsInEdit = false;
                        }
                    }
                    gearwizard.GoToFirstElement();
                }
            }
            base.Activate();
        }

        /// <summary>
        /// Replaces the wrapper whenever the drive configuration changes, disposing the previous
        /// one first. The new wrapper wraps null when the slot is empty.
        /// </summary>
        protected override void DriveConfigurationChanged()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new Helpers.ElectricDrives.ConfigurationContainerWrappers.GearConfigurationContainerWrapper(GetCorespondingGearConfigurationContainer());
        }

        /// <summary>
        /// Rebuilds the wrapper before subscribing, so a part whose ConfiguredPart was cleared by
        /// DeregisterMessenger has a wrapper again once registered.
        /// </summary>
        protected override void RegisterMessenger()
        {
            ConfiguredPart?.Dispose();
            ConfiguredPart = new Helpers.ElectricDrives.ConfigurationContainerWrappers.GearConfigurationContainerWrapper(GetCorespondingGearConfigurationContainer());

            Messenger?.Register<Zallevia.Tool.Sdk.Messenger.Interfaces.DataMessageArgs<KeyValuePair<string, bool>>>(MessageTypeDefines.DriveConfigurationIsInApplyGearChanged,
                DriveConfigurationIsInApplyGearChangedMethod);
        }

        private void DriveConfigurationIsInApplyGearChangedMethod(Zallevia.Tool.Sdk.Messenger.Interfaces.DataMessageArgs<KeyValuePair<string, bool>> dataMessageArgs)
        {
            // All gear parts subscribe to the same message type, and only the part whose key
            // matches the message key reacts. The bool in the message is not used, because the
            // flag is re-read from DriveComponents.
            if (dataMessageArgs?.Data.Key == ComponentIdentifikationKey)
            {
                SetApplyingData();
            }
        }

        /// <summary>
        /// Reads the apply flag of this part's slot. An unknown key leaves ApplyingData unchanged,
        /// and a null DriveComponents sets it to false.
        /// </summary>
        protected override void SetApplyingData()
        {
            var key = ComponentIdentifikationKey;
            switch (key)
            {
                case "Gear1":
                    ApplyingData = DriveComponents?.IsInApplyGear1ConfigurationContainer ?? false;
                    break;
                case "Gear2":
                    ApplyingData = DriveComponents?.IsInApplyGear2ConfigurationContainer ?? false;
                    break;
                case "Gear3":
                    ApplyingData = DriveComponents?.IsInApplyGear3ConfigurationContainer ?? false;
                    break;
            }
        }

        /// <summary>
        /// Unsubscribes the same handler that RegisterMessenger added, then disposes and clears the
        /// wrapper, so the part holds no wrapper while deregistered.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<Zallevia.Tool.Sdk.Messenger.Interfaces.DataMessageArgs<KeyValuePair<string, bool>>>(MessageTypeDefines.DriveConfigurationIsInApplyGearChanged,
                DriveConfigurationIsInApplyGearChangedMethod);
            ConfiguredPart?.Dispose();
            ConfiguredPart = null;
        }
    }
}
