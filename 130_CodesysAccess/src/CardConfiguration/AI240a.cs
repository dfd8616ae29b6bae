/*
 * Four-channel card; its status names are derived from its channel names.
 */
namespace CodesysAccess.CardConfiguration
{
    class AI240a : OptionCard
    {
        public AI240a()
            : base(channelCount: 4)
        {
            this.Type = CardType.A_4E_V;
        }
    }
}
