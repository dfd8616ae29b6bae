/*
 * Six channels with a separate, fixed array of four status names.
 */
namespace CodesysAccess.CardConfiguration
{
    class MM240a : OptionCard
    {
        public MM240a()
            : base(6u, 4u)
        {
            this.Type = CardType.C_2G2;
        }
    }
}
