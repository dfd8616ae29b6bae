/*
 * Pairs a diagnosis identifier and its data with a list of numeric message arguments. Ordering
 * defers wholly to DiagnosisData.CompareTo, so the identifier and arguments never change sort
 * position. Equality compares identifier and data with object.Equals and the argument lists
 * element by element. GetHashCode picks a formula by which parts are present, so null parts or an
 * empty list add nothing.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public class DiagnosisMessage :  IComparable<DiagnosisMessage>
    {
        public DiagnosisIdentifier DiagnosisIdentifier { get; }
        public DiagnosisData DiagnosisData { get; }
        public List<ulong> DiagnosisMessageArgs { get; }

        public DiagnosisMessage(DiagnosisIdentifier diagnosisIdentifier, DiagnosisData diagnosisData, List<ulong> diagnosisMessageArgs)
        {
            DiagnosisIdentifier = diagnosisIdentifier;
            DiagnosisData = diagnosisData;
            DiagnosisMessageArgs = diagnosisMessageArgs;
        }

        public int CompareTo(DiagnosisMessage other)
        {
            // A null DiagnosisData on this side compares as the mirror of the other side's data
            // compared against null, and equal when both are null.
            if (DiagnosisData == null && other?.DiagnosisData != null)
                return -Math.Sign(other.DiagnosisData.CompareTo(DiagnosisData));
            // A present DiagnosisData compared with a missing one returns -1, so messages with
            // data sort before messages without data or a null other.
            if (DiagnosisData != null && DiagnosisData.CompareTo(other?.DiagnosisData) != 0)
                return DiagnosisData.CompareTo(other?.DiagnosisData);
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DiagnosisMessage))
                return false;
            var otherMsg = (DiagnosisMessage)obj;

            // object.Equals accepts nulls on either side, so two null identifiers count as equal.
            if (!object.Equals(DiagnosisIdentifier, otherMsg.DiagnosisIdentifier))
                return false;            
            if (!object.Equals(DiagnosisData, otherMsg.DiagnosisData))
                return false;            
            // A null list matches only another null list; an empty list does not count as null
            // here.
            if (DiagnosisMessageArgs == null && otherMsg.DiagnosisMessageArgs != null)
                return false;
            if (DiagnosisMessageArgs != null && otherMsg.DiagnosisMessageArgs == null)
                return false;
            // Order matters, so [1, 2] and [2, 1] differ.
            if (DiagnosisMessageArgs != null && otherMsg.DiagnosisMessageArgs != null)
                if (!DiagnosisMessageArgs.SequenceEqual(otherMsg.DiagnosisMessageArgs))
                    return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The list adds the truncated average of its elements' hash codes, e.g. hashes 1 and 2
            // average 1.5 and add 1. Equal sequences give equal averages, so the hash agrees with
            // Equals.
            if (DiagnosisIdentifier != null && DiagnosisData != null && DiagnosisMessageArgs != null && DiagnosisMessageArgs.Count > 0)
                return DiagnosisIdentifier.GetHashCode() ^ DiagnosisData.GetHashCode() ^ (int)DiagnosisMessageArgs.Average(x => x.GetHashCode());
            if (DiagnosisIdentifier == null && DiagnosisData != null && DiagnosisMessageArgs != null && DiagnosisMessageArgs.Count > 0)
                return DiagnosisData.GetHashCode() ^ (int)DiagnosisMessageArgs.Average(x => x.GetHashCode());
            if (DiagnosisIdentifier != null && DiagnosisData == null && DiagnosisMessageArgs != null && DiagnosisMessageArgs.Count > 0)
                return DiagnosisIdentifier.GetHashCode() ^ (int)DiagnosisMessageArgs.Average(x => x.GetHashCode());
            if (DiagnosisIdentifier != null && DiagnosisData != null && (DiagnosisMessageArgs == null || DiagnosisMessageArgs.Count <= 0))
                return DiagnosisIdentifier.GetHashCode() ^ DiagnosisData.GetHashCode();
            if (DiagnosisIdentifier == null && DiagnosisData == null && DiagnosisMessageArgs != null && DiagnosisMessageArgs.Count > 0)
                return (int)DiagnosisMessageArgs.Average(x => x.GetHashCode());
            if (DiagnosisIdentifier == null && DiagnosisData != null && (DiagnosisMessageArgs == null || DiagnosisMessageArgs.Count <= 0))
                return DiagnosisData.GetHashCode();
            // Falls through to 0 only when identifier and data are both null and the list is null
            // or empty.
            if (DiagnosisIdentifier != null && DiagnosisData == null && (DiagnosisMessageArgs == null || DiagnosisMessageArgs.Count <= 0))
                return DiagnosisIdentifier.GetHashCode();
            else return 0;
        }
    }
}
