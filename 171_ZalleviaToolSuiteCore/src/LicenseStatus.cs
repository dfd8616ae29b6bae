/*
 * Holds the bindable state of one license on one device. The license, identifier string and device
 * are fixed at construction, with only License replaceable afterwards. The constructor also
 * creates an empty step list. The command name, description and status flags raise change
 * notification through SetProperty, so bound views update when they change. Nothing in the class
 * links the flags to each other: activating, activated, deactivated, in-progress and enabled can
 * each hold any combination.
 */
using System;
using System.CodeDom;
using System.Collections.ObjectModel;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.Core.Licensing;
using Zallevia.ToolSuite.Core.Workflows;

namespace Zallevia.ToolSuite.Core
{
    public class LicenseStatus : BindableBase
    {
        public LicenseStatus(License license, string ticketId, Device device)
        {
            License = license;
            TicketId = ticketId;
            Device = device;
            // Steps has only a getter, so callers fill this one collection instead of replacing
            // it, and bindings to it stay valid.
            Steps = new ObservableCollection<Step>();
        }

        public ObservableCollection<Step> Steps { get; }

        /// <summary>
        /// License and LicenseVersion use plain auto-properties, so assigning them raises no change
        /// notification, unlike the flag properties below.
        /// </summary>
        public License License { get; set; }

        public Version LicenseVersion { get; set; }
        public string TicketId { get; }
        public Device Device { get; }
        string _commandName;
        public string CommandName
        {
            get => _commandName;
            set => SetProperty(ref _commandName, value, nameof(CommandName));
        }

        string _description;
        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value, nameof(Description));
        }

        /// <summary>
        /// nameof(License) is evaluated at compile time, so Name is always the text "License"
        /// whatever license is assigned.
        /// </summary>
        public string Name => nameof(License);

        bool _isStatusChecking;
        public bool IsStatusChecking
        {
            get => _isStatusChecking;
            set => SetProperty(ref _isStatusChecking, value, nameof(IsStatusChecking));
        }

        bool _isActivating;
        public bool IsActivating
        {
            get => _isActivating;
            set => SetProperty(ref _isActivating, value, nameof(IsActivating));
        }

        bool _isEnabled;
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value, nameof(IsEnabled));
        }

        bool _isActivated;
        public bool IsActivated
        {
            get => _isActivated;
            set => SetProperty(ref _isActivated, value, nameof(IsActivated));
        }


        bool _isDeactivated;
        public bool IsDeactivated
        {
            get => _isDeactivated;
            set => SetProperty(ref _isDeactivated, value, nameof(IsDeactivated));
        }

        bool _isInProgress;
        public bool IsInProgress
        {
            get => _isInProgress;
            set => SetProperty(ref _isInProgress, value, nameof(IsInProgress));
        }
    }
}
