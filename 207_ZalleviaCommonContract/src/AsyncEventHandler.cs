/*
 * Delegate for event handlers that return a Task the raiser can await.
 */
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public delegate Task AsyncEventHandler<in TArgs>(object sender, TArgs args);
}
