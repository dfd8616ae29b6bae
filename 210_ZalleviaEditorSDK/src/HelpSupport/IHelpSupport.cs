namespace Zallevia.EditorSDK.HelpSupport
{
	/// <summary>
	/// Represents a help support interface.
	/// </summary>
	public interface IHelpSupport
	{
		/// <summary>
		/// Gets the help info instance.
		/// </summary>
		/// <value>The help info.</value>
		HelpInfo HelpInfo
		{
			// Check HelpInfoAvail before relying on this value.
			get;
		}

		/// <summary>
		/// Gets a value indicating whether if the help info instance is available.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if help info is available; otherwise, <c>false</c>.
		/// </value>
		bool HelpInfoAvail
		{
			get;
		}
	}
}
