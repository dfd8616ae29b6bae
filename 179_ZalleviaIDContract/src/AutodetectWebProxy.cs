/*
 * WebProxy subclass adding no members; its constructor just calls base().
 */
using System.Net;

namespace Zallevia.ID.Contract
{
    public class AutodetectWebProxy : WebProxy
    {
        public AutodetectWebProxy() : base()
        {

        }
    }
}
