namespace Zallevia.EditorSDK
{
	/// <summary>
	/// Represents an interface provides command information.
	/// </summary>
	public interface ICommand
	{
		/// <summary>
		/// Gets the command value.
		/// </summary>
		/// <value>The command value.</value>
		string Command
		{
			get;
		}

		/// <summary>
		/// Gets a value indicating whether if extend parent commandl.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if extend parent command; otherwise, <c>false</c>.
		/// </value>
		bool ExtendParentCmd
		{
			// When true, the command extends the parent's command.
			get;
		}
	}
}
