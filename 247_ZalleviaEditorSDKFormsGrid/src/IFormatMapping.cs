/*
 * Extends IMapping with read-only display and edit format mapping strings.
 */
namespace Zallevia.EditorSDK.Forms.Grid
{
    public interface IFormatMapping : IMapping
    {
        string DisplayFormatMapping
        {
            get;
        }

        string EditFormatMapping
        {
            get;
        }
    }
}
