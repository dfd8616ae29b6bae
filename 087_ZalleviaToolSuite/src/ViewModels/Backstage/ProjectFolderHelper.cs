/*
 * Deletes the folder that holds a given project file, but only if that file exists. The folder is
 * first renamed to a free sibling name, a rename that fails while anything inside is locked. Only
 * then is the renamed folder deleted recursively. If either step fails, a warning names the
 * original folder.
 */
using System;
using JetBrains.Annotations;
using System.IO;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
  public static class ProjectFolderHelper
  {
    /// <summary>
    /// Returns true only when the file exists and both the rename and the deletion succeed; a
    /// missing file returns false with no dialog.
    /// </summary>
    [UsedImplicitly]
    public static async Task<bool> RemoveProjectFolderProcedure(string targetFileName, IDialogService dialogService)
    {
      bool result = true;
      if (File.Exists(targetFileName))
      {
        string newPath;
        string projectPath = Path.GetDirectoryName(targetFileName);
        // 1. Move the directory to check whether it can be removed
        if (!CheckPossibleRemoval(projectPath, out newPath))
        {
          result = false;
        }
        // 2. Remove path
        else if (! RemoveDirectory(newPath))
        {
          result = false;
        }

        if (result == false)
        {
          await dialogService.ShowMessageDialogAsync(
            string.Format(Resources.Suite_CouldNotRemoveAllFilesDirectoriesMessage, Path.GetDirectoryName(targetFileName)), 
            Resources.Suite_CouldNotRemoveAllFilesDirectoriesMessageCaption, DialogIcon.Warning, DialogButtons.Ok);
        }
      }
      else
      {
        result = false;
      }

      return result;
    }

    public static bool RemoveDirectory(string path)
    {
      // Works depth-first: subfolders first, then files, then the folder itself. A missing folder
      // or any exception gives false, and whatever was already deleted stays deleted.
      if (!Directory.Exists(path)) return false;

      try
      {
        string[] directories = Directory.GetDirectories(path);

        foreach (string directory in directories)
        {
          if (!RemoveDirectory(directory))
          {
            return false;
          }
        }

        string[] files = Directory.GetFiles(path);

        foreach (string file in files)
        {
          File.Delete(file);
        }

        Directory.Delete(path);

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Each try swaps the last character of the name for the counter. For example "C:\P\Demo" is
    /// tried as "C:\P\Dem0", then as "C:\P\Dem1" if that exists, and the first unused name is
    /// taken.
    /// </summary>
    private static bool CheckPossibleRemoval(string path, out string newPath)
    {
      string pathToMove = path;
      int count = 0;
      newPath = null;

      do
      {
        pathToMove = pathToMove?.Remove(pathToMove.Length - 1).Insert(pathToMove.Length - 1, count.ToString());
        count++;
      } while (Directory.Exists(pathToMove));

      try
      {
        if (pathToMove == null)
        {
          return false;
        }

        // Using move here to check deep file locks
        Directory.Move(path ?? throw new InvalidOperationException(), pathToMove);
        newPath = pathToMove;
      }
      catch
      {
        return false;
      }

      return true;
    }
  }
}
