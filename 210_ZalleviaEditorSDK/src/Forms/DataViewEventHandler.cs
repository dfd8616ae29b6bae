namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Represents the method that will handle value changed events.
	/// </summary>
	/// <param name="sender">Event sender.</param>
    /// <param name="e"><see cref="DataViewEventArgs"/> that contain the event data.</param>
	public delegate void DataViewEventHandler(object sender, DataViewEventArgs e);
}
