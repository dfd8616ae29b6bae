/*
 * Lets a part fetch the user interface on demand through a settable delegate.
 */
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public delegate IUserInterface UserInterfaceRequestDelegate();

    public interface INeedUserInterface
    {
        UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }
    }
}
