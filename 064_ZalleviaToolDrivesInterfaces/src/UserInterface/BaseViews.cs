// The menu of a page and a dialog view (the lazy-loading wrappers, BaseMenu and the dialog views of 067 use them).
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IBaseMenu
    {
    }

    public interface IBaseDialog
    {
    }
}
