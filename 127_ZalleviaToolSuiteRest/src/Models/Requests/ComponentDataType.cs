namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// Which data of a component the data request reads or writes: copy data (paste) or saved data (load).
    /// </summary>
    public enum ComponentDataType
    {
        Undefined = 0,
        CopyData = 1,
        SaveData = 2
    }
}
