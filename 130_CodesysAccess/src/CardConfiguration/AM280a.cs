/*
 * Eight-channel card of type A_4E4A_V; status names follow channel names.
 */
namespace CodesysAccess.CardConfiguration
{
    class AM280a : OptionCard
    {
        public AM280a()
            : base(8)
        {
            this.Type = CardType.A_4E4A_V;
        }
    }
}
