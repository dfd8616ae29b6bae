namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    using System.Collections;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
    using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

    /// <summary>
    /// Builds the force data of the vacuum device's command word (command channel, 16 bits) for the vacuum operations.
    /// Every operation writes the whole word: the suction and ejection outputs are written as the caller reports them
    /// unless the operation switches them itself.
    /// </summary>
    public static class VacuumForceDataFactory
    {
        // Suction, ejection, keep teach mode and the two teach points are the bits VacuumValue reads back from the word;
        // save permanently (bit 5, with bit 4 at 0 for the automation process) and reset to default (bit 1 of the teach
        // byte) are the bits VacuumDeviceOperations names.
        private const int SuctionBit = 0;
        private const int EjectionBit = 1;
        private const int SavePermanentlyBit = 5;
        private const int KeepTeachModeBit = 8;
        private const int ResetToDefaultBit = 9;
        private const int TeachPoint1Bit = 13;
        private const int TeachPoint2Bit = 14;

        // The start/stop teach bit and the teach options (selected channel, teach-in mode, out option) are chosen
        // because no file names their position.
        private const int StartStopTeachBit = 10;
        private const int SelectChannelBit = 11;
        private const int TeachInModeBit = 12;
        private const int OutOptionBit = 15;

        private const int CommandWordBits = 16;

        public static IIoForceData CreateVacuumTeachForceData(IChannelDefinition channelDefinition, bool keepTeachMode, bool selectChannel,
            bool teachInMode, bool outOption, bool isSucking, bool isEjecting)
        {
            var word = CreateWord(isSucking, isEjecting);
            word[KeepTeachModeBit] = keepTeachMode;
            word[StartStopTeachBit] = true;
            word[SelectChannelBit] = selectChannel;
            word[TeachInModeBit] = teachInMode;
            word[OutOptionBit] = outOption;
            return Create(channelDefinition, word);
        }

        public static IIoForceData CreateVacuumStopTeachForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return Create(channelDefinition, CreateWord(isSucking, isEjecting));
        }

        /// <summary>
        /// The default command configuration after teaching: no teaching, no suction, no ejection.
        /// </summary>
        public static IIoForceData CreateVacuumResetAfterTeachForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return Create(channelDefinition, CreateWord(false, false));
        }

        public static IIoForceData CreateVacuumResetTeachForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            var word = CreateWord(isSucking, isEjecting);
            word[KeepTeachModeBit] = true;
            word[ResetToDefaultBit] = true;
            return Create(channelDefinition, word);
        }

        public static IIoForceData CreateVacuumStartSuctionForceData(IChannelDefinition channelDefinition, bool isEjecting)
        {
            return Create(channelDefinition, CreateWord(true, isEjecting));
        }

        public static IIoForceData CreateVacuumStopSuctionForceData(IChannelDefinition channelDefinition, bool isEjecting)
        {
            return Create(channelDefinition, CreateWord(false, isEjecting));
        }

        public static IIoForceData CreateVacuumStartEjectionForceData(IChannelDefinition channelDefinition, bool isSucking)
        {
            return Create(channelDefinition, CreateWord(isSucking, true));
        }

        public static IIoForceData CreateVacuumStopEjectionForceData(IChannelDefinition channelDefinition, bool isSucking)
        {
            return Create(channelDefinition, CreateWord(isSucking, false));
        }

        public static IIoForceData CreateTeachPoint1ForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return CreateTeachPointWord(channelDefinition, TeachPoint1Bit, false, isSucking, isEjecting);
        }

        public static IIoForceData CreateTeachPoint2ForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return CreateTeachPointWord(channelDefinition, TeachPoint2Bit, false, isSucking, isEjecting);
        }

        public static IIoForceData CreateTeachPoint1ResetForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return CreateTeachPointWord(channelDefinition, TeachPoint1Bit, true, isSucking, isEjecting);
        }

        public static IIoForceData CreateTeachPoint2ResetForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return CreateTeachPointWord(channelDefinition, TeachPoint2Bit, true, isSucking, isEjecting);
        }

        public static IIoForceData CreateVacuumSavePermanentlyAfterTeachInForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            var word = CreateWord(isSucking, isEjecting);
            word[SavePermanentlyBit] = true;
            return Create(channelDefinition, word);
        }

        public static IIoForceData CreateVacuumSavePermanentlyDefaultForceData(IChannelDefinition channelDefinition, bool isSucking, bool isEjecting)
        {
            return Create(channelDefinition, CreateWord(isSucking, isEjecting));
        }

        /// <summary>
        /// A teach point is taught (or reset to its default) with teach mode kept on.
        /// </summary>
        private static IIoForceData CreateTeachPointWord(IChannelDefinition channelDefinition, int teachPointBit, bool reset,
            bool isSucking, bool isEjecting)
        {
            var word = CreateWord(isSucking, isEjecting);
            word[KeepTeachModeBit] = true;
            word[teachPointBit] = true;
            word[ResetToDefaultBit] = reset;
            return Create(channelDefinition, word);
        }

        private static BitArray CreateWord(bool isSucking, bool isEjecting)
        {
            var word = new BitArray(CommandWordBits);
            word[SuctionBit] = isSucking;
            word[EjectionBit] = isEjecting;
            return word;
        }

        private static IIoForceData Create(IChannelDefinition channelDefinition, BitArray word)
        {
            return new IoForceDataFactory().CreateIoForceData(channelDefinition, word, (int)(channelDefinition.GetBits() ?? CommandWordBits));
        }
    }
}
