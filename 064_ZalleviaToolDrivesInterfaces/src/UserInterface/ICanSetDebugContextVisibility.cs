// Marks a page whose debug context can be shown (the experts list page of 067 shows it on request). Nothing reads a
// member of it.
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ICanSetDebugContextVisibility
    {
    }
}
