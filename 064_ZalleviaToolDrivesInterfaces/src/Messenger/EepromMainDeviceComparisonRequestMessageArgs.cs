/*
 * Request message for comparing a device's EEPROM with the online controller; it carries the part
 * number and NocCode strings of both sides, and the receiver answers by passing a ButtonState to
 * the answer method given to the base class.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
  public class EepromMainDeviceComparisonRequestMessageArgs : RequestMessageArgs<ButtonState>
  {
    public EepromMainDeviceComparisonRequestMessageArgs(Action<ButtonState> answerMethod, LoggingLevel loggingLevel, string loggingMessage)
        : base(answerMethod, loggingLevel, loggingMessage)
    {
    }

    public string PartNumberDeviceEEPROM { get; set; }

    public string PartNumberControllerOnline { get; set; }

    public string NocCodeControllerOnline { get; set; }

    public string NocCodeDeviceEEPROM { get; set; }
  }
}
