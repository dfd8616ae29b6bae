using System.Windows.Media.Imaging;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Header
{
    /// <summary>
    /// This is the contract for the header shown above an assistant page.
    /// </summary>
    public interface IAssistantPageHeaderViewModel
    {
        BitmapSource HeaderImage { get; }
        /// <summary>
        /// The validity flags below are independent of each other, so callers may need to read more
        /// than one.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// True, if there is no warning and no error.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// True, if the icon is shown in UI.
        /// </summary>
        bool IsValidVisible { get; }

        /// <summary>
        /// True, if there is at least one warning.
        /// </summary>
        bool HasWarnings { get; }
    }
}
