/*
 * Delegate for handlers that receive a sender and DataSourceEventArgs.
 */
namespace Zallevia.EditorSDK.Forms.Grid
{
    public delegate void DataSourceEventHandler(
        object sender, DataSourceEventArgs e);
}
