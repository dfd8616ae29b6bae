/*
 * Builds the output bytes 1 to 8 and reads input bytes 1 and 2 of the device status through bit
 * masks. Each byte property goes straight to Params.Runtime.DeviceStatus, so the manager keeps no
 * copy, and every set or reset method is a read-modify-write on the live parameter. The group
 * reset methods clear bytes 2 to 8 and keep only chosen bits of byte 1. CheckAcknowledgments
 * compares the requested bits in the output bytes with the reported bits in the input bytes, and
 * throws CheckAcknowledgmentException at the first mismatch. The target-value methods split an
 * integer across bytes 4 to 8, with the most significant byte in the lowest byte number.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    using Zallevia.EditorSDK;
    using System.Threading;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Constants;

    /// <summary>
    /// Responsible for handling the IO-data.
    /// </summary>
    public class IOBytesParameterManager : ParameterManager
    {
        /// <summary>
        /// Pairs share a value because one name is used on output byte 1 and the other on input
        /// byte 1: ENABLE, STOP, BRAKE and RESET are written to OutputByte1, while ENABLED, OPEN,
        /// WARNING and FAULT are read from InputByte1.
        /// </summary>
        public const int ENABLE  = 0x01;
        public const int ENABLED = 0x01;
        public const int STOP    = 0x02;
        public const int OPEN    = 0x02;
        public const int BRAKE   = 0x04;
        public const int WARNING = 0x04;
        public const int FAULT   = 0x08;
        public const int RESET   = 0x08;
        public const int LOCK    = 0x20;
        /// <summary>
        /// OPM covers bits 6 and 7, where SetModeOfOperation stores ModeOfOperation and where both
        /// mode properties read it back.
        /// </summary>
        public const int OPM     = 0xC0;

        /// <summary>
        /// The values 0 to 3 fit the two OPM bits once they are shifted left by 6; for example,
        /// Commissioning becomes 0x80.
        /// </summary>
        public enum ModeOfOperation { RecordSelection = 0, DirectMode = 0x01, Commissioning = 0x02, ParameterChannelActive = 0x03 }

        // bits of controloutputbyte 2, data array byte 1: start, halt, moving, homed
        public const int HALT    = 0x01;
        /// <summary>
        /// START is set in output byte 2, and the START bit of input byte 2 also serves as the
        /// acknowledgment for a HOME request.
        /// </summary>
        public const int START   = 0x02;
        public const int ACK     = 0x02;
        public const int HOME    = 0x04;
        /// <summary>
        /// MC has the same value as HOME, but it is only cleared in input byte 2, by
        /// ResetMotionComplete.
        /// </summary>
        public const int MC      = 0x04;
        public const int JOGP    = 0x08;
        public const int JOGN    = 0x10;

        /// <summary>
        /// ABS is ORed into output byte 3 by SetRelative.
        /// </summary>
        public const int ABS     = 0x01;

        // bits for control byte 3, data array byte 2: controlmode, measuring
        public const int COM     = 0x06;

        /// <summary>
        /// The value is shifted left by one into the COM bits of output byte 3, so Position gives
        /// 0x00 and Force gives 0x02.
        /// </summary>
        public enum ControlMode { Position = 0, Force = 1 };

        /// <summary>
        /// VLIM and XLIM are single bits of output byte 3, switched by the velocity and position
        /// monitoring methods.
        /// </summary>
        public const int VLIM    = 0x10;
        public const int XLIM    = 0x20;

        /// <summary>The IO bytes of the first axis.</summary>
        public IOBytesParameterManager(IEditorServiceProvider serviceProvider)
            : this(serviceProvider, 0)
        {
        }

        /// <summary>
        /// The axis index goes to the base class; the IO byte properties below read DeviceStatus
        /// directly and don't index by it.
        /// </summary>
        public IOBytesParameterManager(IEditorServiceProvider serviceProvider, int axisIndex)
            : base(serviceProvider, axisIndex)
        {    
        }

        /// <summary>
        /// Compound operators such as |= on these properties read the current parameter value and
        /// write the result back, so every bit change reaches the parameter at once.
        /// </summary>
        private int OutputByte1
        {
            get { return Params.Runtime.DeviceStatus.OutputData.Byte1.Value.Value; }
            set { Params.Runtime.DeviceStatus.OutputData.Byte1.Value.Value = value; }
        }

        private int OutputByte2
        {
            get { return Params.Runtime.DeviceStatus.OutputData.Byte2.Value.Value; }
            set { Params.Runtime.DeviceStatus.OutputData.Byte2.Value.Value = value; }
        }

        private int OutputByte3
        {
            get { return Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value; }
            set { Params.Runtime.DeviceStatus.OutputData.Byte3.Value.Value = value; }
        }

        /// <summary>
        /// Output bytes 4 to 8 have setters only, so code in this class never reads them back.
        /// </summary>
        private int OutputByte4
        {
            set { Params.Runtime.DeviceStatus.OutputData.Byte4.Value.Value = value; }
        }

        private int OutputByte5
        {
            set { Params.Runtime.DeviceStatus.OutputData.Byte5.Value.Value = value; }
        }

        private int OutputByte6
        {
            set { Params.Runtime.DeviceStatus.OutputData.Byte6.Value.Value = value; }
        }

        private int OutputByte7
        {
            set { Params.Runtime.DeviceStatus.OutputData.Byte7.Value.Value = value; }
        }

        private int OutputByte8
        {
            set { Params.Runtime.DeviceStatus.OutputData.Byte8.Value.Value = value; }
        }

        private int InputByte1
        {
            get { return Params.Runtime.DeviceStatus.InputData.Byte1.Value.Value; }
        }

        /// <summary>
        /// This input byte has a setter only so that ResetMotionComplete can clear MC in it.
        /// </summary>
        private int InputByte2
        {
            get { return Params.Runtime.DeviceStatus.InputData.Byte2.Value.Value; }
            set { Params.Runtime.DeviceStatus.InputData.Byte2.Value.Value = value; }
        }

        public ModeOfOperation TargetModeOfOperation
        {
            // Example: OutputByte1 0x45 >> 6 = 1, which is DirectMode; the low six bits don't
            // affect the result.
            get { return (ModeOfOperation)(OutputByte1 >> 6); }
        }

        public ModeOfOperation ActiveModeOfOperation
        {
            get { return (ModeOfOperation)(InputByte1 >> 6); }
        }

        public bool IsFaultFlagSet
        {
            get { return IsFlagSet(InputByte1, FAULT); }
        }

        public bool IsWarningFlagSet
        {
            get { return IsFlagSet(InputByte1, WARNING); }
        }

        /// <summary>
        /// True if drive stage enabled (Exception: If STO is active).
        /// </summary>
        public bool IsEnabledFlagSet
        {
            get { return IsFlagSet(InputByte1, ENABLED); }
        }

        public bool IsOpenFlagSet
        {
            get { return IsFlagSet(InputByte1, OPEN); }
        }
        
        /// <summary>
        /// The lock flag is read from CCON, which is output byte 1, not from an input byte.
        /// </summary>
        public bool IsLockFlagSet
        {
            get { return IsFlagSet(CCON, LOCK); }
        }

        /// <summary>
        /// The cast keeps only the low 8 bits of the parameter value.
        /// </summary>
        public byte SCON
        {
            get { return (byte)InputByte1; }
        }

        public byte SPOS
        {
            get { return (byte)InputByte2; }
        }

        public byte CCON
        {
            get { return (byte)OutputByte1; }
        }

        /// <summary>
        /// Returns true if any bit of the given mask is set in the data byte, otherwise false.
        /// </summary>
        /// <param name="dataByte">Databyte which contains the information if a bit is set.</param>
        /// <param name="bitPosition">Bit mask to check.</param>
        private static bool IsFlagSet(int dataByte, int bitPosition)
        {
            // The check is true if any bit of the mask is set; for example, the mask 0xC0 is true
            // when either bit 6 or bit 7 is set.
            return (dataByte & bitPosition) > 0;
        }

        /// <summary>
        /// Checks if two bits are identical.
        /// </summary>
        private void CheckAcknowledgment(int outputByte, int inputByte,
                                         int outputByteBitPosition, int inputByteBitPosition,
                                         string translationKey)
        {
            // This throws when one bit is set and the other is clear, whichever way round, and it
            // looks the message up in TransTable by key.
            if (IsFlagSet(outputByte, outputByteBitPosition) != IsFlagSet(inputByte, inputByteBitPosition))
                throw new CheckAcknowledgmentException(ServiceProvider.TransTable[translationKey].TranslatedMsg);
        }

        /// <summary>
        /// Checks if start or homing was accepted. (Fast traversing does not need checking, because it sets START, too).
        /// </summary>
        private void CheckStartAcknowledgment()
        {
            // The check works in one direction only: a START request without the START
            // acknowledgment throws, but an acknowledgment without a request does not.
            if (IsFlagSet(OutputByte2, START)
                && !IsFlagSet(InputByte2, START))
                throw new CheckAcknowledgmentException(Translations.MotionExceptionSTARTNotAccepted.TranslatedMsg);
            // A HOME request is also confirmed by the START bit of input byte 2, so the start and
            // homing checks read the same input bit.
            if (IsFlagSet(OutputByte2, HOME)
                && !IsFlagSet(InputByte2, START))
                throw new CheckAcknowledgmentException(Translations.MotionExceptionHOMENotAccepted.TranslatedMsg);
        }

        /// <summary>
        /// Checks only one bit.
        /// </summary>
        private void CheckAcknowledgment(int outputByte, int inputByte, int bitPosition, string translationKey)
        {
            // The same mask is applied to both the output byte and the input byte.
            CheckAcknowledgment(outputByte, inputByte, bitPosition, bitPosition, translationKey);
        }

        public void CheckAcknowledgments()
        {
            // The checks run in order ENABLE, STOP, operation mode, then start and home, and the
            // first mismatch throws, so the later checks don't run.
            CheckAcknowledgment(OutputByte1, InputByte1, ENABLE, ENABLE, Translations.MotionExceptionENABLENotAccepted.ID);
            CheckAcknowledgment(OutputByte1, InputByte1, STOP, STOP, Translations.MotionExceptionSTOPNotAccepted.ID);
            // For OPM both mode bits are compared, so any mismatch between the requested and the
            // reported mode is detected.
            if ((OutputByte1 & OPM) != (InputByte1 & OPM))
                throw new CheckAcknowledgmentException(ServiceProvider.TransTable[Translations.MotionExceptionOPMNotAccepted.ID].TranslatedMsg);
            CheckStartAcknowledgment();
        }

        public void ResetOutputBytesKeepingEnableBrakeAndStop()
        {
            // The masks are single, separate bits, so adding them equals ORing them: 0x07.
            // Example: 0xCF becomes 0x07. Because the mode bits are cleared, TargetModeOfOperation
            // then reads RecordSelection.
            OutputByte1 &= ENABLE + STOP + BRAKE;
            OutputByte2 = 0;
            OutputByte3 = 0;
            OutputByte4 = 0;
            OutputByte5 = 0;
            OutputByte6 = 0;
            OutputByte7 = 0;
            OutputByte8 = 0;
        }

        public void ResetOutputBytesKeepingEnableAndBrake()
        {
            // The mask is 0x05, so unlike the variant above, STOP is cleared as well.
            OutputByte1 &= ENABLE + BRAKE;
            OutputByte2 = 0;
            OutputByte3 = 0;
            OutputByte4 = 0;
            OutputByte5 = 0;
            OutputByte6 = 0;
            OutputByte7 = 0;
            OutputByte8 = 0;
        }

        public void ResetOutputBytesKeepingEnableBrakeAndOPM()
        {
            // The mask 0xC5 keeps the operation mode and clears STOP and RESET.
            OutputByte1 &= ENABLE + BRAKE + OPM;
            OutputByte2 = 0;
            OutputByte3 = 0;
            OutputByte4 = 0;
            OutputByte5 = 0;
            OutputByte6 = 0;
            OutputByte7 = 0;
            OutputByte8 = 0;
        }

        /// <summary>
        /// Byte 1 is left as it is, so enable, stop, brake and mode all stay unchanged.
        /// </summary>
        public void ResetOutputBytes2to8()
        {
            OutputByte2 = 0;
            OutputByte3 = 0;
            OutputByte4 = 0;
            OutputByte5 = 0;
            OutputByte6 = 0;
            OutputByte7 = 0;
            OutputByte8 = 0;
        }

        public void ResetAllOutputBytes()
        {
            OutputByte1 = 0;
            OutputByte2 = 0;
            OutputByte3 = 0;
            OutputByte4 = 0;
            OutputByte5 = 0;
            OutputByte6 = 0;
            OutputByte7 = 0;
            OutputByte8 = 0;
        }

        public void SetModeOfOperation(ModeOfOperation mode)
        {
            // The low six bits are kept and the mode goes into bits 6 and 7. Example: 0x85 with
            // DirectMode gives 0x05 | 0x40 = 0x45.
            OutputByte1 = (OutputByte1 & 0x3F) | ((int)mode << 6);
        }

        public void SetRecordNumber(int recordNumber)
        {
            // The whole of byte 3 is replaced, so any control mode or monitoring bits in it are
            // lost, and the value is not masked to 8 bits here.
            OutputByte3 = recordNumber;
        }

        public void SetEnable()
        {
            OutputByte1 |= ENABLE;
        }

        public void ResetEnable()
        {
            // The mask 0xFE clears ENABLE and also drops any bits above bit 7.
            OutputByte1 &= 0xFF & ~ENABLE;
        }

        public void SetStop()
        {
            OutputByte1 |= STOP;
        }

        public void ResetStop()
        {
            OutputByte1 &= 0xFF & ~STOP;
        }

        public void SetReset()
        {
            OutputByte1 |= RESET;
        }

        public void ResetReset()
        {
            OutputByte1 &= 0xFF & ~RESET;
        }

        public void SetStart()
        {
            OutputByte2 |= START;
        }

        public void ResetStart()
        {
            OutputByte2 &= 0xFF & ~START;
        }

        public void SetBrake()
        {
            OutputByte1 |= BRAKE;
        }

        public void ResetBrake()
        {
            OutputByte1 &= 0xFF & ~BRAKE;
        }

        public void SetHalt()
        {
            OutputByte2 |= HALT;
        }

        public void ResetHalt()
        {
            OutputByte2 &= 0xFF & ~HALT;
        }

        public void SetHome()
        {
            OutputByte2 |= HOME;
        }
        public void ResetHome()
        {
            OutputByte2 &= 0xFF & ~HOME;
        }

        public void SetJoggingPositive()
        {
            OutputByte2 |= JOGP;
        }

        public void ResetJoggingPositive()
        {
            OutputByte2 &= 0xFF & ~JOGP;
        }

        public void SetJoggingNegative()
        {
            OutputByte2 |= JOGN;
        }
        
        public void ResetJoggingNegative()
        {
            OutputByte2 &= 0xFF & ~JOGN;
        }

        public void SetRelative()
        {
            // This ORs ABS (0x01) into byte 3 and leaves the other bits of byte 3 as they are.
            OutputByte3 |= ABS;
        }

        public void SetControlMode(ControlMode mode)
        {
            // Only the COM bits are replaced. Example: 0x17 with Force gives (0x17 & 0xF9) | 0x02
            // = 0x13.
            OutputByte3 = (OutputByte3 & (0xFF & ~COM)) | (((int)mode) << 1);
        }

        public void SetIdentificationMode()
        {
            // This overwrites the whole byte, so the COM, VLIM and XLIM bits are cleared as well.
            OutputByte3 = 0x01;
        }

        public void SetMovementTestMode()
        {
            OutputByte3 = 0x02;
        }

        public void SetVelocityMonitoring()
        {
            OutputByte3 |= VLIM;
        }

        public void ResetVelocityMonitoring()
        {
            OutputByte3 &= 0xFF & ~VLIM;
        }

        public void SetPositionMonitoring()
        {
            OutputByte3 |= XLIM;
        }

        public void ResetPositionMonitoring()
        {
            OutputByte3 &= 0xFF & ~XLIM;
        }

        public void SetIdentificationMass()
        {
            // The mass is converted with axis 0's device factor whatever AxisIndex is, and the
            // cast to int drops any fraction.
            int identificationMass = (int)Calculator.MapToDeviceValue.CalculateDeviceValue(this.Params.Runtime.IdentificationData.Mass.Value, Params.CMAX.Axis[0].Device.SystemOfMeasurement.Mass.Factor.DeviceFactor.Value);

            // The mass fills three bytes, from byte 6 (high) to byte 8 (low), and byte 5 is
            // zeroed. Example: 0x012345 gives byte6 0x01, byte7 0x23 and byte8 0x45.
            OutputByte8 = (identificationMass & 0xFF);
            OutputByte7 = (identificationMass & 0xFF00) >> 8;
            OutputByte6 = (identificationMass & 0xFF0000) >> 16;
            OutputByte5 = 0;
        }

        public void SetTargetValue1(int targetValue)
        {
            // Only the low 8 bits are kept; for example, 300 (0x12C) becomes 0x2C, which is 44.
            OutputByte4 = targetValue & 0xFF;
        }

        public void SetTargetValue2(int targetValue)
        {
            // The bytes are written big-endian from byte 5 to byte 8. Example: 0x01020304 gives
            // byte5 0x01, byte6 0x02, byte7 0x03 and byte8 0x04.
            OutputByte8 = (int)(targetValue & 0xFF);
            OutputByte7 = (int)(targetValue & 0xFF00) >> 8;
            OutputByte6 = (int)(targetValue & 0xFF0000) >> 16;
            // 0xFF000000 is a uint, so the AND is done in long and the top byte always comes out
            // in the range 0 to 255; for example, -1 gives 0xFF.
            OutputByte5 = (int)((targetValue & 0xFF000000) >> 24);
        }

        public void SetTargetValue2ByteForce(int targetValue)
        {
            // Force uses bytes 7 and 8 and doesn't touch bytes 5 and 6, while the position variant
            // below uses bytes 5 and 6, so the two values can be set side by side.
            OutputByte8 = (int)(targetValue & 0xFF);
            OutputByte7 = (int)(targetValue & 0xFF00) >> 8;
        }

        public void SetTargetValue2BytePosition(int targetValue)
        {
            OutputByte6 = (int)(targetValue & 0xFF);
            // Example: 0x1234 gives byte5 0x12 and byte6 0x34.
            OutputByte5 = (int)(targetValue & 0xFF00) >> 8;
        }

        /// <summary>
        /// Resets the Motion Complete flag and advices, it has passed the GUI.
        /// </summary>
        public void ResetMotionComplete()
        {
            // This clears MC in the stored input byte, and the AND with 0xFFFD clears bit 1 of the
            // enhanced axis information along with any bits above bit 15.
            InputByte2 &= 0xFF & ~MC;
            Params.Runtime.EnhancedStatus.EnhancedAxisInformation.Value &= 0xFFFD;
            Thread.Sleep(50);   //Must be slept after setting Manual mode respectively pressing Motion Complete.
        }
    }
}
