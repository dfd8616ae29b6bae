/*
 * 128 channels and two fixed status names, created for type F_PB_S_V1_64.
 */
namespace CodesysAccess.CardConfiguration
{
    class FM265a_64 : OptionCard
    {
        public FM265a_64()
            : base(channelCount: 128, statusCount: 2)
        {
            this.Type = CardType.F_PB_S_V1_64;
        }
    }
}
