/*
 * Request message for two comparisons, motor and controller. Each pairs the user-side NOC code,
 * part number and image with the ones read from EEPROM, and two flags enable reading from and
 * writing to the device. The base request receives the answer callback, which takes a ButtonState,
 * along with the logging level and message. The constructor copies every other argument into its
 * own property. Part numbers and images stay settable afterwards, while NOC codes and both flags
 * are read-only.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    public class EepromComparisonRequestMessageArgs : RequestMessageArgs<ButtonState>
    {
        #region Public Constructors
        /// <summary>
        /// Arguments come in four groups of NOC code, part number and image: motor user, motor
        /// EEPROM, controller user, then controller EEPROM. Swapping two adjacent strings still
        /// compiles, so keep this order.
        /// </summary>
        public EepromComparisonRequestMessageArgs(Action<ButtonState> answerMethod, LoggingLevel loggingLevel, string loggingMessage, string nocCodeMotorUser,
            string partNumberMotorUser, byte[] imageMotorUser, string nocCodeMotorEeprom, string partNumberMotorEeprom, byte[] imageMotorEeprom,
            string nocCodeControllerUser, string partNumberControllerUser, byte[] imageControllerUser, string nocCodeControllerEeprom, 
            string partNumberControllerEeprom, byte[] imageControllerEeprom, bool enableReadFromDevice, bool enableWriteToDevice)
            : base(answerMethod, loggingLevel, loggingMessage)
        {
            NocCodeMotorUser = nocCodeMotorUser;
            PartNumberMotorUser = partNumberMotorUser;
            // Keeps the caller's array reference rather than a copy.
            ImageMotorUser = imageMotorUser;

            NocCodeMotorEeprom = nocCodeMotorEeprom;
            PartNumberMotorEeprom = partNumberMotorEeprom;
            ImageMotorEeprom = imageMotorEeprom;

            NocCodeControllerUser = nocCodeControllerUser;
            PartNumberControllerUser = partNumberControllerUser;
            ImageControllerUser = imageControllerUser;

            NocCodeControllerEeprom = nocCodeControllerEeprom;
            PartNumberControllerEeprom = partNumberControllerEeprom;
            ImageControllerEeprom = imageControllerEeprom;

            EnableReadFromDevice = enableReadFromDevice;
            EnableWriteToDevice = enableWriteToDevice;
        }
        #endregion
        #region Public Properties
        public byte[] ImageControllerEeprom { get; set; }

        public string PartNumberControllerEeprom { get; set; }


        public byte[] ImageControllerUser { get; set; }

        public string PartNumberControllerUser { get; set; }


        public byte[] ImageMotorEeprom { get; set; }

        public string PartNumberMotorEeprom { get; set; }


        public byte[] ImageMotorUser { get; set; }

        public string PartNumberMotorUser { get; set; }


        public string NocCodeMotorUser { get; }
        public string NocCodeMotorEeprom { get; }
        public string NocCodeControllerUser { get; }
        public string NocCodeControllerEeprom { get; }

        public bool EnableReadFromDevice { get; }
        public bool EnableWriteToDevice { get; }
        #endregion
    }
}
