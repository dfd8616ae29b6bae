/*
 * Wraps one ApDiagnosis for display, passing through its name, description and address and mapping
 * its status and origin to localized texts. A null message or an unmapped value falls back to the
 * Undefined or Unknown text. Guideline lines come from the diagnosis definition and are cached on
 * first success. Instances order by status and then by origin, and disposal sets the wrapped
 * message to null so the derived values return their defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.Plugin.CPX_AP.Localization;


namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.DeviceStatus
{
    public class DiagnosisMessageViewModel : ObservableBase, IComparable<DiagnosisMessageViewModel>, IComparable
    {
        #region Private fields

        private ApDiagnosis _apDiagnosis;
        private ObservableCollection<string> _guideline;

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter raises a change only for DiagnosisMessage, not for derived properties such as
        /// Name, StatusCategory or OriginText.
        /// </summary>
        public ApDiagnosis DiagnosisMessage
        {
            get => this._apDiagnosis;
            set
            {
                this._apDiagnosis = value;
                this.OnPropertyChanged(nameof(this.DiagnosisMessage));
            }
        }

        /// <summary>
        /// A null message yields Undefined, which StatusCategory maps to its default text.
        /// </summary>
        public ApDiagnosisStatus DiagnosisStatus => DiagnosisMessage?.DiagnosisStatus ?? ApDiagnosisStatus.Undefined;

        public string StatusCategory
        {
            get
            {
                switch (DiagnosisStatus)
                {
                    case ApDiagnosisStatus.Info:
                        return LocalizedTexts.ApDiagnosisStatus_Info;
                    case ApDiagnosisStatus.Maintenance:
                        return LocalizedTexts.ApDiagnosisStatus_Maintenance;
                    case ApDiagnosisStatus.Warning:
                        return LocalizedTexts.ApDiagnosisStatus_Warning;
                    case ApDiagnosisStatus.Error:
                        return LocalizedTexts.ApDiagnosisStatus_Error;
                    case ApDiagnosisStatus.SeverityChanged:
                        return LocalizedTexts.ApDiagnosisStatus_SeverityChanged;
                    default:
                        return LocalizedTexts.ApDiagnosisStatus_Undefined;
                }
            }
        }

        public IDiagnosisAddress DiagnosisAddress => DiagnosisMessage?.DiagnosisAddress;

        public string Name => DiagnosisMessage?.Name;

        /// <summary>
        /// A null message yields Unknown, so OriginText falls to its default branch.
        /// </summary>
        public ApDiagnosisOrigin Origin => DiagnosisMessage?.Origin ?? ApDiagnosisOrigin.Unknown;

        public string OriginText
        {
            get
            {
                switch (Origin)
                {
                    case ApDiagnosisOrigin.Module:
                        return LocalizedTexts.ApDiagnosisOrigin_Module;
                    case ApDiagnosisOrigin.SubModule:
                        return LocalizedTexts.ApDiagnosisOrigin_SubModule;
                    case ApDiagnosisOrigin.InputChannel:
                        return LocalizedTexts.ApDiagnosisOrigin_InputChannel;
                    case ApDiagnosisOrigin.OutputChannel:
                        return LocalizedTexts.ApDiagnosisOrigin_OutputChannel;
                    default:
                        return LocalizedTexts.ApDiagnosisOrigin_Unknown;
                }
            }
        }

        public string Description => DiagnosisMessage?.Description;

        public ObservableCollection<string> GuideLine
        {
            get
            {
                // Stays null and is retried on each get while the message, the definition or its
                // guidelines are missing. Once built, the collection is returned even after the
                // message is set to null.
                if (_guideline == null && DiagnosisMessage?.DiagnosisDefinition?.GetGuideLines() is IEnumerable<string> guideLines)
                {
                    _guideline = new ObservableCollection<string>(guideLines);
                }

                return _guideline;
            }
        }

        #endregion


        public DiagnosisMessageViewModel(ApDiagnosis apDiagnosis)
        {
            // Assigns the field directly, so no change notification is raised during construction.
            this._apDiagnosis = apDiagnosis;
        }

        #region Base members

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Clearing through the property raises PropertyChanged, after which the derived
            // properties return null or their fallback values.
            DiagnosisMessage = null;
        }

        #endregion


        #region IComparable

        /// <summary>
        /// Compares the enums by value, so the lower status sorts first, with ties broken by the
        /// lower origin. For example, two entries with the same status are ordered by Origin. A
        /// null other returns -1, so non-null entries come before null.
        /// </summary>
        public int CompareTo(DiagnosisMessageViewModel other)
        {
            if (other == null)
            {
                return -1;
            }

            if (other.DiagnosisStatus > DiagnosisStatus)
            {
                return -1;
            }

            if (DiagnosisStatus > other.DiagnosisStatus)
            {
                return 1;
            }

            if (other.DiagnosisStatus == DiagnosisStatus)
            {
                if (other.Origin > Origin)
                {
                    return -1;
                }

                if (Origin > other.Origin)
                {
                    return 1;
                }

                return 0;
            }

            return 0;
        }

        public int CompareTo(object obj)
        {
            // A null obj or an object of another type returns -1, so this instance sorts before
            // it.
            return (obj as DiagnosisMessageViewModel) is DiagnosisMessageViewModel diagnosisMessageViewModel ? this.CompareTo(diagnosisMessageViewModel) : -1;
        }
        #endregion
    }
}
