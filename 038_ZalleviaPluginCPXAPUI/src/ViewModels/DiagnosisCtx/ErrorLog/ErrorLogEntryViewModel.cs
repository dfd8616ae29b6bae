/*
 * Wraps one AP error log entry together with its diagnosis definition for display, turning the
 * entry's raw fields into text for a list or grid. The values taken from the entry are the
 * timestamp, index, address, event, status and origin. Each reads the entry behind a null guard
 * and falls back to empty, null or Unknown text when no entry is set. Name, Description and
 * DiagnosisAddress come from the definition instead. Instances sort by the entry's Index through
 * both CompareTo overloads.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.ErrorLog
{
    public class ErrorLogEntryViewModel : ObservableBase, IComparable<ErrorLogEntryViewModel>, IComparable
    {
        /// <summary>
        /// Backing field for DiagnosticTraceEntry; Origin and both CompareTo overloads read it
        /// directly rather than through the property.
        /// </summary>
        private ApErrorLogEntry _diagnosticTraceEntry;

        public ErrorLogEntryViewModel(IDiagnosisDefinition diagnosisDefinition, ApErrorLogEntry diagnosticTraceEntry)
        {
            DiagnosisDefinition = diagnosisDefinition;
            _diagnosticTraceEntry = diagnosticTraceEntry;
        }

        public IDiagnosisDefinition DiagnosisDefinition { get; private set; }

        public ApErrorLogEntry DiagnosticTraceEntry
        {
            get { return _diagnosticTraceEntry; }
            // Only this property is notified here; no separate notification is raised for the
            // values that read the entry, such as TimestampText, StatusCategory or OriginText.
            set
            {
                _diagnosticTraceEntry = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Empty string when no entry is set; otherwise the timestamp's default ToString
        /// formatting.
        /// </summary>
        public string TimestampText => DiagnosticTraceEntry == null ? "" : DiagnosticTraceEntry.Timestamp.ToString();

        public int? Index => DiagnosticTraceEntry?.Index;

        public ushort? ApAddress => DiagnosticTraceEntry?.ApAddress;

        public ErrorLogEntryEventType? ErrorLogEvent => DiagnosticTraceEntry?.ErrorLogEvent;

        public string ErrorLogEntryEventTypeText
        {
            get
            {
                // A null ErrorLogEvent, which comes from a missing entry, also lands in the
                // default branch and shows Unknown. These labels are fixed strings, unlike the
                // LocalizedTexts used for status and origin.
                switch (ErrorLogEvent)
                {
                    case ErrorLogEntryEventType.Appears:
                        return "Appears";
                    case ErrorLogEntryEventType.Disappears:
                        return "Disappears";
                    case ErrorLogEntryEventType.Inform:
                        return "Inform";
                    case ErrorLogEntryEventType.Raise:
                        return "Raise";
                    case ErrorLogEntryEventType.Resolve:
                        return "Resolve";
                    case ErrorLogEntryEventType.Singleshot:
                        return "Singleshot";
                    default:
                        return "Unknown";
                }
            }
        }

        /// <summary>
        /// With no entry, the status falls back to Unknown, which StatusCategory shows through
        /// its default branch.
        /// </summary>
        public ApErrorLogStatus DiagnosisStatus =>
            DiagnosticTraceEntry?.Severity ?? ApErrorLogStatus.Unknown;

        public string StatusCategory
        {
            get
            {
                switch (DiagnosisStatus)
                {
                    case ApErrorLogStatus.Notification:
                        return LocalizedTexts.ApDiagnosisStatus_Notification;
                    case ApErrorLogStatus.Info:
                        return LocalizedTexts.ApDiagnosisStatus_Info;
                    case ApErrorLogStatus.Warning:
                        return LocalizedTexts.ApDiagnosisStatus_Warning;
                    case ApErrorLogStatus.Maintenance:
                        return LocalizedTexts.ApDiagnosisStatus_Maintenance;
                    case ApErrorLogStatus.Error:
                        return LocalizedTexts.ApDiagnosisStatus_Error;
                    default:
                        return LocalizedTexts.ApDiagnosisStatus_Undefined;
                }
            }
        }

        public Zallevia.ProductDefinition.Interfaces.Addresses.IDiagnosisAddress DiagnosisAddress => DiagnosisDefinition?.Address;

        public string Name => DiagnosisDefinition?.Name.Value;

        /// <summary>
        /// With no entry, the origin falls back to Unknown, which OriginText shows as the unknown
        /// origin.
        /// </summary>
        public ErrorLogEntryOrigin Origin =>
            _diagnosticTraceEntry?.Origin ?? ErrorLogEntryOrigin.Unknown;

        public string OriginText
        {
            get
            {
                // The submodule and channel branches append ChannelsSubmodules in parentheses and
                // dereference DiagnosticTraceEntry without a null check. A missing entry makes
                // Origin Unknown, so only the default branch can be reached in that case.
                switch (Origin)
                {
                    case ErrorLogEntryOrigin.System:
                        return LocalizedTexts.ApDiagnosisOrigin_System;
                    case ErrorLogEntryOrigin.Module:
                        return LocalizedTexts.ApDiagnosisOrigin_Module;
                    case ErrorLogEntryOrigin.Master:
                        return LocalizedTexts.ApDiagnosisOrigin_Master;
                    case ErrorLogEntryOrigin.Submodule:
                        return $"{LocalizedTexts.ApDiagnosisOrigin_SubModule} ({DiagnosticTraceEntry.ChannelsSubmodules})";
                    case ErrorLogEntryOrigin.Device:
                        return LocalizedTexts.ApDiagnosisOrigin_Device;
                    case ErrorLogEntryOrigin.ChannelIn:
                        return $"{LocalizedTexts.ApDiagnosisOrigin_InputChannel} ({DiagnosticTraceEntry.ChannelsSubmodules})";
                    case ErrorLogEntryOrigin.ChannelOut:
                        return $"{LocalizedTexts.ApDiagnosisOrigin_OutputChannel} ({DiagnosticTraceEntry.ChannelsSubmodules})";
                    case ErrorLogEntryOrigin.ChannelInOut:
                        return $"{LocalizedTexts.ApDiagnosisOrigin_ChannelInOut} ({DiagnosticTraceEntry.ChannelsSubmodules})";
                    default:
                        return LocalizedTexts.ApDiagnosisOrigin_Unknown;
                }
            }
        }

        public string Description => DiagnosisDefinition?.Description.Value;

        /// <summary>
        /// After disposal the definition is cleared, so Name, Description and DiagnosisAddress
        /// return null, while the entry and every value read from it stay available.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            DiagnosisDefinition = null;
        }


        /// <summary>
        /// Orders by the entry's Index ascending: Index 3 against 5 gives -1, 5 against 3 gives 1,
        /// and equal indexes give 0. A null other returns -1, placing this instance before it.
        /// </summary>
        public int CompareTo(ErrorLogEntryViewModel other)
        {
            if (other == null)
            {
                return -1;
            }

            if (other._diagnosticTraceEntry.Index > _diagnosticTraceEntry.Index)
            {
                return -1;
            }

            return _diagnosticTraceEntry.Index > other._diagnosticTraceEntry.Index ? 1 : 0;
        }

        /// <summary>
        /// Non-generic path used by untyped sorting. Anything that is not an
        /// ErrorLogEntryViewModel, null included, compares as -1 without any Index check.
        /// </summary>
        public int CompareTo(object obj)
        {
            return obj is ErrorLogEntryViewModel viewModel ? CompareTo(viewModel) : -1;
        }
    }
}
