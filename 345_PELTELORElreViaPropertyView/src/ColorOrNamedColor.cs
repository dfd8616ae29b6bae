using System.Drawing;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents a Color or a named color
	/// </summary>
	public class ColorOrNamedColor {
		/// <summary>
		/// Each constructor sets only one of these two fields and leaves the other null, so callers
		/// must check both.
		/// </summary>
		Color? _Color = null;
		object[] _NamedColor = null;

		public ColorOrNamedColor(Color color) {
			_Color = color;
		}

		/// <summary>
		/// The array is stored as given, not copied, so later changes by the caller show through.
		/// </summary>
		public ColorOrNamedColor(object[] namedColor) {
			// item 0: color name (string)
			// item 1: color value (Color)
			// item 2: bool; true, if color is dynamic
			// item 3: string, if color is dynamic; dynamic portion
			// item 4: int, if color is dynamic; referenced variable index
			_NamedColor = namedColor;
		}

		public Color? Color {
			get { return _Color; }
			set { _Color = value; }
		}

		public object[] NamedColor {
			get { return _NamedColor; }
			set { _NamedColor = value;}
		}
	}
}
