/*
 * Lists the HTTP verbs a request can carry as its Method.
 */
namespace Zallevia.Rest.Contract
{
    public enum MethodType
    {
        Post,
        Get,
        Put,
        Patch,
        Delete
    }
}
