/*
 * Extends the Crownwood popup menu in the same way as the menu control. It forwards the insert,
 * remove and clear events of MenuCommands to static MenuCommand helpers and keeps a command string
 * exposed through ICommand.
 */
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;

namespace Zallevia.EditorSDK.Forms
{
  /// <summary>
  /// Summary description for PopupMenu.
  /// </summary>
  public class PopupMenu : Crownwood.DotNetMagic.Menus.PopupMenu, IEditorService, Zallevia.EditorSDK.ICommand
  {
     string  command;
     IEditorServiceProvider psp;

    public PopupMenu()
    {
        MenuCommands.Inserted += new CollectionChange(MenuCommands_Inserted);
        MenuCommands.Removing += new CollectionChange(MenuCommands_Removing);
        MenuCommands.Clearing += new CollectionClear(MenuCommands_Clearing);
    }

    #region Editor specific code
    public IEditorServiceProvider ServiceProvider
    {
        get
        {
            return psp;
        }
        set
        {
            // Unlike MenuControl, there is no change check and there are no cleanup or init hooks.
            // Every assignment stores the value and passes it to MenuCommand.SetPsp.
            psp = value;
            MenuCommand.SetPsp(MenuCommands,psp);
     

        }
    }

    void MenuCommands_Inserted(int index, object value)
        {
            // This popup is passed as the owner of the inserted command.
            MenuCommand.OnCommandInserted(this,value);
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
    
    #region ICommand Members

        string  ICommand.Command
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
