/*
 * Sixteen-channel card of type D_16E; status names follow channel names.
 */
namespace CodesysAccess.CardConfiguration
{
    class DI260a : OptionCard
    {
        public DI260a()
            : base(16)
        {
            this.Type = CardType.D_16E;
        }
    }
}
