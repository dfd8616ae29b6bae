/*
 * Finds the most severe AP diagnosis across devices. It first reduces each device's list to one
 * entry, then compares those entries across devices, using GetMoreSevereDiagnosis for every
 * pairwise step. A higher status byte wins, except that StatusIgnoredForComparison loses to any
 * different status. Between two equal statuses, a module diagnostic beats a user diagnostic.
 * GetNotificationType separately maps a status to error, warning or info.
 */
using System;
using System.Collections.Generic;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Engp.Methods.AP.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Helper
{
    internal static class DiagnosisHelper
    {
        /// <summary>
        /// This status loses to any other status even though its byte value is the highest of these
        /// constants. Two entries that both have it fall into the equal-status branch instead.
        /// </summary>
        private const ApDiagnosisStatus StatusIgnoredForComparison = (ApDiagnosisStatus)128;
        private const ApDiagnosisStatus ErrorNotificationStatus = (ApDiagnosisStatus)8;
        private const ApDiagnosisStatus HigherWarningNotificationStatus = (ApDiagnosisStatus)4;
        private const ApDiagnosisStatus LowerWarningNotificationStatus = (ApDiagnosisStatus)2;

        public static Tuple<IApDevice, ApDiagnosis> GetMostSevereDiagnosis(IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>> diagnosis)
        {
            // Stays null for an empty sequence. A device with an empty list contributes a null
            // diagnosis, which GetMoreSevereDiagnosis(null, x) replaces with x from any later
            // device.
            Tuple<IApDevice, ApDiagnosis> mostSevereDiagnosis = null;
            foreach (KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>> deviceDiagnosis in diagnosis)
            {
                IApDevice apDevice = deviceDiagnosis.Key;
                ApDiagnosis apDiagnosisDefinitions = GetMostSevereDiagnosis(deviceDiagnosis.Value);

                if (mostSevereDiagnosis is null)
                {
                    mostSevereDiagnosis = new Tuple<IApDevice, ApDiagnosis>(apDevice, apDiagnosisDefinitions);
                    continue;
                }

                ApDiagnosis moreSevereDiagnosis = GetMoreSevereDiagnosis(mostSevereDiagnosis.Item2, apDiagnosisDefinitions);

                // The comparison is by reference, so a later device replaces the current one only
                // when its entry is the instance returned. On a full tie, left is returned and the
                // earlier device is kept.
                if (ReferenceEquals(moreSevereDiagnosis, apDiagnosisDefinitions))
                {
                    mostSevereDiagnosis = new Tuple<IApDevice, ApDiagnosis>(apDevice, apDiagnosisDefinitions);
                }
            }

            return mostSevereDiagnosis;
        }

        private static ApDiagnosis GetMostSevereDiagnosis(IEnumerable<ApDiagnosis> diagnosisDefinitions)
        {
            ApDiagnosis moreSevereDiagnosis = null;
            foreach (ApDiagnosis diagnosisDefinition in diagnosisDefinitions)
            {
                if (moreSevereDiagnosis is null)
                {
                    moreSevereDiagnosis = diagnosisDefinition;
                    continue;
                }

                ApDiagnosis newMoreSevereDiagnosis = GetMoreSevereDiagnosis(moreSevereDiagnosis, diagnosisDefinition);

                // Keeps the earlier entry on ties, and returns null when the list is empty.
                if (ReferenceEquals(newMoreSevereDiagnosis, diagnosisDefinition))
                {
                    moreSevereDiagnosis = diagnosisDefinition;
                }
            }

            return moreSevereDiagnosis;
        }

        public static ApDiagnosis GetMoreSevereDiagnosis(ApDiagnosis left, ApDiagnosis right)
        {
            if (left is null)
            {
                return right;
            }

            if (right is null)
            {
                return left;
            }

            byte statusLeft = (byte)left.ApDeviceDiagnosisEntry.Status;
            byte statusRight = (byte)right.ApDeviceDiagnosisEntry.Status;
            // For example, with equal statuses, a user diagnostic on the left and a module
            // diagnostic on the right returns right. With any other mix, left is returned.
            if (statusLeft == statusRight)
            {
                // 1. Prefer module diagnostic over user diagnostic
                // 2. But if 2 module diagnostics or 2 user diagnostics return left
                if ((!left.ApDeviceDiagnosisEntry.IsModuleDiagnostic || !right.ApDeviceDiagnosisEntry.IsModuleDiagnostic) 
                    && right.ApDeviceDiagnosisEntry.IsModuleDiagnostic)
                {
                    return right;
                }

                return left;
            }

            if (left.ApDeviceDiagnosisEntry.Status == StatusIgnoredForComparison)
            {
                return right;
            }

            if (right.ApDeviceDiagnosisEntry.Status == StatusIgnoredForComparison)
            {
                return left;
            }

            // For example, left 4 and right 8 returns right. Left 128 and right 2 never reaches
            // this line, because the ignored-status check already returns right.
            if (statusLeft > statusRight)
            {
                return left;
            }

            return right;
        }

        /// <summary>
        /// Any status other than 8, 4 or 2, including 128, maps to Info.
        /// </summary>
        public static NotificationType GetNotificationType(ApDiagnosisStatus status)
        {
            switch (status)
            {
                case ErrorNotificationStatus:
                    return NotificationType.Error;

                case HigherWarningNotificationStatus:
                case LowerWarningNotificationStatus:
                    return NotificationType.Warning;

                default:
                    return NotificationType.Info;
            }
        }
    }
}
