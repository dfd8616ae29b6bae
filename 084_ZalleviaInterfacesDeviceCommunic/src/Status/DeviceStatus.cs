namespace Zallevia.Interfaces.DeviceCommunication.Status
{
    /// <summary>
    ///   Holds device status part of status doc, Has to be initialized after devices Init complete.
    /// </summary>
    public class DeviceStatus
    {
        /// <summary>
        /// Raw status word taken as given; all bit properties except Stop and Warning decode it on
        /// each read.
        /// </summary>
        private readonly long _deviceStatusValue;
        private readonly bool _stop;
        private readonly bool _warning;

        public bool EnableOperation
        {
            get
            {
                return (_deviceStatusValue & 0x0004) != 0;
            }
        }

    
        /// <summary>
        /// Get function to check if the device is in stop mode.
        /// </summary>
        public bool Stop
        {
            get
            {
                return _stop;
            }
        }

        /// <summary>
        /// Get function to check if the device is in ready mode.
        /// </summary>
        public bool Ready
        {
            get
            {
                // Ready needs the low four bits to be exactly 0111, so the error bit 0x0008 being
                // set makes Ready false.
                return (_deviceStatusValue & 0x000f) == 0x0007;
            }
        }

        /// <summary>
        /// Get function to check if the device has reached its target.
        /// </summary>
        public bool MotionComplete
        {
            get
            {
                return (_deviceStatusValue & 0x0400) != 0;
            }
        }

        public bool Error
        {
            get
            {
                return (_deviceStatusValue & 0x0008) != 0;
            }
        }
  
        public bool Warning
        {
            get
            {
                return _warning;
            }
        }

        /// <summary>
        /// Stop and Warning are decoded once here; only the CAN status value is kept whole.
        /// </summary>
        public DeviceStatus(long statusCanValue, long statusMtxValue, long warningValue)
        {
            _deviceStatusValue = statusCanValue;
            // Stop is true when bit 0x00200000 of the MTX status is clear, so a zero value reads
            // as stopped.
            _stop = (statusMtxValue & 0x00200000) == 0;
            _warning = (warningValue & 0x00010000) != 0;
        }
}
}
