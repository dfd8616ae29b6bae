/*
 * Fourteen-channel card of type D_6E8A_PN_2; status names follow channel names.
 */
namespace CodesysAccess.CardConfiguration
{
    class DM276a : OptionCard
    {
        public DM276a()
            : base(14)
        {
            this.Type = CardType.D_6E8A_PN_2;
        }
    }
}
