/*
 * Keeps trace records both in list order, for index access, and in a hashtable keyed by Id, for
 * lookup. Add, Clear and Remove update both stores together.
 */
using System;
using CollectionBase = System.Collections.CollectionBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public class TraceRecordCollection : CollectionBase
    {
        readonly System.Collections.Hashtable m_traceRecords = new System.Collections.Hashtable();

        public TraceRecord this[Int32 index]
        {
            get
            {
                return (TraceRecord)List[index];
            }
        }

        public bool HasVariables
        {
            get { return (List.Count > 0); }
        }

        /// <summary>
        /// The count is cast to a byte, so it wraps past 255 records.
        /// </summary>
        public byte Count { get { return (byte)base.Count; } }

        public void Add(TraceRecord record)
        {
            List.Add(record);
            // The record goes into the list first, then into the hashtable. A second record with
            // the same Id makes Hashtable.Add throw.
            m_traceRecords.Add(record.Id, record);
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing. Callers such as the record 14 lookup
        /// check for that.
        /// </summary>
        public TraceRecord GetTraceRecordById(ushort id)
        {
            if (m_traceRecords.Contains(id))
            {
                return (TraceRecord)m_traceRecords[id];
            }
            else
            {
                return null;
            }
        }

        public bool Contains(ushort id)
        {
            return m_traceRecords.Contains(id);
        }

        /// <summary>
        /// Clears the id map along with the list, so lookups do not return removed records.
        /// </summary>
        protected override void OnClear()
        {
            base.OnClear();
            m_traceRecords.Clear();
        }

        protected override void OnRemove(Int32 index, Object value)
        {
            // Reads the record at the index to find its Id before the list removes it.
            m_traceRecords.Remove(((TraceRecord)List[index]).Id);
            base.OnRemove(index, value);
        }
    }
}
