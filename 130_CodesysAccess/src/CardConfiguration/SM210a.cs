namespace CodesysAccess.CardConfiguration
{
    /// <summary>
    /// Has no channels, so every channel array is empty.
    /// </summary>
    class SM210a : OptionCard
    {
        public SM210a()
            : base(channelCount: 0)
        {
            this.Type = CardType.S_2S1;
        }
    }
}
