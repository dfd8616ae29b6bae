namespace Zallevia.Icons
{
    /// <summary>
    /// The Zallevia logo icon: a blank control, like the other icon controls of this assembly
    /// without a picture.
    /// </summary>
    public class ZalleviaLogo : System.Windows.Controls.UserControl
    {
    }
}
