/*
 * Sixty-four channels plus a fixed array of two status names.
 */
namespace CodesysAccess.CardConfiguration
{
    class FM265a : OptionCard
    {
        public FM265a()
            : base(channelCount: 64, statusCount: 2)
        {
            this.Type = CardType.F_PB_S_V1_32;
        }
    }
}
