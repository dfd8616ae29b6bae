/*
 * Event data carrying one text message, as raised by InternalXmlImporter.SendLogging.
 */
using System;

namespace Zallevia.ProductDefinition.InternalParametersHandling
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
