namespace Zallevia.EditorSDK.Forms
{
    using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Represents a tool tip support interface.
	/// </summary>
	public interface IToolTipSupport
	{
		/// <summary>
		/// Gets the tool tip text.
		/// </summary>
		/// <value>The tool tip text.</value>
		string ToolTipText
		{
			// When Translate is true this text is a key looked up through ServiceProvider's
			// translation table.
			get;
		}

		/// <summary>
		/// Gets the service provider.
		/// </summary>
		/// <value>The service provider.</value>
		IEditorServiceProvider ServiceProvider
		{
			get;
		}

		/// <summary>
		/// Gets a value indicating whether if the tool tip text must be translated.
		/// </summary>
		/// <value><c>true</c> if translate; otherwise, <c>false</c>.</value>
		bool Translate
		{
			// Controls whether ToolTipText is shown as is or translated first.
			get;
		}
	}
}
