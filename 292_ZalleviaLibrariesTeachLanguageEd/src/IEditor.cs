using System;

using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using System.IO;
using System.Windows.Forms;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// Interface for FTL Editors
    /// </summary>
    public interface IEditor : IDisposable
    {
        /// <summary>
        /// Gets or sets the compiler.
        /// </summary>
        /// <value>The compiler.</value>
        ICompiler Compiler { get; set; }

        /// <summary>
        /// Gets the control.
        /// </summary>
        /// <value>The control.</value>
        UserControl Control { get; }


        /// <summary>
        /// Loads the program file.
        /// </summary>
        /// <param name="programFile">The program file.</param>
        void LoadProgramFile(FileInfo programFile);

        /// <summary>
        /// Loads the variable file.
        /// </summary>
        /// <param name="variableFile">The variable file.</param>
        void LoadVariableFile(FileInfo variableFile);

        /// <summary>
        /// Closes all open files.
        /// </summary>
        /// <param name="forceSave">if set to <c>true</c> [force save].</param>
        void CloseAllFiles(Boolean forceSave);

        /// <summary>
        /// Saves all open files.
        /// </summary>
        void SaveAllOpenFiles();

        /// <summary>
        /// Updates the language.
        /// </summary>
        /// <param name="twoLetterISOLanguageName">Name of the two letter ISO language.</param>
        void UpdateLanguage(String twoLetterISOLanguageName);
        
        /// <summary>
        /// Reinitialize the whole system
        /// </summary>
        void ReInitializeSystem();

        /// <summary>
        /// Sets the axes count.
        /// </summary>
        /// <param name="mainAxesCount">The main axes count.</param>
        /// <param name="wristAxesCount">The wrist axes count.</param>
        /// <param name="auxiliaryAxesCount">The auxiliary axes count.</param>
        void SetAxesCount(Int32 mainAxesCount, Int32 wristAxesCount, Int32 auxiliaryAxesCount);

        /// <summary>
        /// Copies the editor content.
        /// </summary>
        /// <param name="variablesString">The variables string.</param>
        /// <param name="programString">The program string.</param>
        void CopyEditorContent(out String variablesString, out String programString);

        /// <summary>
        /// Pastes the editor content.
        /// </summary>
        /// <param name="variablesString">The variables string.</param>
        /// <param name="programString">The program string.</param>
        void PasteEditorContent(String variablesString, String programString);

        /// <summary>
        /// Determines the reserved identifiers.
        /// </summary>
        /// <returns>all identifiers used in the editor</returns>
        String[] DetermineReservedIdentifiers();

        /// <summary>
        /// Occurs when [static help request].
        /// </summary>
        event Editor.StaticHelpHandler OnStaticHelpRequest;

        /// <summary>
        /// Occurs when [dynamic help request].
        /// </summary>
        event Editor.DynamicHelpHandler OnDynamicHelpRequest;
    }
}
