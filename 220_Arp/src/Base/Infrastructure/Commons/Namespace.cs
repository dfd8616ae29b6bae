// IPlcComponentService and IoBrowseTypes import this namespace and use no type of it, so it is
// declared empty.
namespace Arp.Base.Infrastructure.Commons
{
}
