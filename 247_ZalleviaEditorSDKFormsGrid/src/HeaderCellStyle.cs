/*
 * Abstract base for header cell styles that keeps header border settings (light and shadow colours
 * and widths) and a choice between standard and flat drawing. Each border setter stores its value
 * and pushes it into the current visual model through UpdateBorder. Changing Style builds a fresh
 * model, copies the font, colours, word wrap and text alignment from the old one, applies the
 * border and installs it. Subclasses supply real cells by overriding CreateCell(string).
 */
using System.Drawing;
using System.ComponentModel;

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.DataModels;
using SourceGrid2.BehaviorModels;
using SourceGrid2.VisualModels;
using SourceGrid2.Cells.Real;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Summary description for HeaderCellStyle.
	/// </summary>
	public abstract class HeaderCellStyle : CellStyle
	{
		private HeaderStyles style;
		private Color headerShadowColor = SystemColors.ControlDark;
		private Color headerLightColor = Color.White;
		private int headerLightBorderWidth = 4;
		private int headerShadowBorderWidth = 3;
		
		public HeaderCellStyle():base(new VModelHeader(), typeof(DataModelBase))
		{
			// Sets the border to match the AppWorkspace default declared on BorderColor.
			BorderColor = System.Drawing.SystemColors.AppWorkspace;
		}

		/// <summary>
		/// Copies the header-specific fields after the base copy, so a cloned style keeps its style
		/// kind, colours and widths.
		/// </summary>
		public HeaderCellStyle(HeaderCellStyle source):base(source)
		{
			this.style = source.style;
			this.headerShadowColor = source.headerShadowColor;
			this.headerLightColor = source.headerLightColor;
			this.headerLightBorderWidth = source.headerLightBorderWidth;
			this.headerShadowBorderWidth = source.headerShadowBorderWidth;
		}

		/// <summary>
		/// Redeclared only to attach designer attributes; the value lives in the base style.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "AppWorkspace")]
		public new Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}
			set
			{
				base.BorderColor = value;
			}
		}
		
		[DefaultValue(typeof(Color), "ControlDark")]
		public Color HeaderShadowColor
		{
			get
			{
				return headerShadowColor;
			}
			set
			{
				headerShadowColor = value;
				UpdateBorder(VisualModel);
			}
		}

		[DefaultValue(typeof(Color), "White")]
		public Color HeaderLightColor
		{
			get
			{
				return headerLightColor;
			}
			set
			{
				headerLightColor = value;
				UpdateBorder(VisualModel);
			}
		}

		[DefaultValue(4)]
		public int HeaderLightBorderWidth
		{
			get
			{
				return headerLightBorderWidth;
			}
			set
			{
				headerLightBorderWidth = value;
				UpdateBorder(VisualModel);
			}
		}

		[DefaultValue(3)]
		public int HeaderShadowBorderWidth
		{
			get
			{
				return headerShadowBorderWidth;
			}
			set
			{
				// Widths below 2 are raised to 2, so setting 0 stores 2.
				if (value < 2)
					value = 2;

				headerShadowBorderWidth = value;
				UpdateBorder(VisualModel);
			}
		}

		[DefaultValue(HeaderStyles.StandardHeader)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public HeaderStyles Style
		{
			get
			{
				return style;
			}
			set
			{
				// Only a real change rebuilds the model, so assigning the current style keeps the
				// existing model and its settings.
				if (style != value)
				{
					style = value;

					SourceGrid2.VisualModels.Common model = null;
					switch (style)
					{
						case HeaderStyles.StandardHeader:
							model = new VModelHeader();
							break;
						case HeaderStyles.FlatHeader:
							model = new FlatHeader();
							break;
					}
					// Appearance is carried over from the old model before it is replaced, so
					// switching between standard and flat keeps font, colours, wrapping and
					// alignment.
					model.Font = VisualModel.Font;
					model.BackColor = VisualModel.BackColor;
					model.ForeColor = VisualModel.ForeColor;
					model.WordWrap = VisualModel.WordWrap;
					model.TextAlignment = VisualModel.TextAlignment;
					UpdateBorder(model);
					SetVisualModel(model);
				}
			}
		}

		[DefaultValue(typeof(Color), "Control")]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		
		protected override void UpdateBorder(SourceGrid2.VisualModels.Common visualModel)
		{
			base.UpdateBorder(visualModel);
			// Header widths and colours are written only when the model is a VModelHeader; other
			// models get just the base border update.
			VModelHeader model = visualModel as VModelHeader;
			if (model != null)
			{
				model.HeaderLightBorderWidth = this.HeaderLightBorderWidth;
				model.HeaderLightColor = this.HeaderLightColor;
				model.HeaderShadowBorderWidth = this.HeaderShadowBorderWidth;
				model.HeaderShadowColor = this.HeaderShadowColor;
			}
		}

		[Category("Appearance")]
		[DefaultValue(SourceLibrary.Drawing.ContentAlignment.MiddleCenter)]
		public new SourceLibrary.Drawing.ContentAlignment TextAlignment
		{
			get
			{
				return base.TextAlignment;
			}
			set
			{
				base.TextAlignment = value;
			}
		}

		/// <summary>
		/// Creates a header cell with an a empty header caption.
		/// </summary>
		/// <returns></returns>
		public Cell CreateCell()
		{
			// Delegates with an empty caption, so it also throws unless a subclass overrides
			// CreateCell(string).
			return this.CreateCell(string.Empty);
		}

		/// <summary>
		/// Creates a header cell with an specified header caption.
		/// </summary>
		/// <param name="headerText">Caption of the header</param>
		/// <returns></returns>
		public virtual Cell CreateCell(string headerText)
		{
			throw new SourceGridException("HeaderCellStyle.CreateCell(caption) not supported by type '" + this.GetType() + "'");
		}
	}
}
