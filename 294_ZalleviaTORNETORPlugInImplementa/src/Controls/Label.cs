using Zallevia.EditorSDK.Forms;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Label that grows to the height of its text after wrapping it to the control width.
    /// </summary>
    public class Label : System.Windows.Forms.Label
    {
        private bool bChanging;

        /// <summary>
        /// measures the string taking every 'virtual' line ending into account.
        /// </summary>
        /// <param name="g">graphics context</param>
        /// <param name="text">the text to measure</param>
        /// <param name="font">the font used</param>
        /// <param name="desWidth">the desired width</param>
        /// <returns>the size of the processed text</returns>
        private SizeF MeasureStringExtended(Graphics g, string text, Font font, int desWidth)
        {
            string subText = text;
            string subTextMuled = "";
            StringBuilder processedText = new StringBuilder();
            // Length of the prefix being measured; it grows one character per pass until the
            // prefix is wider than desWidth.
            int aktuallen = 1;

            // if the text width is longer than the desired width we have to insert new line feeds
            if (g.MeasureString(text, font).Width > desWidth)
            {
                while (subText.Length > 0)
                {
                    // check whether the current substring is too long
                    if (aktuallen > subText.Length)
                    {
                        // if the current substring is longer than the desired text length we have to add 
                        // the 'incomplete' last string and quit the method because we are finished
                        processedText.Append(subText);
                        break;
                    }
                    else
                    {
                        subTextMuled = subText.Substring(0, aktuallen);
                        int w = (int)g.MeasureString(subTextMuled, font).Width;
                        if (w > desWidth)
                        {
                            // we have reached the upper boundary of our desired line length so we have to search for the 
                            // nearest space character or ;
                            int lastSpaceIndex = subTextMuled.LastIndexOf(" "); // search for the last space in substring
                            int lastAndIndex = subTextMuled.LastIndexOf(";"); // search for the last ; in substring
                            // A line break already in the prefix ends the line there, and no extra
                            // line feed is added.
                            int lastNewLine = subTextMuled.IndexOf("\r\n"); // search for the first new line in substring
                            int index;
                            bool bInsertLineFeed;
                            if (lastNewLine > 0)
                            {
                                index = lastNewLine;
                                bInsertLineFeed = false;
                            }
                            else
                            {
                                // Whichever of ';' and space comes later is chosen, so the line is
                                // kept as long as possible; a break at index 0 is ignored.
                                if (lastAndIndex > 0 && lastAndIndex > lastSpaceIndex) // if we found a ; after the last space
                                {
                                    index = lastAndIndex;
                                    bInsertLineFeed = true;
                                }
                                else if (lastSpaceIndex > 0)
                                {
                                    index = lastSpaceIndex;
                                    bInsertLineFeed = true;
                                }
                                else
                                {
                                    index = 0;
                                    bInsertLineFeed = true; // mmm can / should that happen?
                                }
                            }

                            if (index > 0)
                            {
                                // take that string and append a new line to the text ... 
                                processedText.Append(subText.Substring(0, index + 1));
                                // ... a newline to the text if space or ; is no newline
                                if (bInsertLineFeed) processedText.Append("\r\n");
                                // The break character stays at the end of the emitted line, so it
                                // is not carried over to the start of the next one.
                                subText = subText.Substring(index + 1, subText.Length - (index + 1));
                                // Reset to 0 because the increment at the end of the loop brings
                                // it back to 1 for the next line.
                                aktuallen = 0;

                            }
                            else
                            {
                                // there is no white space and no ; so we cut it bad at the upper boundary
                                processedText.Append(subText.Substring(0, aktuallen));
                                // and add a new line
                                if (bInsertLineFeed) processedText.Append("\r\n");
                                // With no usable break, a prefix that is already too wide is
                                // emitted whole, so the line can be one character wider than
                                // desWidth.
                                subText = subText.Substring(aktuallen, subText.Length - aktuallen);
                                aktuallen = 0;
                            }
                        }
                    }
                    // adjust the length
                    aktuallen++;
                }
            }
            else
            {
                processedText.Append(text);
            }

            // get the processed text size
            SizeF returnSize = g.MeasureString(processedText.ToString(), font);

            // set the new text value (will call method again and for that reason we have to set the changing attribute to true)...
            bChanging = true;
            // Assigning Text raises OnTextChanged again, and bChanging stops that call from
            // measuring a second time.
            Text = processedText.ToString();
            bChanging = false;
            return returnSize;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The Text assignment inside MeasureStringExtended also skips base.OnTextChanged, so
            // only the outer call raises TextChanged.
            if (!bChanging)
            {
                // The bitmap only gives a Graphics to measure with, and its size does not limit
                // the result.
                SizeF retSize = new SizeF();
                using (Bitmap b = new Bitmap(175, 175))
                using (Graphics g = Graphics.FromImage(b))
                {
                    retSize = MeasureStringExtended(g, Text, Font, Width);
                }
                // Only Height is changed, and Width stays fixed as the wrap limit.
                Height = (int)retSize.Height;

                base.OnTextChanged(e);
            }
        }
    }

    
}
