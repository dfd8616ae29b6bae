using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// Message box command event args
	/// </summary>
	public class MessageBoxCommandEventArgs : CommandEventArgs
	{
		/// <summary>
		/// Construct message box
		/// </summary>
		/// <param name="textTranslationKey">Text translation key</param>
		/// <param name="captionTranslationKey">Caption translation key</param>
		/// <param name="buttons">Buttons (yes/no ...)</param>
		/// <param name="icon">Icon</param>
		public MessageBoxCommandEventArgs(string textTranslationKey, string captionTranslationKey, MessageBoxButtons buttons, MessageBoxIcon icon)
			: base(null)
		{
			TextTranslationKey = textTranslationKey;
			CaptionTranslationKey = captionTranslationKey;
			Buttons = buttons;
			Icon = icon;
		}

		/// <summary>
		/// Convenience method if only OK button is needed
		/// </summary>
		/// <param name="textTranslationKey">Text translation key</param>
		/// <param name="captionTranslationKey">Caption translation key</param>
		/// <param name="icon">Icon</param>
		public MessageBoxCommandEventArgs(string textTranslationKey, string captionTranslationKey, MessageBoxIcon icon)
			: base(null)
		{
			TextTranslationKey = textTranslationKey;
			CaptionTranslationKey = captionTranslationKey;
			Buttons = MessageBoxButtons.OK;
			Icon = icon;
		}

		/// <summary>
		/// Message box text translation key
		/// </summary>
		public string TextTranslationKey { get; set; }

		/// <summary>
		/// Message box caption translation key
		/// </summary>
		public string CaptionTranslationKey { get; set; }

		/// <summary>
		/// Message box's buttons
		/// </summary>
		public MessageBoxButtons Buttons { get; set; }

		/// <summary>
		/// Message box's icon
		/// </summary>
		public MessageBoxIcon Icon { get; set; }

		/// <summary>
		/// Holds the result of the message box. Is set by the receiver if applicable.
		/// </summary>
		public DialogResult Result { get; set; }
	}
}
