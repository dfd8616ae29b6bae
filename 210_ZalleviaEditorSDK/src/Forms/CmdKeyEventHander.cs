namespace Zallevia.EditorSDK.Forms
{
    using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Represents a method that will handle command key events.
	/// </summary>
	/// <param name="sender">Event sender.</param>
	/// <param name="e"><see cref="CmdKeyEventArgs"/> that contain the event data.</param>
	public delegate void CmdKeyEventHander(object sender, CmdKeyEventArgs e);
}
