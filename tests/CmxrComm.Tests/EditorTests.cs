using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

namespace CmxrComm.Tests
{
    /// <summary>292: the teach-language editor control in a form (Mono, Xvfb), with the compiler front end behind it.</summary>
    [Collection("Teach-language compiler")]
    public class EditorTests : IDisposable
    {
        private readonly TeachLanguageFolders folders = new TeachLanguageFolders();

        public void Dispose()
        {
            folders.Dispose();
        }

        [Fact]
        public void Editor_ShowsAProgramInAFormAndSavesTheEditedText()
        {
            IEditor editor = EditorFactory.CreateEditorControl(folders.ProjectsPath, folders.LibraryPath);
            ICompiler compiler = CompilerFactory.CreateCompiler(folders.ProjectsPath, folders.LibraryPath);
            try
            {
                editor.Compiler = compiler;
                using (Form form = new Form())
                {
                    form.Size = new System.Drawing.Size(900, 600);
                    editor.Control.Dock = DockStyle.Fill;
                    form.Controls.Add(editor.Control);
                    form.Show();
                    Application.DoEvents();

                    editor.LoadProgramFile(new FileInfo(Path.Combine(folders.ProjectsPath, "Demo.tt", "Main.tip")));
                    Application.DoEvents();
                    Assert.True(editor.Control.Visible);

                    string variables, program;
                    editor.CopyEditorContent(out variables, out program);
                    Assert.Contains("WHILE i < 3 DO", program);
                    Assert.Contains("i : DINT", variables);

                    editor.PasteEditorContent(variables, program + "RETURN\n");
                    editor.SaveAllOpenFiles();
                    Assert.Contains("RETURN", File.ReadAllText(Path.Combine(folders.ProjectsPath, "Demo.tt", "Main.tip")));

                    string[] reserved = editor.DetermineReservedIdentifiers();
                    Assert.Contains("END_WHILE", reserved);
                    Assert.Contains("speed", reserved);

                    editor.CloseAllFiles(false);
                }
            }
            finally
            {
                editor.Dispose();
                ((IDisposable)compiler).Dispose();
            }
        }
    }
}
