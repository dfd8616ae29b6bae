namespace CodesysAccess.CardConfiguration
{
    /// <summary>
    /// Card with four channels and no separate status names.
    /// </summary>
    class TM225a : OptionCard
    {
        public TM225a()
            : base(4)
        {
            this.Type = CardType.E_4E_T_P1;
        }
    }
}
