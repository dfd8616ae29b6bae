/*
 * Reuses the Profinet firmware variable type unchanged under the CTEU-PN namespace.
 */
namespace Zallevia.Firmware.CTEU_PN
{
   public class FirmwareVar : CPX.Devices.Profinet.FirmwareVar
   {
      public FirmwareVar()
      {
         
      }
   }
}
