/*
 * Holds one diagnosis entry's level, state, timestamp and optional historic counter, with an
 * ordering and value equality. CompareTo sorts by level band, then newest first. Equals compares
 * all four fields, while GetHashCode mixes only level, state and timestamp, which still agrees
 * with Equals.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public class DiagnosisData : IComparable<DiagnosisData>
    {
        public EnumEntry Level { get; }
        public EnumEntry State { get; }
        public ulong Timestamp { get; }
        public uint? HistoricCounter { get; }

        public DiagnosisData(EnumEntry level, EnumEntry state, ulong timestamp, uint? historicCounter = null)
        {
            Level = level;
            State = state;
            Timestamp = timestamp;
            HistoricCounter = historicCounter;
        }

        public int CompareTo(DiagnosisData other)
        {
            // A null other sorts after this instance.
            if (other == null)
                return -1;
            // Level indices fall into three bands: below 16, exactly 16 or a null level, and above
            // 16. So 12 precedes 16 and 16 precedes 20.
            if (this.Level?.Index > 16 && !(other.Level?.Index > 16))
                return 1;
            if (!(this.Level?.Index > 16) && other.Level?.Index > 16)
                return -1;
            if (this.Level?.Index < 16 && !(other.Level?.Index < 16))
                return -1;
            if (!(this.Level?.Index < 16) && other.Level?.Index < 16)
                return 1;
            // Within one band the later timestamp comes first.
            if (Timestamp > other.Timestamp)
                return -1;
            if (Timestamp < other.Timestamp)
                return 1;
            else
                return 0;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DiagnosisData))
                return false;

            DiagnosisData diagnosisData = (DiagnosisData)obj;

            if (this.Level != diagnosisData.Level)
                return false;
            if (this.State != diagnosisData.State)
                return false;
            if (Timestamp != diagnosisData.Timestamp)
                return false;
            if (HistoricCounter != diagnosisData.HistoricCounter)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            int hash4 = 0;
            if (Level != null)
                hash4 = Level.GetHashCode();
            int hash3 = 0;
            if (State != null)
                hash3 = State.GetHashCode();
            var hash1 = Timestamp.GetHashCode();
            // HistoricCounter is left out, so entries differing only in it share a hash yet
            // compare unequal.
            return hash4 ^ hash1 ^ hash3;
        }
    }
}
