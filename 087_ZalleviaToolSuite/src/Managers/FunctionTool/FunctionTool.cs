namespace Zallevia.ToolSuite.Managers.FunctionTool
{
    /// <summary>
    /// Specifies the function tool run in the same context.
    /// </summary>
    public enum FunctionTool
    {
        /// <summary>
        /// Undefined is zero, so it is the enum's default value.
        /// </summary>
        Undefined = 0,
        Codesys = 1
    }
}
