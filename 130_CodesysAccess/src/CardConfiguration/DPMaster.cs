/*
 * Card with zero channels, so its name, comment and status arrays are empty.
 */
namespace CodesysAccess.CardConfiguration
{
    class DPMaster : OptionCard
    {
        public DPMaster()
            : base(0)
        {
            this.Type = CardType.F_PB_V1;
        }
    }
}
