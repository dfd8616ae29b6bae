/*
 * WebProxy subclass that adds no members, so it behaves as WebProxy does.
 */
using System.Net;

namespace Zallevia.Cloud.Interfaces
{
    public class AutodetectWebProxy : WebProxy
    {
    }

}
