using System.ComponentModel;

using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// List view of the editor: takes part in the help support of its service provider; its columns
	/// can show a translated header text.
	/// </summary>
	public class ListView :
		System.Windows.Forms.ListView,
		IEditorService,
		IHelpSupport
	{
		/// <summary>
		/// A column whose header text is a translation key, translated with the given table while
		/// TranslateHeader is set.
		/// </summary>
		public class ColumnHeader : System.Windows.Forms.ColumnHeader
		{
			private string key;
			private TranslationTable transTable;
			private bool translateHeader;

			public new string Text
			{
				get { return base.Text; }
				set
				{
					key = value;
					UpdateText();
				}
			}

			public TranslationTable TransTable
			{
				get { return transTable; }
				set
				{
					transTable = value;
					UpdateText();
				}
			}

			public bool TranslateHeader
			{
				get { return translateHeader; }
				set
				{
					translateHeader = value;
					UpdateText();
				}
			}

			private void UpdateText()
			{
				base.Text = translateHeader && transTable != null && key != null ? transTable.Translate(key) : key;
			}
		}

		private IEditorServiceProvider editorServiceProvider;
		private HelpInfo helpInfo;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				ServiceProvider = null;
			base.Dispose(disposing);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEditorServiceProvider ServiceProvider
		{
			get { return editorServiceProvider; }
			set
			{
				if (value != editorServiceProvider)
				{
					EditorHelp.RemoveHelpSupport(this, editorServiceProvider);

					editorServiceProvider = value;

					if (HelpInfoAvail && HelpInfo.Bookmark != null && HelpInfo.Bookmark.Length > 0)
						EditorHelp.AddHelpSupport(this, ServiceProvider);
				}
			}
		}

		[Browsable(true)]
		[Category("Editor - Help")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue((string)null)]
		public HelpInfo HelpInfo
		{
			get
			{
				if (helpInfo == null)
					helpInfo = new HelpInfo(this, this.DesignMode);
				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get { return helpInfo != null; }
		}
	}
}
