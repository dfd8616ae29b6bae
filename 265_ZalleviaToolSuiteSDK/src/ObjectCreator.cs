/*
 * Delegate returning an object from a source object, an ObjectManager and extra arguments.
 */
namespace Zallevia.ToolSuite.SDK
{
    public delegate object ObjectCreator(object source, ObjectManager objManager, params object[] args);
}
