namespace Zallevia.ProductDefinition.EngpXmlHandling.Enumerations
{
    // The right ids of the description's access lists and the re-init group kinds, as the interpreters use them (the
    // current interpreter compares the same numbers: 1 read or execute, 2 write).

    /// <summary>The right a data access entry grants its role (DataAccess/@DataRightId).</summary>
    internal enum DataRightId : uint
    {
        Read = 1,
        Write = 2,
    }

    /// <summary>The right a method access entry grants its role (MethodAccess/@MethodRightId).</summary>
    internal enum MethodAccessRight : uint
    {
        Execute = 1,
    }

    /// <summary>The kind of a re-init group: id 1 restarts the device, any higher id re-initialises it.</summary>
    internal enum ReInitGroup
    {
        Reboot,
        DefaultReInit,
    }
}
