using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Contains tabs - Implements a tab control that is completed with the features of other EditorSDK controls.
	/// </summary>
	public class TabControl : Crownwood.DotNetMagic.Controls.TabControl, IEditorService, IHelpSupport, ICommand
	{
		//DECLARATIONS-------------------------------------------------------------------------------------
		private string continueCommand;

		private Hashtable tabPages;

		//EDITOR SDK NEW VARIABLES -------------------------------------------------------------------------
		private IEditorServiceProvider serviceProvider;
	
		private CommandDispatch commandDispatcher;

		private string toolTipText;
		private ToolTip toolTip;

		private HelpInfo helpInfo;

		private string command;
		private bool extendParentCommand;

		private bool translate = true;
		
		//CONSTRUCTORS-------------------------------------------------------------------------------------
		/// <summary>
		/// Creates a new instance of the <c>TabControl</c> class.
		/// </summary>
		public TabControl() : base()
		{
			tabPages = new Hashtable();

			this.TabPages.Inserted += new Crownwood.DotNetMagic.Common.CollectionChange(TabPages_Inserted);
			this.TabPages.Removed += new Crownwood.DotNetMagic.Common.CollectionChange(TabPages_Removed);
			this.TabPages.Cleared += new Crownwood.DotNetMagic.Common.CollectionClear(TabPages_Cleared);
		}

		// TERMINATOR---------------------------------------------------------------------------------------
		/// <summary>
		/// Releases all resources used by the current instance of the <c>TabControl</c> class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				foreach(TabPage tabPage in tabPages.Values)
				{
					tabPage.Dispose();
				}

				tabPages.Clear();

				ServiceProvider = null;
			}

			base.Dispose(disposing);
		}

		// PROPERTIES---------------------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the serviceprovider.
		/// </summary>
		/// <value>The serviceprovider.</value>
		[Browsable(false)]
		[DefaultValue(null)]
		public virtual IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				if(value != serviceProvider)
				{
					UnlinkContinueHandler();

					EditorHelp.RemoveHelpSupport(this, serviceProvider);

					serviceProvider = value;

					commandDispatcher = CommandDispatch.GetCommandDispatcher(serviceProvider);

					// Help support is only added when a HelpInfo object already exists and has a
					// non-empty bookmark; reading HelpInfo here would create one, so HelpInfoAvail
					// is checked first.
					if(HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0 &&
						serviceProvider != null && serviceProvider.Help != null)
						serviceProvider.Help.AddHelpSupport(this);

					foreach(TabPage tabPage in tabPages.Values)
						tabPage.ServiceProvider = value;

					toolTip = ToolTip.UpdateToolTip(this, toolTip);

					SetServiceProvider(this, serviceProvider);

					LinkContinueHandler();
				}
			}
		}

		/// <summary>
		/// Walks the child tree depth first; an IEditorService child gets the provider and is
		/// trusted to pass it on itself, so its own children are not visited here.
		/// </summary>
		private void SetServiceProvider(Control parent, IEditorServiceProvider editorServiceProvider)
		{
			foreach(Control control in parent.Controls)
			{
				IEditorService editorService = control as IEditorService;

				if(editorService != null)
					editorService.ServiceProvider = editorServiceProvider;
				else
					SetServiceProvider(control, editorServiceProvider);
			}
		}

		/// <summary>
		/// Gets or sets the tool tip text.
		/// </summary>
		/// <value>The tool tip text.</value>
		[Browsable(true)]
		[Category("Editor")]
		[DefaultValue(null)]
		public string ToolTipText
		{
			get
			{
				return toolTipText;
			}
			set
			{
				if(value != null && value.Length == 0)
					value = null;

				if(toolTipText != value)
				{
					toolTipText = value;

					if(!DesignMode)
						toolTip = ToolTip.UpdateToolTip(this, toolTip);
				}
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to translate the control.
		/// </summary>
		/// <value><c>true</c> if the control to translate; otherwise, <c>false</c>.</value>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Editor")]
		public bool Translate
		{
			get
			{
				return translate;
			}
			set
			{
				if(value != translate)
				{
					translate = value;
	
					if(!DesignMode)
						toolTip = ToolTip.UpdateToolTip(this, toolTip);

					foreach(TabPage tabPage in tabPages.Values)
						tabPage.Translate = value;
				}
			}
		}

		/// <summary>
		/// Gets the help info of the control.
		/// </summary>
		/// <value>The help info.</value>
		/// <remarks>
		/// The help info of the control.
		/// </remarks>
		[Browsable(true)]
		[Category("Editor - Help")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		public HelpInfo HelpInfo
		{
			get
			{
				if(helpInfo == null)
					helpInfo = new HelpInfo(this, DesignMode);

				return helpInfo;
			}
		}

	    /// <summary>
		/// Gets a value indicating whether the help info of this control is available.
		/// </summary>
		/// <value><c>true</c> if the help info of this control is available; otherwise, <c>false</c>.</value>
		/// <remarks>
		/// Gets a value indicating whether the help info of this control is available.
		/// </remarks>
		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get
			{
				return helpInfo != null;
			}
		}

		/// <summary>
		/// ICommand Interface
		/// </summary>
		[Browsable(false)]
		string ICommand.Command
		{
			get
			{
				return Command;
			}
		}

		/// <summary>
		/// ICommand Interface
		/// </summary>
		[Browsable(false)]
		bool ICommand.ExtendParentCmd
		{
			get
			{
				return extendParentCommand;
			}
		}

		/// <summary>
		/// Command string
		/// </summary>
		[Category("Editor-Command")]
		[DefaultValue("")]
		public string Command
		{
			get
			{
				string cmdString = command;

				if(extendParentCommand && !DesignMode)
				{
					for(Control control = this.Parent; control != null; control = control.Parent)
					{
						ICommand iCommand = control as ICommand;

						if(iCommand != null)
						{
							string parentCmdStr = iCommand.Command;

							if(parentCmdStr != null && parentCmdStr.Length > 0)
								return iCommand.Command + "." + cmdString;
							
							// Only the nearest ICommand ancestor counts; if its command is null or
							// empty, the lookup stops and the plain command is returned.
							break;
						}
						
					}
				}

				return command;
			}
			set
			{
				command = value;
			}
		}

		/// <summary>
		/// Extened parent command
		/// </summary>
		[Category("Editor-Command")]
		[DefaultValue(false)]
		public bool ExtendParentCmd
		{
			get
			{
				return extendParentCommand;
			}
			set
			{
				extendParentCommand = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the command to handle the continue button pressed event.
		/// </summary>
		/// <value>The command to handle the continue button pressed event.</value>
		/// <remarks>
		/// Gets or sets the command to handle the continue button pressed event.
		/// </remarks>
		[Category("Editor - Control")]
		[DefaultValue("")]
		public string ContinueCommand
		{
			get
			{
				return continueCommand;
			}
			set
			{
				// Unregistering before the value changes matters: otherwise the handler would stay
				// registered under the old command name.
				UnlinkContinueHandler();

				continueCommand = value;

				LinkContinueHandler();
			}
		}

		//PROGRAM CODE-------------------------------------------------------------------------------------
		private void LinkContinueHandler()
		{
			if(serviceProvider != null && continueCommand != null && continueCommand.Length > 0)
				serviceProvider.RegCommandHandler(continueCommand, new CommandEventHandler(ContinueCommandHandler));
		}

		private void UnlinkContinueHandler()
		{
			if(serviceProvider != null && continueCommand != null && continueCommand.Length > 0)
				serviceProvider.UnregCommandHandler(continueCommand, new CommandEventHandler(ContinueCommandHandler));
		}

		private void ContinueCommandHandler(string command, CommandEventArgs e)
		{
			// With no pages the command is ignored. With three pages, selected index 2 wraps to 0,
			// and 0 or 1 advance by one.
			if(TabPages.Count > 0)
			{
				if(SelectedIndex < TabPages.Count - 1)
					SelectedIndex ++;
				else
					SelectedIndex = 0;
			}
		}

		//TABPAGES DECLARATIONS----------------------------------------------------------------------------
		private static MethodInfo createHandleMethod = typeof(Crownwood.DotNetMagic.Controls.TabPage).GetMethod("CreateHandle", BindingFlags.NonPublic | BindingFlags.Instance);

		//BEGIN NEW TABPAGES HANDLING----------------------------------------------------------------------
		private void TabPages_Inserted(int index, object value)
		{
			Crownwood.DotNetMagic.Controls.TabPage innerTabPage = value as Crownwood.DotNetMagic.Controls.TabPage;

			if(innerTabPage != null)
			{
				/// <remarks> 
				/// This is a _nasty_ patch for a problem in the Crownwood.DotNetMagic framework
				/// The tab page isn't registered in the tab pages hash table in the framework
				/// as long as it is not shown.  If the tab control gets destroyed in this ignorance
				/// state, system resources will be lost. So we 'kindly' create the handle here.
				/// </remarks>
				if(!innerTabPage.IsHandleCreated)
					createHandleMethod.Invoke(innerTabPage, null);

				// Keyed by the inner DotNetMagic page so Removed can find the wrapper; inserting
				// the same inner page twice would make Hashtable.Add throw.
				tabPages.Add(innerTabPage, new TabPage(this, innerTabPage));
			}
		}

		private void TabPages_Removed(int index, object value)
		{
			Crownwood.DotNetMagic.Controls.TabPage innerTabPage = value as Crownwood.DotNetMagic.Controls.TabPage;

			if(innerTabPage != null)
			{
				// The cast assumes the page was added through Inserted; for an unknown page the
				// lookup gives null and the Dispose call then throws.
				TabPage tabPage = (TabPage)tabPages[innerTabPage];

				tabPage.Dispose();

				tabPages.Remove(innerTabPage);
			}
		}

		private void TabPages_Cleared()
		{
			foreach(TabPage tabPage in tabPages.Values)
				tabPage.Dispose();

			tabPages.Clear();
		}
		//END NEW TABPAGES HANDLING------------------------------------------------------------------------

		//BEGIN TABPAGE DEFINITION-------------------------------------------------------------------------
		private class TabPage : IEditorService, IDisposable
		{
			private Crownwood.DotNetMagic.Controls.TabPage innerTabPage;

			private string translationKey;
			/// <summary>
			/// Starts false so UpdateTranslation does nothing until the constructor has set
			/// Translate and then ServiceProvider.
			/// </summary>
			private bool translate = false;
			private Translator translator;

			private bool disposed;

			public TabPage(TabControl parent, Crownwood.DotNetMagic.Controls.TabPage innerTabPage)
			{
				this.innerTabPage = innerTabPage;
	
				// Translate is set before ServiceProvider; the translation key is only read from
				// the page title in the ServiceProvider setter, so that update is what first
				// starts translation.
				Translate = parent.Translate;

				ServiceProvider = parent.ServiceProvider;
			}

			~TabPage()
			{
				Dispose(false);
			}

			// TABPAGE PROPERTIES-------------------------------------------------------------------------
			public bool Translate
			{
				get
				{
					return translate;
				}
				set
				{
					translate = value;

					UpdateTranslation();
				}
			}

			public string TranslationKey
			{
				get
				{
					return translationKey;
				}
				set
				{
					translationKey = value;

					UpdateTranslation();
				}
			}

			public Crownwood.DotNetMagic.Controls.TabPage InnerTabPage
			{
				get
				{
					return innerTabPage;
				}
			}

			// TABPAGE METHODS----------------------------------------------------------------------------
			private void UpdateTranslation()
			{
				// A translator is built only when translation is on, a key exists and a provider
				// is available to supply the translation table.
				if(translate && translationKey != null && serviceProvider != null)
				{
					if(translator == null)
						translator = new Translator(innerTabPage, "Title");

					// BeginInit and EndInit group the three settings so the translator applies
					// them together.
					translator.BeginInit();

					translator.TranslationKey = translationKey;
					translator.Enabled = translate;
					translator.TransTable = (Zallevia.Common.Translation.TranslationTable)TranslationTable.GetTranslationTable(serviceProvider);

					translator.EndInit();
				}
				else
				{
					if(translator != null)
					{
						translator.Dispose();
						translator = null;

						// Turning translation off puts the untranslated key back as the page text.
						innerTabPage.Text = TranslationKey;
					}
				}	
			}

			// IEDITORSERVICE INTERFACE-------------------------------------------------------------------
			private IEditorServiceProvider serviceProvider;

			/// <summary>
			/// Gets or sets the serviceprovider.
			/// </summary>
			/// <value>The serviceprovider.</value>
			public IEditorServiceProvider ServiceProvider
			{
				get
				{
					return serviceProvider;
				}
				set
				{
					serviceProvider = value;

					UserControl.SetServiceProvider(InnerTabPage, value);

					// The key is read from the current title only while no translator is active,
					// because after translation the title holds translated text.
					if(translator == null)
						translationKey = innerTabPage.Title;

					UpdateTranslation();
				}
			}

			// DISPOSE METHODS----------------------------------------------------------------------------
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			protected virtual void Dispose(bool disposing)
			{
				if(!disposed)
				{
					if(disposing)
					{
						// Clearing the provider also runs UpdateTranslation, which disposes the
						// translator and restores the title. It is skipped during finalization
						// because the inner page is managed.
						ServiceProvider = null;
					}

					if(translator != null)
					{
						translator.Dispose();
						translator = null;
					}

					disposed = true;
				}
			}
		}
		//END TABPAGE DEFINITION---------------------------------------------------------------------------
	}
}
