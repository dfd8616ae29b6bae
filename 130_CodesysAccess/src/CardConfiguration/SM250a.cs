namespace CodesysAccess.CardConfiguration
{
    /// <summary>
    /// Card with four channels and no separate status names.
    /// </summary>
    class SM250a : OptionCard
    {
        public SM250a()
            : base(4)
        {
            this.Type = CardType.C_2G1;
        }
    }
}
