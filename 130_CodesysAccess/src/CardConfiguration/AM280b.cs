/*
 * Eight-channel card of type A_4E4A_A, otherwise built like AM280a.
 */
namespace CodesysAccess.CardConfiguration
{
    class AM280b : OptionCard
    {
        public AM280b()
            : base(8u)
        {
            this.Type = CardType.A_4E4A_A;
        }
    }
}
