namespace Zallevia.CPX.Control
{
    /// <summary>One channel in the bit strip of an I/O module view: its width in bits.</summary>
    public class IOChannelVM
    {
        public int Bitsize { get; set; }
    }
}
