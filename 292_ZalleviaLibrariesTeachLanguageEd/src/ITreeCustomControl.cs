using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// Types for value indication
    /// </summary>
    public enum ValueFormat
    {
         /// <summary>
	     /// Type is integer, hexa (16# prefix) or binary (2# prefix)
	     /// </summary>
        INTEGER_HEXA_BINARY,
        /// <summary>
        /// Type is real, integer, hexa (16# prefix) or binary (2# prefix)
        /// </summary>
        REAL_INTEGER_HEXA_BINARY,
        /// <summary>
        /// Type is integer
        /// </summary>
        INTEGER,
        /// <summary>
        /// Type is boolean
        /// </summary>
        BOOLEAN,
        /// <summary>
        /// Type is real
        /// </summary>
        REAL,
        /// <summary>
        /// Type is string
        /// </summary>
        STRING,
        /// <summary>
        /// Type is binary
        /// </summary>
        BINARY,
        /// <summary>
        /// Type is hexa
        /// </summary>
        HEXA,
        /// <summary>
        /// Type is identifier
        /// </summary>
        IDENTIFIER,
        /// <summary>
        /// Type is any
        /// </summary>
        ANY
    };

    public interface ITreeCustomControl
    {
        /// <summary>
        /// Let the treeview know, when the value changed.
        /// </summary>
        event EventHandler ValueChanged;


        /// <summary>
        /// Gets or sets the name of the var.
        /// </summary>
        /// <value>The name of the var.</value>
        String VarName { get; set; }

        /// <summary>
        /// Gets or sets the type of the var.
        /// </summary>
        /// <value>The type of the var.</value>
        String VarType { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        String VarValue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [readonly].
        /// </summary>
        /// <value><c>true</c> if [readonly]; otherwise, <c>false</c>.</value>
        Boolean VarValueReadOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ITreeCustomControl"/> is enable painting.
        /// </summary>
        /// <value>
        /// <c>true</c> if enable painting; otherwise, <c>false</c>.
        /// </value>
        Boolean EnablePainting { get; set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ITreeCustomControl"/> is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        Boolean Valid { get; }

        /// <summary>
        /// Gets or sets a value indicating whether [force invalid].
        /// </summary>
        /// <value><c>true</c> if [force invalid]; otherwise, <c>false</c>.</value>
        Boolean ForceInvalid { get; set; }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        /// <value>The format.</value>
        ValueFormat Format { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is scaled.
        /// </summary>
        /// <value><c>true</c> if this instance is scaled; otherwise, <c>false</c>.</value>
        Boolean IsScaled { get; }

        /// <summary>
        /// Scales the control.
        /// </summary>
        /// <param name="scale">The scale.</param>
        void scaleControl(SizeF scale);
    }
}
