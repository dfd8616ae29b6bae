/*
 * Carries the state of one firmware operation step to event handlers: item type, step name, extra
 * text, step and overall progress values, and a creation timestamp. A handler can request
 * cancellation through Cancel only when the sender built the event with canceling set; otherwise
 * the request is dropped.
 */
using System;

using Serializer=Zallevia.Firmware.Base.Serialization.ObjectSerializer;

namespace Zallevia.Firmware.Base
{
    using Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces;
    
    public class FirmwareEventArgs : EventArgs, IFirmwareEventArgs
    {
        #region constructors
        public FirmwareEventArgs(ItemTypes type, string stepName, string additionalInfo, double step, double overallstep)
        {
            this.type = type;
            // Stamped with local time when the args are built, not when a handler reads them.
            this.dateTime = DateTime.Now;
            this.stepName = stepName;
            this.step = step;
            this.additionalInfo = additionalInfo;
            this.overallstep = overallstep;
            this.canceling = false;
            this.cancel = false;
        }
        
        public FirmwareEventArgs(ItemTypes type, string stepName, string additionalInfo, double step, double overallstep,
                                 bool canceling)
            : this(type, stepName, additionalInfo, step, overallstep)
        {
            this.canceling = canceling;
        }
        #endregion
        
        #region members
        
        ItemTypes type;
        DateTime dateTime;
        string stepName;
        string additionalInfo;
        double step;
        double overallstep;
        bool canceling;
        bool cancel;
        #endregion
        #region properties
        public DateTime DateTime { get { return this.dateTime; } }
        
        public string StepName { get { return this.stepName; } }
        
        public string AdditionalInfo { get { return this.additionalInfo; } }
        
        public double Step { get { return this.step; } }
        /// <summary>
        /// OverallStep is the only value that can be changed after construction.
        /// </summary>
        public double OverallStep { get { return this.overallstep; } set { this.overallstep = value; } }
        
        public ItemTypes ItemType { get { return this.type; } }
        
        public bool Canceling { get { return this.canceling; } }
        
        /// <summary>
        /// Writes are ignored unless canceling was true at construction, so Cancel stays false on
        /// events that cannot be canceled.
        /// </summary>
        public bool Cancel { get { return this.cancel; } set { if (this.canceling) this.cancel = value; } }
        #endregion
    }
}
