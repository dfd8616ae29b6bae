// The OS control, real-time clock and UPS diagnosis services import this namespace for
// AccessErrorCode, which stands in the enclosing namespace Arp (Zallevia.PLCnext.Rsc reads it from
// there); no type stands in it, so it is declared empty.
namespace Arp.Hardware.Commons.Modules
{
}
