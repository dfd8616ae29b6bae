namespace Zallevia.EditorSDK
{
	/// <summary>
	/// Represents the method that handles an command event.
	/// </summary>
	/// <param name="command">The source command that raised the event.</param>
	/// <param name="e">A <see cref="CommandEventArgs"/> that contains the event data.</param>
	public delegate void CommandEventHandler(string command, CommandEventArgs e);
}
