/*
 * Twenty-four channels and two fixed status names, created for type F_PB_S_V1_12.
 */
namespace CodesysAccess.CardConfiguration
{
    class FM265a_12 : OptionCard
    {
        public FM265a_12()
            : base(channelCount: 24, statusCount: 2)
        {
            this.Type = CardType.F_PB_S_V1_12;
        }
    }
}
