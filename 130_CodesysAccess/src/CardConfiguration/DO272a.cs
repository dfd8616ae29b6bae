/*
 * Fourteen-channel card of type D_14A_2 that CreateCard returns for that type.
 */
namespace CodesysAccess.CardConfiguration
{
    class DO272a : OptionCard
    {
        public DO272a()
            : base(channelCount: 14)
        {
            this.Type = CardType.D_14A_2;
        }
    }
}
