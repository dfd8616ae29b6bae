/*
 * Event arguments that carry a single read-only text message.
 */
using System;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{
	public class TextEventArgs : EventArgs
	{
		public TextEventArgs(string text)
		{
			Text = text;
		}

		public string Text { get; }
	}
}
