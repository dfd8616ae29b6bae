namespace Zallevia.Icons
{
    /// <summary>
    /// The Zallevia logo icon. The checkout holds no image for it: a blank placeholder control,
    /// like the other icon controls of this assembly without their picture.
    /// </summary>
    public class ZalleviaLogo : System.Windows.Controls.UserControl
    {
    }
}
