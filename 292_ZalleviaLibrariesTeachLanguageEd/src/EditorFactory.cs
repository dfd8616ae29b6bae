using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// contains the factory for the editor control
    /// </summary>
    public class EditorFactory
    {
        /// <summary>
        /// create an editor control instance
        /// </summary>
        /// <param name="projectsPath">the path to the projects</param>
        /// <param name="libPath">The lib path.</param>
        /// <returns>the editor control instance</returns>
        public static IEditor CreateEditorControl(string projectsPath, string libPath)
        {
            // The path information is set before the editor is returned, so callers always get an
            // editor that already knows its paths.
            Editor editor = new Editor();
            editor.SetPathInformation(projectsPath, libPath);
            return editor;
        }
    }
}
