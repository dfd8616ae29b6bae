/*
 * Sixteen-channel card of type D_8E8A_NP_2 with derived status names.
 */
namespace CodesysAccess.CardConfiguration
{
    class DM272a : OptionCard
    {
        public DM272a()
            : base(channelCount: 16)
        {
            this.Type = CardType.D_8E8A_NP_2;
        }
    }
}
