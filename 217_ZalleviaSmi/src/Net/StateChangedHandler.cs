/*
 * Event callback that receives the previous and the new connection state as a tuple.
 */
namespace Zallevia.Smi.Net
{
    public delegate void StateChangedHandler(object sender, (ConnectionState Prev, ConnectionState New) e);
}
