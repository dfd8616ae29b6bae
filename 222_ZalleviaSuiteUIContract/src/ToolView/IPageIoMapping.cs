namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes a page with a left content and a right content.
    /// </summary>
    public interface IPageIoMapping : IPage
    {
        /// <summary>
        /// Gets the viewReference for the left side of the page.
        /// </summary>
        ViewReference LeftContent { get; }

        /// <summary>
        /// Gets the viewReference for the top side of the page.
        /// </summary>
        ViewReference TopContent { get; }

        /// <summary>
        /// Gets or sets the margin of the bottom container (at least 0).
        /// </summary>
        int MarginBottom { get; set; }

        /// <summary>
        /// Gets or sets the margin of the right container.
        /// </summary>
        int MarginRight { get; set; }
    }
}
