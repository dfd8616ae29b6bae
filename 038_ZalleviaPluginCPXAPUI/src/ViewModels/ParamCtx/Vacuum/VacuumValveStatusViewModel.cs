/*
 * Turns the first input byte of a valve status channel into five bound flags. Each property change
 * on the channel re-parses that byte, and every flag setter raises its notification even when the
 * value is unchanged. The save flag also notifies its localized display text, which switches
 * between a success text and a default text.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Localization;
using System.Collections;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.Vacuum
{
    internal class VacuumValveStatusViewModel : ObservableBase
    {
        private bool _outA;
        private bool _outB;
        private bool _ejectorPulse;
        private bool _statusTeachIn;
        private bool _savePermanentData;

        public IProcessDataChannel Channel { get; }

        public bool OutA
        {
            get { return _outA; }
            set
            {
                _outA = value;
                OnPropertyChanged(nameof(OutA));
            }
        }

        public bool OutB
        {
            get { return _outB; }
            set
            {
                _outB = value;
                OnPropertyChanged(nameof(OutB));
            }
        }

        public bool EjectorPulse
        {
            get { return _ejectorPulse; }
            set
            {
                _ejectorPulse = value;
                OnPropertyChanged(nameof(EjectorPulse));
            }
        }

        public bool StatusTeachIn
        {
            get { return _statusTeachIn; }
            set
            {
                _statusTeachIn = value;
                OnPropertyChanged(nameof(StatusTeachIn));
            }
        }

        /// <summary>
        /// Shows the success text while SavePermanentData is true and the default text otherwise.
        /// Its setter raises this name as well, so the display updates with it.
        /// </summary>
        public string SavePermanentDataDisplay
        {
            get
            {
                if (SavePermanentData)
                {
                    return LocalizedTexts.CPX_AP_Vacuum_Save_permanent_success;
                }
                else
                {
                    return LocalizedTexts.CPX_AP_Vacuum_Save_permanent_default;
                }
            }
        }

        public bool SavePermanentData
        {
            get { return _savePermanentData; }
            set
            {
                _savePermanentData = value;
                OnPropertyChanged(nameof(SavePermanentData));
                OnPropertyChanged(nameof(SavePermanentDataDisplay));
            }
        }

        public VacuumValveStatusViewModel(IProcessDataChannel processDataChannel)
        {
            Channel = processDataChannel ?? throw new System.ArgumentNullException(nameof(processDataChannel));
            Channel.PropertyChanged += ProcessDataChannelOnPropertyChanged;
        }

        /// <summary>
        /// Reacts to every channel property, not only the value properties. A null or empty input
        /// array leaves all five flags as they are.
        /// </summary>
        private void ProcessDataChannelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Channel.ValueIn != null && Channel.ValueIn.Length > 0)
            {
                ParseValveStatusByte(Channel.ValueIn[0]);
            }
        }

        /// <summary>
        /// BitArray numbers the bits of a byte from the least significant bit. Bits 0 to 4 map in
        /// order to OutA, OutB, EjectorPulse, StatusTeachIn and SavePermanentData, and bits 5 to 7
        /// are ignored. For example, 0x05 is binary 00000101, which gives OutA true, EjectorPulse
        /// true and the other three flags false.
        /// </summary>
        private void ParseValveStatusByte(byte valveStatusByte)
        {
            var bits = new BitArray(new byte[] { valveStatusByte });

            OutA = bits[0];
            OutB = bits[1];
            EjectorPulse = bits[2];
            StatusTeachIn = bits[3];
            SavePermanentData = bits[4];
        }
    }
}
