/*
 * Holds a color and a font together with two font name strings, and can be copied through
 * ICloneable. Clone rebuilds the color and font through the constructor and then copies both name
 * strings. Font is a reference type, so a clone and its original share one Font object.
 */
using System;
using System.Drawing;

namespace _3S.CoDeSys.PropertyView {
	#region HMI

	public class ColorFontView : ICloneable {
		Color _color;
		Font  _font;
		string _fontName;
		string _windowsFontName;		//Fontname in Windows
		
		public ColorFontView(Color color, Font font) {
			_color = color;
			_font  = font;
		}
		
		public Color Color {
			get { return _color; }
			set { _color = value; }
		}
		
		public Font Font {
			get { return _font; }
			set { _font = value; }
		}
		
		public string FontName {
			get { return _fontName; }
			set { _fontName = value; }
		}

		public string WindowsFontName {
			get { return _windowsFontName; }
			set { _windowsFontName = value; }
		}

		#region ICloneable Members
		public object Clone() {
			// The constructor sets only color and font, so the two name fields are copied next;
			// otherwise the clone would leave them null.
			ColorFontView clone = new ColorFontView(_color, _font);
			clone._fontName = _fontName;
			clone._windowsFontName = _windowsFontName;
			return clone;
		}
		#endregion
	}
	#endregion
}
