/*
 * Extends the Crownwood menu control so its commands follow an editor service provider and the
 * control carries a command string. The constructor subscribes to the insert, remove and clear
 * events of MenuCommands and forwards each one to static MenuCommand helpers, passing this control
 * along on insert. Setting ServiceProvider runs CleanupSP for the old provider and InitSP for the
 * new one, then hands the collection and the current provider to MenuCommand.SetPsp.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for MenuControl.
	/// </summary>
	public class MenuControl : Crownwood.DotNetMagic.Menus.MenuControl, IEditorService, ICommand
	{
        string command;

        IEditorServiceProvider psp;

        private System.ComponentModel.Container components = null;

		public MenuControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Because the subscriptions are made here, after InitializeComponent, every later
            // insert, removal or clear of MenuCommands reaches the static MenuCommand helpers.
            MenuCommands.Inserted += new Crownwood.DotNetMagic.Common.CollectionChange(MenuCommands_Inserted);
          MenuCommands.Removing += new Crownwood.DotNetMagic.Common.CollectionChange(MenuCommands_Removing);
          MenuCommands.Clearing += new Crownwood.DotNetMagic.Common.CollectionClear(MenuCommands_Clearing);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

    #region Editor specific code
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return psp;
            }
            set
            {
                // The cleanup and init hooks run only on a real change, so assigning the same
                // provider again skips both.
                if (value != psp)
                {
                    if (psp != null)
                        CleanupSP();
    
                    psp = value;
                
                    if (psp != null)
                        InitSP();
                 
                }
                // This call sits outside the change check, so SetPsp runs on every assignment,
                // including a repeat of the current provider or null.
                MenuCommand.SetPsp(MenuCommands, psp);
            }
        }

        protected virtual void CleanupSP()
        {
        }

        protected virtual void InitSP()
        {
        }

        void MenuCommands_Inserted(int index, object value)
        {
            MenuCommand.OnCommandInserted(this, value);
        }

        void MenuCommands_Removing(int index, object value)
        {
            MenuCommand.OnCommandRemoving(value);
        }


        void MenuCommands_Clearing()
        {
            MenuCommand.OnClearing(MenuCommands);
        }
		#endregion

        #region ICommand

        /// <summary>
        /// This explicit interface member reads the public Command property, so both views share
        /// the one command field.
        /// </summary>
        string ICommand.Command
        {
          get
          {
              return Command;
          }
        }

        bool ICommand.ExtendParentCmd
        {
          get
          {
              return false;
          }
        }

        public string Command
        {
          get
          {
              return command;
          }
          set
          {
              command = value;
          }
        }
        
        #endregion
	}
}
