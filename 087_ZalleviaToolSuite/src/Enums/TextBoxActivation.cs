namespace Zallevia.ToolSuite.Enums
{
    /// <summary>
    /// Defines the Textbox activation type.
    /// </summary>
    public enum TextBoxActivation
    {
        /// <summary>
        /// Numbers are set explicitly, so None (3) sits between DoubleClick and SingleClick.
        /// </summary>
        Enter = 0,
        F2 = 1,
        DoubleClick = 2,
        None = 3,
        SingleClick = 4
    }
}
