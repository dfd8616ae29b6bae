namespace CodesysAccess.CardConfiguration
{
    /// <summary>
    /// Card with six channels and no separate status names.
    /// </summary>
    class TM240a : OptionCard
    {
        public TM240a()
            : base(6)
        {
            this.Type = CardType.E_6E_T_P2;
        }
    }
}
