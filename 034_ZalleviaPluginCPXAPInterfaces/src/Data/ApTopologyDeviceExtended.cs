using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.SuiteUI.PlugInSide.Annotations;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Stores all SetDevice data
    /// </summary>
    public class ApTopologyDeviceExtended : ApTopologyDevice
    {

        // bus counters read from logbuch values
        private ushort[,] _log_data_crc_error_counter;

        private ushort[,] _log_data_max_evm;

        private uint[] _log_data_uptime;

        private uint[] _log_data_time;


        /// <summary>
        /// Initializes a new instance of the <see cref="ApTopologyDeviceExtended"/> class.
        /// </summary>
        /// <param name="apAddress">AP address.</param>
        /// <param name="moduleCode">Module code.</param>
        /// <param name="partNumber">Part number.</param>
        /// <param name="productKey">Product key.</param>
        /// <param name="isVisible">Indicates whether the device is visible for the configuration tool.</param>
        /// <param name="manKaId">FW parameter ManKaId.</param>
        /// <param name="pu0Id">PU0 ID.</param>
        /// <param name="pu1Id">PU1 ID.</param>
        /// <param name="rackId">Rack ID.</param>
        /// <param name="virtual">Indicates whether this device is virtual.</param>
        /// <param name="connectors">Connector list.</param>
        public ApTopologyDeviceExtended(ushort apAddress, uint moduleCode, uint partNumber, string productKey, bool isVisible, uint manKaId, ushort pu0Id, ushort pu1Id, int rackId, bool @virtual, params ApTopologyDeviceConnector[] connectors) : base(apAddress, moduleCode, partNumber, productKey, isVisible, manKaId, pu0Id, pu1Id, rackId, @virtual, connectors)
        {
        }

        /// <summary>
        /// The crc failures.
        /// </summary>
        public ushort[] CRCFailures { get; set; } = new ushort[3];

        /// <summary>
        /// For the last crc error data logbook entries of phase 3 modules: CRC error occurrence
        /// </summary>
        [XmlIgnore]
        public ushort[,] LogDataCRCErrorCounter
        {
            get => _log_data_crc_error_counter;
            set
            {
                if (Equals(_log_data_crc_error_counter, value))
                    return;

                _log_data_crc_error_counter = value;
                OnPropertyChanged(nameof(LogDataCRCErrorCounter));
            }

        }

        /// <summary>
        /// For the last crc error data logbook entries of phase 3 modules: low signal quality error occurrence
        /// </summary>
        [XmlIgnore]
        public ushort[,] LogDataMaxEvm
        {
            get => _log_data_max_evm;
            set
            {
                if (Equals(_log_data_max_evm, value))
                    return;

                _log_data_max_evm = value;
                OnPropertyChanged(nameof(LogDataMaxEvm));
            }
        }

        [XmlIgnore]
        public uint[] LogDataUptime
        {
            get => _log_data_uptime;
            set
            {
                if (Equals(_log_data_uptime, value))
                    return;

                _log_data_uptime = value;
                OnPropertyChanged(nameof(LogDataUptime));
            }
        }

        [XmlIgnore]
        public uint[] LogDataTime
        {
            get => _log_data_time;
            set
            {
                if (Equals(_log_data_time, value))
                    return;

                _log_data_time = value;
                OnPropertyChanged(nameof(LogDataTime));
            }
        }

        #region Interface PropertyChanged

        /// <summary>
        /// Event which is fired when a property change is recognized
        /// Via this event all subscribers are being informed about changes to PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Eventhandler function which executes and fires the event in case of a property change
        /// Fire event if property changed
        /// </summary>
        /// <param name="propertyName">Current property which has changed.</param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Check if subscriber subscribed for this at this point
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
