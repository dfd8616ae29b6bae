/*
 * Wizard base in which each page type is supplied as a type argument with a parameterless
 * constructor. GeneratePages creates one instance of each page in a fixed order: drive
 * configuration, application data, hardware switches, homing method, software limits, and assigns
 * that list to Pages.
 */
using Zallevia.Tool.Drives.DriveConfiguration.Messaging.Messages;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Logic.Extensions;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase;
using Zallevia.Tool.Drives.UIBase.Commands;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    public abstract class FirstSetupWizardViewModel<TTypeDriveConfigurationViewModel, TTypeApplicationDataViewModel, TTypeHardwareSwitchesViewModel,TTypeHomingMethodViewModel, TTypeSoftwareLimitsViewModel> : FirstSetupWizardViewModel
        where TTypeDriveConfigurationViewModel : DriveConfigurationViewModel, new()
        where TTypeApplicationDataViewModel : ApplicationDataViewModel, new()
        where TTypeHardwareSwitchesViewModel : WizardBasePageViewModel, IHardwareSwitchesViewModel,new()
        where TTypeHomingMethodViewModel : HomingMethodViewModel, new()
        where TTypeSoftwareLimitsViewModel : SoftwareLimitsViewModel, new()
    {
        #region Methods

        protected override void GeneratePages()
        {
            List<WizardBasePageViewModel> pages = new List<WizardBasePageViewModel>();

            // ForceSuspend is set to false only on the drive configuration page; the other pages
            // keep their defaults.
            pages.Add(new TTypeDriveConfigurationViewModel() {ForceSuspend = false});
            pages.Add(new TTypeApplicationDataViewModel());
            pages.Add(new TTypeHardwareSwitchesViewModel());
            pages.Add(new TTypeHomingMethodViewModel());
            pages.Add(new TTypeSoftwareLimitsViewModel());

            // Each call replaces Pages with a newly built list, so page instances from an earlier
            // call are no longer referenced here.
            Pages = pages;
        }

        #endregion
    }
}
