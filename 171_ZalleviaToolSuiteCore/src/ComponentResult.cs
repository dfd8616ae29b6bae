namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// Component results for either creation or release operations of a tool.
    /// </summary>
    public enum ComponentResult
    {
        Ok,
        Error,
        InvalidTypeCode,
        ToolNotInstalled,
        ToolAlreadyCreated,
        ToolAlreadyDestroyed,
        UnableToCreateTool,
        ComponentNotInProject,
        ComponentAlreadyInProject,
        UnableToDisconnect,
        NoToolAvailiable
    }
}
