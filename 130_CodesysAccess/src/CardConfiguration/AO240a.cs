/*
 * Four-channel card of type A_4A_V with derived status names.
 */
namespace CodesysAccess.CardConfiguration
{
    class AO240a : OptionCard
    {
        public AO240a()
            : base(channelCount: 4)
        {
            this.Type = CardType.A_4A_V;
        }
    }
}
