// IPlcComponentService and IoBrowseTypes import this namespace and use no type of it; the checkout
// holds none, so it is declared empty.
namespace Arp.Base.Infrastructure.Commons
{
}
