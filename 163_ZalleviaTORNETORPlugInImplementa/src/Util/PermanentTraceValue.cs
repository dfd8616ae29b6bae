using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// This type represents a value that is recorded by the permanent trace display.
    /// </summary>
    public class PermanentTraceValue
    {
        /// <summary>
        /// Points in time if this value has been written to the permanent trace collection.
        /// </summary>
        private DateTime creationTime;
        /// <summary>
        /// The value that has been written to the collection.
        /// </summary>
        private Object traceValue;

        /// <summary>
        /// Gets the points in time if this value has been was written to the permanent trace collection.
        /// </summary>
        public DateTime CreationTime
        {
            // Local time taken when the object was built, not when it was added to any collection.
            get
            {
                return this.creationTime;
            }
        }

        /// <summary>
        /// Gets the value that was written to the permanent trace collection.
        /// </summary>
        public Object TraceValue
        {
            // Stored as object and returned unchanged, so the caller has to know the real type.
            get
            {
                return this.traceValue;
            }
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="PermanentTraceValue"/>.
        /// </summary>
        /// <param name="traceValue">A trace value.</param>
        public PermanentTraceValue(Object traceValue)
        {
            // DateTime.Now is local time and can jump on daylight saving changes, so ordering by
            // it may not be strictly increasing.
            this.creationTime = DateTime.Now;
            this.traceValue = traceValue;
        }
    }
}
