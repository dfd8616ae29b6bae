namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    /// <summary>
    ///     Encodes user group of current user
    /// </summary>
    public enum ControllerUserRoleType
    {
        Undefined = -1,

        Anybody = 10,

        Observer = 20,

        Operator = 30,

        Engineer = 40,

        SafetyEngineer = 50,

        SAdmin = 55,

        Administrator = 60,

        Production = 70
    }
}
