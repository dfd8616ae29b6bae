/*
 * Tracks the license status of one device and exposes it as bindable properties for display.
 * UpdateStatus drives everything: it stores the license, counts activatable entries, derives State
 * from the ActionMask flags of all ticket entries, maps State to a command name and subtitle, and
 * then builds the dates and description text. UpdateDescription reads IsActivated, so it has to
 * run after DetermineState has set the status flags. Separately, the Steps collection is watched
 * so that CurrentStep always points at the first step whose IsActive is true.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Licensing;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Workflows
{
   public class RscLicenseStatus : BindableBase, IRscLicenseStatus
   {
      /// <summary>
      /// Ordered by what DetermineState checks first: Confirm flags win over Deactivate, which wins
      /// over Activate, and any entry with an empty mask yields Immutable.
      /// </summary>
      public enum StateEnum
      {
         /// <summary>
         /// data not yet received
         /// </summary>
         Unknown = 0,
         Activated,
         Deactivated,
         ConfirmationNeeded,

         /// <summary>
         /// Ticket contains an activated license entry that cannot be deactivated - e.g. license for privileged firm codes
         /// </summary>
         Immutable
      }

      private int _availableLicenses;
      private bool _isActivated;
      private bool _isDeactivated;
      private bool _isInProgress;
      private string _description;
      private bool _isStatusChecking;
      private bool _isActivating;
      private string _commandName;
      private bool _isEnabled;
      private string _subTitle;
      private StateEnum _state;
      private LicensingWorkflowStep _currentStep;
      private string _activationDate;
      private bool? _activationResult;
      private string _expirationDate;

      /// <summary>
      /// UpdateStatus runs before Device and Steps are assigned; it reads neither, so this order
      /// works.
      /// </summary>
      public RscLicenseStatus(LicenseItems license, IDevice device)
      {
         UpdateStatus(license);
         Device = device;

         Steps = new ObservableCollection<LicensingWorkflowStep>();
         // Subscribing here is what lets OnStepsCollectionChanged attach per-step handlers as
         // steps are added.
         Steps.CollectionChanged += OnStepsCollectionChanged;
      }
      
      public ObservableCollection<LicensingWorkflowStep> Steps { get; }

      public LicensingWorkflowStep CurrentStep
      {
         get => _currentStep;
         private set => SetProperty(ref _currentStep, value);
      }

      public LicenseItems License { get; private set; }
      
      public IDevice Device { get; }
      
      public StateEnum State
      {
         get => _state;
         protected set => SetProperty(ref _state, value);
      }

      public int AvailableLicenses
      {
         get => _availableLicenses;
         protected set => SetProperty(ref _availableLicenses, value);
      }

      public string CommandName
      {
         get => _commandName;
         protected set => SetProperty(ref _commandName, value);
      }

      public string Description
      {
         get => _description;
         protected set => SetProperty(ref _description, value);
      }

      public string Name => "License";

      /// <summary>
      /// IsStatusChecking, IsActivated, IsDeactivated and IsInProgress behave as one exclusive
      /// choice: setting any of them to true first clears the others named in its setter.
      /// </summary>
      public bool IsStatusChecking
      {
         get => _isStatusChecking;
         protected set
         {
            if (value)
            {
               IsActivated = IsDeactivated = IsInProgress = false;
            }
            SetProperty(ref _isStatusChecking, value);
         }
      }

      /// <summary>
      /// Clears the four status flags when set to true, but none of those setters clears
      /// IsActivating in return.
      /// </summary>
      public bool IsActivating
      {
         get => _isActivating;
         set
         {
            if (value)
            {
               IsStatusChecking = IsActivated = IsDeactivated = IsInProgress = false;
            }
            SetProperty(ref _isActivating, value);
         }
      }

      /// <summary>
      /// Determines that license status commands are enabled or not.
      /// This is false when license state is immutable or workflow is active
      /// (link can depends on this).
      /// </summary>
      public bool IsEnabled
      {
         get => _isEnabled;
         // While State is Immutable, any assignment stores false, so callers cannot re-enable the
         // commands.
         set => SetProperty(ref _isEnabled, State != StateEnum.Immutable ? value : false);
      }

      public bool IsActivated
      {
         get => _isActivated;
         protected set
         {
            if (value)
            {
               IsStatusChecking = IsDeactivated = IsInProgress = false;
            }
            SetProperty(ref _isActivated, value);
         }
      }

      public bool IsDeactivated
      {
         get => _isDeactivated;
         protected set
         {
            if (value)
            {
               IsStatusChecking = IsActivated = IsInProgress = false;
            }
            SetProperty(ref _isDeactivated, value);
         }
      }

      public bool IsInProgress
      {
         get => _isInProgress;
         protected set
         {
            if (value)
            {
               IsStatusChecking = IsActivated = IsDeactivated = false;
            }
            SetProperty(ref _isInProgress, value);
         }
      }

      /// <summary>
      /// Determines the point in time from which the support services are activated.
      /// </summary>
      public string ActivationDate
      {
         get => _activationDate;
         protected set
         {
            if (value == _activationDate)
               return;
            _activationDate = value;
            OnPropertyChanged(nameof(ActivationDate));
         }
      }

      /// <summary>
      /// Determines the endorsed expiration date.
      /// </summary>
      public string ExpirationDate
      {
         get => _expirationDate;
         protected set
         {
            if (value == _expirationDate)
               return;
            _expirationDate = value;
            OnPropertyChanged(nameof(ExpirationDate));
         }
      }

      /// <summary>
      /// This property is displayed beside the title.
      /// </summary>
      public string SubTitle
      {
         get => _subTitle;
         protected set => SetProperty(ref _subTitle, value);
      }

      /// <summary>
      /// <c>true</c> means that license was activated / deactivated without error, 
      /// <c>false</c> means that license (de-)activation failed and user intervention is needed, 
      /// <c>null</c> means that license (de-)activation is still ongoing.
      /// </summary>
      public bool? ActivationResult
      {
         get => _activationResult;
         set => SetProperty(ref _activationResult, value);
      }

      /// <summary>
      /// Update license status based on provided license data. Optionally, ticket ID and license ID can be
      /// provided to limit information displayed e.g. in the "Description" property.
      /// </summary>
      public void UpdateStatus(LicenseItems license, string ticketId = null, int? licenseId = null)
      {
         // License must be set first, because DetermineState and UpdateDescription read it instead
         // of taking a parameter.
         License = license;

         // Resets the other status flags, so the flag DetermineState sets afterwards is the only
         // one left true.
         IsStatusChecking = true;

         // Counts entries in every ticket that can be activated but do not also need confirmation;
         // with no tickets it yields 0. For example, ticket A holding [Activate, Activate|Confirm]
         // and ticket B holding [Deactivate] give 1.
         AvailableLicenses = license.Tickets?.SelectMany(e => e.Value).Count(v =>
            v.ActionMask.HasFlag(ActionMask.Activate) && !v.ActionMask.HasFlag(ActionMask.Confirm)) ?? 0;

         DetermineState();
         UpdateCommandAndSubTitle();

         UpdateDescription(ticketId, licenseId);
      }

      private void OnStepsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // Unhooking removed steps stops them from changing CurrentStep. Clearing the collection
         // supplies no OldItems, so this loop skips steps removed that way.
         if (e.OldItems != null)
         {
            foreach (LicensingWorkflowStep step in e.OldItems)
            {
               step.PropertyChanged -= OnStepPropertyChanged;
            }
         }

         if (e.NewItems != null)
         {
            foreach (LicensingWorkflowStep step in e.NewItems)
            {
               step.PropertyChanged += OnStepPropertyChanged;
            }
         }
         
         // Also runs on reorders and removals, because the first active step can change even when
         // no IsActive value does.
         RefreshCurrentStep();
      }

      private void OnStepPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         if (e.PropertyName == nameof(LicensingWorkflowStep.IsActive))
         {
            RefreshCurrentStep();
         }
      }

      private void RefreshCurrentStep()
      {
         // Collection order decides which step wins when several are active; the result is null
         // when none is.
         CurrentStep = Steps.FirstOrDefault(s => s.IsActive);
      }

      private void DetermineState()
      {
         // With no tickets the state stays Unknown and IsStatusChecking stays true from
         // UpdateStatus.
         if (License.Tickets == null || License.Tickets.Count == 0)
         {
            State = StateEnum.Unknown;
            return;
         }

         // Perform license state and command logic
         if (License.Tickets.Values.Any(x => x.Any(y => y.ActionMask.HasFlag(ActionMask.Confirm))))
         {
            // The first three branches apply only if no entry in any ticket has an empty mask. For
            // example, entries [Deactivate, Confirm] give ConfirmationNeeded, while [Deactivate,
            // None] skips every branch and reaches Immutable.
            if (!License.Tickets.Values.Any(x => x.Any(y => y.ActionMask == ActionMask.None)))
            {
               State = StateEnum.ConfirmationNeeded;
               // ConfirmationNeeded counts as not activated for the flags, so UpdateDescription
               // shows "-" for both dates.
               IsDeactivated = true;
               return;
            }
         }

         if (License.Tickets.Values.Any(x => x.Any(y => y.ActionMask.HasFlag(ActionMask.Deactivate))))
         {
            if (!License.Tickets.Values.Any(x => x.Any(y => y.ActionMask == ActionMask.None)))
            {
               State = StateEnum.Activated;
               IsActivated = true;
               return;
            }
         }

         if (License.Tickets.Values.Any(x => x.Any(y => y.ActionMask.HasFlag(ActionMask.Activate))))
         {
            if (!License.Tickets.Values.Any(x => x.Any(y => y.ActionMask == ActionMask.None)))
            {
               State = StateEnum.Deactivated;
               IsDeactivated = true;
               return;
            }
         }

         // If no entry matches any branch, for instance every mask has only flags not tested here,
         // State keeps its previous value.
         if (License.Tickets.Values.Any(x => x.Any(y => y.ActionMask == ActionMask.None)))
         {
            State = StateEnum.Immutable;

            // This is something we intend to block, not to be 100% transparent to the user. Setting 
            // IsActivated = false has no effect, we see the spinner if the license shows up
            IsActivated = true;
         }
      }

      private void UpdateCommandAndSubTitle()
      {
         switch (State)
         {
            case StateEnum.Activated:
               CommandName = "Deactivate";
               SubTitle = "License activated";
               break;
            case StateEnum.Deactivated:
               CommandName = "Activate";
               SubTitle = $"{AvailableLicenses} License(s) available";
               break;
            case StateEnum.ConfirmationNeeded:
               CommandName = "Confirm";
               SubTitle = "Confirmation needed";
               break;
            case StateEnum.Immutable:
               CommandName = "Deactivate";
               SubTitle = "License activated";
               // Must follow the State assignment in DetermineState, since the IsEnabled setter
               // checks State to force false.
               IsEnabled = false;
               break;
            // Unknown leaves CommandName at its previous value.
            default:
               SubTitle = "Unknown";
               break;
         }
      }

      private void UpdateDescription(string ticketId, int? licenseId)
      {
         // Retrieve latest activation time and earliest expiration date from all tickets
         var entries = ticketId != null
            ? License.Tickets[ticketId].AsEnumerable()
            : License.Tickets?.SelectMany(e => e.Value);

         // With no licenseId every entry passes the filter. The null-conditional keeps the list
         // null when there are no entries.
         var generalLicenseEntries = entries
            ?.Where(l => !licenseId.HasValue || l.LicenseId == licenseId.Value)
            .ToList();
         
         // Takes the latest activation across the filtered entries, with MinValue as the marker
         // for "no entries".
         var activationDate = generalLicenseEntries?.Any() == true ? generalLicenseEntries.Max(v => v.ActivationTime) : DateTime.MinValue;
         // Not activated gives "-". Activated but with no entries gives "unknown". Otherwise the
         // date is formatted in full, including the time.
         ActivationDate = !IsActivated
            ? "-"
            : activationDate == DateTime.MinValue ? "unknown" : activationDate.ToString();

         // Takes the earliest expiration, so with entries expiring on two dates the sooner one is
         // shown; MaxValue marks "no entries".
         var expirationDate = generalLicenseEntries?.Any() == true ? generalLicenseEntries.Min(v => v.ExpirationDate) : DateTime.MaxValue;
         ExpirationDate = !IsActivated || expirationDate == DateTime.MaxValue 
            ? "-" 
            : expirationDate.ToShortDateString();

         // Looks at all tickets even when ticketId was given, and picks the first ticket holding
         // an activated, confirmable or empty-mask entry. If none qualifies, the default pair
         // makes the key null.
         var ticketIdOfFirstActivatedEntry = License.Tickets?.FirstOrDefault(p =>
            p.Value.Any(v => v.ActionMask.HasFlag(ActionMask.Deactivate) || v.ActionMask.HasFlag(ActionMask.Confirm) || v.ActionMask == ActionMask.None)).Key;

         string basicDescription = IsActivated
            ? string.Format(Resources.SuiteCore_LicenseLicenseDescriptionStatusActivated)
            : string.Format(Resources.SuiteCore_LicenseLicenseDescriptionStatusNotActivated);

         // Lists every ticket that has any Activate entry, one per line. That includes tickets
         // whose entries also need confirmation, which AvailableLicenses leaves out of its count.
         string remainingTickets = AvailableLicenses > 0 
            ? $"{Resources.SuiteCore_LicenseLicenseDescriptionRemaining}:\r\n{string.Join(",\r\n", License.Tickets?.Where(p => p.Value.Any(v => v.ActionMask.HasFlag(ActionMask.Activate))).Select(p => p.Key) ?? new string[]{})}" 
            : string.Empty;

         // Arguments are positional, so their order must match the numbered placeholders in the
         // resource format string.
         Description = string.Format(
            Resources.SuiteCore_LicenseLicenseDescription,
            License.Name,
            ticketIdOfFirstActivatedEntry,
            License.ContainerId,
            License.ContainerName,
            License.CmactId,
            License.FirmCode,
            License.ItemId,
            ActivationDate,
            basicDescription,
            AvailableLicenses,
            remainingTickets);
      }
   }
}
