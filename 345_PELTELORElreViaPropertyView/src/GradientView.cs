/*
 * Describes a gradient fill: two required colors, an angle, a center point, the gradient kind, an
 * integer flag, a brightness value with its own color, and a table of named colors. The
 * constructor rejects null colors and the Color_1 and Color_2 setters ignore null, so both colors
 * stay non-null for the object's lifetime. Clone is shallow. ToString turns the gradient into a
 * short display text.
 */
using System;
using System.Drawing;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	#region HMI

	public class GradientView : ICloneable {
		ColorOrNamedColor _color_1;
		ColorOrNamedColor _color_2;
		int			_angle;
		Point		_center = new Point();
		GradientLookType _gradientType;	//Linear, Radial, Axial
		int			_iUseTwoColors;		
		int			_iBrightness;
		ColorOrNamedColor _color_brightness;
		object[][] _namedColors;

		public GradientView( ColorOrNamedColor color_1, ColorOrNamedColor color_2, int angle, Point center,
							 GradientLookType gradientType, int bUseTwoColors, int iBright, ColorOrNamedColor color_brightness, object[][] namedColors ) {
			// ToString dereferences both colors without checks, so refusing null here is what
			// keeps it from failing.
			if (color_1 == null) {
				throw new ArgumentNullException("Color1");
			}
			if (color_2 == null) {
				throw new ArgumentNullException("Color2");
			}

			_color_1 = color_1;
			_color_2 = color_2;
			_angle   = angle;
			_center  = center;
			_gradientType = gradientType;
			_iUseTwoColors = bUseTwoColors;
			_iBrightness = iBright;
			_color_brightness = color_brightness;
			_namedColors = namedColors;
		}

		public ColorOrNamedColor Color_1 {
			get { return _color_1; }
			// A null assignment is dropped without an error, and the previous color stays.
			set { if (value == null) return;
				  _color_1 = value; }
		}

		public ColorOrNamedColor Color_2 {
			get { return _color_2; }
			set { if (value == null) return;
				  _color_2 = value; }
		}

		public GradientLookType GradientType {
			get { return _gradientType; }
			set { _gradientType = value; }
		}

		public int Angle {
			get { return _angle; }
			set { _angle = value; }
		}

		public Point Center {
			get { return _center; }
			set { _center = value; }
		}

		public int UseTwoColors {
			get { return _iUseTwoColors; }
			set { _iUseTwoColors = value; }
		}

		public int Brightness {
			get { return _iBrightness; }
			set { _iBrightness = value; }
		}

		public ColorOrNamedColor Color_Brightness {
			get { return _color_brightness; }
			set { _color_brightness = value; }
		}

		public object[][] NamedColors {
			get { return _namedColors; }
			set { _namedColors = value; }
		}

		#region ICloneable Members
		public object Clone() {
			// The ColorOrNamedColor objects and the namedColors array are passed by reference, so
			// a change made to one through the clone also shows in the original.
			GradientView clone = new GradientView(_color_1, _color_2, _angle, _center, _gradientType, _iUseTwoColors, _iBrightness, _color_brightness, _namedColors);
			return clone;
		}
		#endregion

		public override string ToString() {
			string stColors = "default";
			// Color names are added only when both entries hold a Color rather than a named-color
			// array and the flag is 0; for example linear with Color.Red, Color.Blue and flag 0
			// gives "linear, Red, Blue".
			if (_color_1.Color != null &&
				_color_2.Color != null &&
				_iUseTwoColors == 0) {
				Color c1, c2;
				c1 = _color_1.Color.Value;
				c2 = _color_2.Color.Value;
				if (c1.IsNamedColor &&
					c2.IsNamedColor) {
					stColors = _gradientType.ToString() + ", " + c1.Name + ", " + c2.Name;
				} else {
					// A Color built from ARGB values has IsNamedColor false, so only the gradient
					// type is shown.
					stColors = _gradientType.ToString();
				}
			} else {
				stColors = _gradientType.ToString();
			}
			return stColors;
		}
	}

	/// <summary>
	/// Enumerates the available gradient types
	/// </summary>
	public enum GradientLookType
	{
		/// <summary>
		/// The members are printed exactly as written here, lowercase, by ToString.
		/// </summary>
		[ReleasedEnumMember]linear = 0,
		[ReleasedEnumMember]radial = 1,
		[ReleasedEnumMember]axial  = 2,
	};
	#endregion
}
