/*
 * A toolbar control that keeps its command collection in step with an editor service provider.
 * When the provider changes, each top-level command that implements IEditorService is handed the
 * new one. Commands inserted later get the current provider and this control as parent, while
 * removed or cleared commands lose both. Subclasses hook in through the virtual CleanupSP and
 * InitSP methods and the OnCommand and OnClear methods, which run around provider swaps and
 * collection changes.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Controls.Command;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.TabbedGroups;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Framework;

using Crownwood.DotNetMagic.Docking.Constants;

#endregion

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for ToolControl.
	/// </summary>
	public class ToolControl : Crownwood.DotNetMagic.Controls.ToolControl, IEditorService, ICommand
	{
		private string command;
		private IEditorServiceProvider psp;

		private System.ComponentModel.Container components = null;

		#region ToolControl

		public ToolControl()
		{
			// Subscribing here ties every later insert, remove or clear of Commands to the
			// provider and parent wiring below.
			InitializeComponent();

			((CollectionWithEvents) Commands).Inserting += new CollectionChange (this.Commands_Inserting);
			((CollectionWithEvents) Commands).Inserted += new CollectionChange (this.Commands_Inserted);
			((CollectionWithEvents) Commands).Removed += new CollectionChange (this.Commands_Removed);
			((CollectionWithEvents) Commands).Removing += new CollectionChange (this.Commands_Removing);
			((CollectionWithEvents) Commands).Clearing += new CollectionClear (this.Commands_Clearing);
			((CollectionWithEvents) Commands).Cleared += new CollectionClear (this.Commands_Cleared);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		
		#endregion // ToolControl

		#region Properties (visible)

		public IEditorServiceProvider ServiceProvider
		{
			get { return psp; }
			set
			{ 
				// Assigning the same provider again does nothing, so CleanupSP and InitSP run only
				// on a real change. CleanupSP still sees the old provider in psp, and InitSP runs
				// after every command already holds the new one.
				if (value != psp)
				{
					if (psp != null) CleanupSP();

					psp = value;
					SetPsp (Commands, psp);

					if (psp != null) InitSP();
				}
			}
		}

		protected virtual void CleanupSP()
		{
		}

		protected virtual void InitSP()
		{
		}

        #endregion // Properties (visible)

		#region ICommand Members

		string ICommand.Command
		{
			get { return Command; }
		}
		
		bool ICommand.ExtendParentCmd
		{
			get	{ return false; }
		}

		public string Command 
		{
			get	{ return command; }
			set	{ command = value; }
		}
		#endregion // ICommand Members

		#region Event handler (virtual)

		protected virtual void OnCommandInserting(int index, object value)
		{
		}

		protected virtual void OnCommandRemoving(int index, object value)
		{
		}

		protected virtual void OnClearing()
		{
		}

		protected virtual void OnCleared()
		{
		}
		#endregion // Event handler (virtual)

		#region Protected

		/// <summary>
		/// Visits only the commands directly in the given collection and skips any that do not
		/// implement IEditorService; passing null detaches them.
		/// </summary>
		protected internal static void SetPsp (CommandBaseCollection commands, IEditorServiceProvider psp)
		{
			foreach (CommandBase cmd in commands)
			{
				IEditorService service = cmd as IEditorService;
				if (service != null) 
					service.ServiceProvider = psp;
			}
		}
		#endregion // Protected

		#region Collection event handling

		private void Commands_Inserting (int index, object value)
		{
			// Run user defined code first
			OnCommandInserting (index, value);
		}

		/// <summary>
		/// The command receives whatever provider is current, which is null if none has been set
		/// yet.
		/// </summary>
		private void Commands_Inserted (int index, object value)
		{
			IEditorService service = value as IEditorService;
			if (service != null) 
				service.ServiceProvider = ServiceProvider;
			
			ButtonCommand bc = value as ButtonCommand;
			if (bc != null)
				bc.Parent = this;
		}

		private void Commands_Removing (int index, object value)
		{
			// Run user defined code first
			OnCommandRemoving (index, value);
		}

		/// <summary>
		/// Mirrors Commands_Inserted, so a removed command keeps no link to this control or its
		/// provider.
		/// </summary>
		private void Commands_Removed (int index, object value)
		{
			IEditorService service = value as IEditorService;
			if (service != null) 
				service.ServiceProvider = null;

			ButtonCommand bc = value as ButtonCommand;
			if (bc != null)
				bc.Parent = null;
		}

		/// <summary>
		/// Detaching happens in the Clearing handler, before OnCleared, so each command still
		/// listed in Commands loses its provider and parent.
		/// </summary>
		private void Commands_Clearing ()
		{
			// Run user defined code first
			OnClearing();

			// Remove Service Provider and parent
			SetPsp (Commands, null);
			foreach (object cmd in Commands)
			{
				ButtonCommand bc = cmd as ButtonCommand;
				if (bc != null)
					bc.Parent = null;
			}
		}

		private void Commands_Cleared ()
		{
			// Run user defined code first
			OnCleared();
		}
		#endregion // Collection event handling
	}
}
