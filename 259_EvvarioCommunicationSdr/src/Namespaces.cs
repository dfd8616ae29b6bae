// The SDR files import these two sibling namespaces of Evvario.Communication.Sdr (custom ACS types and the Tsh
// transport) but use no type from them; the namespaces are declared so that those imports resolve.
namespace Evvario.Custom.ACS.Communication.Sdr
{
}

namespace Evvario.Communication.Tsh
{
}
