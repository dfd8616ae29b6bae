// Written for this build from their callers (the lazy-loading wrappers, BaseMenu and the dialog views of 067): the menu of
// a page and a dialog view.
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IBaseMenu
    {
    }

    public interface IBaseDialog
    {
    }
}
