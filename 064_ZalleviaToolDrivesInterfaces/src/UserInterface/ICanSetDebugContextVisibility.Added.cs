// Written for this build from its implementer (the experts list page of 067, which shows the debug context on request):
// marks a page whose debug context can be shown. Nothing reads a member of it.
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ICanSetDebugContextVisibility
    {
    }
}
