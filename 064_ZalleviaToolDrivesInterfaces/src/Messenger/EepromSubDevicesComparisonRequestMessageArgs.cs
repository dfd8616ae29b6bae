/*
 * Request message for comparing a motor's EEPROM data with the user project; it carries the part
 * number and NocCode strings from both sources, plus comparison settings and a warning message,
 * and the receiver answers with a SubDevicesEepromComparisonButtons value through the answer
 * method passed to the base class.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
  public class EepromSubDevicesComparisonRequestMessageArgs : RequestMessageArgs<SubDevicesEepromComparisonButtons>
  {
    public EepromSubDevicesComparisonRequestMessageArgs(Action<SubDevicesEepromComparisonButtons> answerMethod, LoggingLevel loggingLevel, string loggingMessage)
        : base(answerMethod, loggingLevel, loggingMessage)
    {
    }

    public string PartNumberMotorEeprom { get; set; }

    public string PartNumberMotorUserProject { get; set; }

    public string NocCodeMotorUserProject { get; set; }

    public string NocCodeMotorEeprom { get; set; }

    public ComparisonSettings ComparisonSettings { get; set; }

    public string WarningMessage { get; set; }
  }
}
