using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Edit;
using Xunit;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

namespace CmxrComm.Tests
{
    /// <summary>292: the teach-language editor control in a form (Mono, Xvfb), with the compiler front end behind it.</summary>
    [Collection("Teach-language compiler")]
    public class EditorTests : IDisposable
    {
        private readonly TeachLanguageFolders folders = new TeachLanguageFolders();
        private readonly IEditor editor;
        private readonly ICompiler compiler;
        private readonly Form form = new Form();

        public EditorTests()
        {
            editor = EditorFactory.CreateEditorControl(folders.ProjectsPath, folders.LibraryPath);
            compiler = CompilerFactory.CreateCompiler(folders.ProjectsPath, folders.LibraryPath);
            editor.Compiler = compiler;
            form.Size = new System.Drawing.Size(900, 600);
            editor.Control.Dock = DockStyle.Fill;
            form.Controls.Add(editor.Control);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            editor.CloseAllFiles(false);
            form.Dispose();
            editor.Dispose();
            ((IDisposable)compiler).Dispose();
            folders.Dispose();
        }

        private EditControl OpenProgram()
        {
            editor.LoadProgramFile(new FileInfo(Path.Combine(folders.ProjectsPath, "Demo.tt", "Main.tip")));
            Application.DoEvents();
            return ((Editor)editor).CurrentElement.Control;
        }

        private static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        [Fact]
        public void ProgramEditor_OffersCompletionsAsksForHelpAndSavesTheText()
        {
            string helpAskedFor = null;
            editor.OnStaticHelpRequest += (s, e) => helpAskedFor = e.HelpBookmark;
            EditControl program = OpenProgram();
            Assert.True(program.Visible);

            program.GoTo(5, 1);
            program.ShowContextChoice();
            string[] offered = program.ContextChoiceController.Items.Cast<ContextChoiceItem>().Select(i => i.Text).ToArray();
            Assert.Contains("speed", offered);   // a system variable
            Assert.Contains("_global", offered);
            program.CloseContextChoice();

            program.GoTo(2, 3);
            Raise(program.EdtCode, "OnKeyDown", new KeyEventArgs(Keys.F1));
            Assert.Equal("WHILE", helpAskedFor);

            program.InsertText(5, 1, "RETURN\n");
            editor.SaveAllOpenFiles();
            Assert.Contains("RETURN", File.ReadAllText(Path.Combine(folders.ProjectsPath, "Demo.tt", "Main.tip")));
        }

        [Fact]
        public void VariableEditor_OpensTheVariableDialogForTheClickedDeclaration()
        {
            editor.LoadVariableFile(new FileInfo(Path.Combine(folders.ProjectsPath, "Demo.tt", "Main.tid")));
            Application.DoEvents();
            EditControl variables = ((Editor)editor).CurrentElement.Control;
            variables.GoTo(1, 2);
            Raise(variables.EdtCode, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 5, 0));
            ToolStripItem edit = variables.ContextMenuManager.BuildMenu().Items.Cast<ToolStripItem>()
                .Single(i => i.Text.EndsWith("EditVariable: i"));

            string dialogVariable = null;
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                EditVariableDialog dialog = Application.OpenForms.OfType<EditVariableDialog>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    closer.Stop();
                    dialogVariable = dialog.Controls.Find("tbxVarName", true).Select(c => c.Text).FirstOrDefault();
                    dialog.Close();
                }
            };
            closer.Start();
            edit.PerformClick();
            closer.Dispose();
            Assert.Equal("i", dialogVariable);
        }

        [Fact]
        public void ProgramEditor_IndentsABlankLineAfterAnOpeningKeyword()
        {
            EditControl program = OpenProgram();
            program.InsertText(3, 1, "\t\t\n");
            program.GoTo(3, 3);
            Raise(program.EdtCode, "OnKeyUp", new KeyEventArgs(Keys.Enter));
            Assert.Equal("\t", program.GetLineText(3));
        }

        [Fact]
        public void VariableEditor_OpensAFileWithADeclarationItCannotRead()
        {
            folders.Write(folders.ProjectsPath, "Demo.tt", "Main.tid", "i : DINT\r\nj DINT\r\n");
            editor.LoadVariableFile(new FileInfo(Path.Combine(folders.ProjectsPath, "Demo.tt", "Main.tid")));
            // The declarations are parsed when the compile timer's results come in.
            System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return ((Editor)editor).CurrentElement.UserVariables.Count > 0; }, 30000);
            Assert.Equal(new[] { "i" }, ((Editor)editor).CurrentElement.UserVariables.Select(v => v.Name));
        }

        [Fact]
        public void CopyPasteAxesAndReservedNames_GoThroughTheEditorInterface()
        {
            OpenProgram();
            string variables, program;
            editor.CopyEditorContent(out variables, out program);
            Assert.Contains("WHILE i < 3 DO", program);
            Assert.Contains("i : DINT", variables);

            editor.PasteEditorContent(variables + "j : DINT\n", program);
            editor.CopyEditorContent(out variables, out program);
            Assert.Contains("j : DINT", variables);

            editor.SetAxesCount(3, 3, 1);
            string[] reserved = editor.DetermineReservedIdentifiers();
            Assert.Contains("END_WHILE", reserved); // a keyword of the language configuration
            Assert.Contains("homed", reserved);     // a system variable of system.ttu
        }

        [Fact]
        public void SystemParser_ReadsDeclarationsAndCollectsUnknownTypes()
        {
            string text = "GLOBAL\r\nVAR\r\n  speed : DINT := 100;\r\n  tool : TOOLDATA;\r\nEND_VAR\r\nEND_GLOBAL\r\n";
            FTLSystemParser parser = new FTLSystemParser(new MemoryStream(Encoding.Default.GetBytes(text)));
            parser.Parse();
            Assert.Equal(new[] { "speed", "tool" }, parser.Context.SymbolTree.Variables.Select(v => v.Name));
            Assert.Equal("DINT", parser.Context.SymbolTree.Variables[0].Type.Name);
            Assert.Equal(new[] { "TOOLDATA" }, parser.Context.UnknownTypes.Keys);
            Assert.Empty(parser.Context.Errors);
        }
    }
}
