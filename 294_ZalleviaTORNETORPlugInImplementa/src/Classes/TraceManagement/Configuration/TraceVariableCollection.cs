using System.Collections;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    /// <summary>
    /// Handles a collection of trace variables
    /// </summary>
    public class TraceVariableCollection : CollectionBase
    {
        #region Members

        /// <summary>
        /// Index by id kept in step with List; ids must be unique.
        /// </summary>
        private readonly Hashtable m_traceVariables = new Hashtable();

        #endregion
 
        /// <summary>
        /// Gets the <see cref="TraceVariable"/> at the specified index.
        /// </summary>
        public TraceVariable this[int index]
        {
            get { return (TraceVariable)List[index]; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has variables.
        /// </summary>
        /// <value><c>true</c> if this instance has variables; otherwise, <c>false</c>.</value>
        public bool HasVariables
        {
            get { return List.Count > 0; }
        }

        /// <summary>
        /// Gets the number of trace variables.
        /// </summary>
        public byte Count
        {
            // Returns a byte because every file format stores the count in one byte. Above 255 the
            // value wraps.
            get { return (byte)base.Count; }
        }
 
        /// <summary>
        /// Adds the specified variable.
        /// </summary>
        /// <param name="variable">The trace variable.</param>
        public void Add(TraceVariable variable)
        {
            List.Add(variable);
            // Hashtable.Add throws on a duplicate id. In that case the item is taken out of List
            // again, so the two stay in step.
            try
            {
                m_traceVariables.Add(variable.Id, variable);
            }
            catch
            {
                InnerList.RemoveAt(InnerList.Count - 1);
                throw;
            }
        }
 
        /// <summary>
        /// Returns a trace variable from the collection by its id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>A <see cref="TraceVariable"/> value.</returns>
        public TraceVariable GetTraceVariableById(ushort id)
        {
            // Returns null when the id is unknown.
            return (TraceVariable)m_traceVariables[id];
        }
 
        public bool Contains(ushort id)
        {
            return m_traceVariables.Contains(id);
        }
 
        #region Overrides of CollectionBase
 
        protected override void OnClear()
        {
            base.OnClear();
            m_traceVariables.Clear();
        }

        /// <summary>
        /// The id is removed before the base call, while List[index] still holds the item.
        /// </summary>
        protected override void OnRemove(int index, object value)
        {
            m_traceVariables.Remove(((TraceVariable) List[index]).Id);
            base.OnRemove(index, value);
        }

        #endregion
    }
}
