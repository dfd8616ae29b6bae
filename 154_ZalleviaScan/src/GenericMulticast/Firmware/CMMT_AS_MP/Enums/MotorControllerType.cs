namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    /// <summary>
    /// Zero means the drive kind is not known.
    /// </summary>
    public enum MotorControllerType
    {
        Undefined = 0,
        As = 1,     // Servo drive        
        St = 2,     // Stepper drive
        Mp = 3,     // Motionprofile drive
    }
}
