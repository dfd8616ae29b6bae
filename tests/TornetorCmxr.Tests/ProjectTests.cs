using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace TornetorCmxr.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// A project and its programs are added in the device folder and shown below the program sets; Compile compiles the
        /// global data and every program with the teach-language compiler and tells each result.
        /// </summary>
        [Fact]
        public void AddProjectAndPrograms_CompileTellsEachProgramsResult()
        {
            using (var device = new CmxrDevice())
            {
                IEditorServiceProvider sp = device.Plugin.DataManager;
                sp.SendCommand("AddProject", new CommandEventArgs(new CmxrGuiManager.AddProjectParameters("Demo", "a demo", false)));
                sp.SendCommand("AddProgram", new CommandEventArgs(new CmxrGuiManager.AddProgramParameters("Demo", "Main", "counts")));
                sp.SendCommand("AddProgram", new CommandEventArgs(new CmxrGuiManager.AddProgramParameters("Demo", "Broken", "")));
                string project = Path.Combine(device.ProjectsDirectory, "Demo.tt");
                Assert.Equal("a demo", File.ReadAllText(Path.Combine(project, "project.dsc")));
                File.WriteAllText(Path.Combine(project, "Main.tid"), "i : DINT\r\n");
                File.WriteAllText(Path.Combine(project, "Main.tip"), "i := 0\r\nWHILE i < 3 DO\r\n  i := i + 1\r\nEND_WHILE\r\n");
                File.WriteAllText(Path.Combine(project, "Broken.tip"), "WHILE TRUE DO\r\n  WAIT TIME(10)\r\n");

                Assert.Contains(ProjectManager.ListAllProjects(sp), p => p.Name == "Demo" && p.Programs.Select(g => g.Name).OrderBy(n => n).SequenceEqual(new[] { "Broken", "Main" }));
                Assert.Contains(device.Gui.MainControl.DeviceTree.Nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(Descendants), n => n.Text == "Demo");

                var results = new Dictionary<string, CompilationEventArgs.CompilationResult>();
                var messages = new List<string>();
                sp.RegCommandHandler("UpdateCompileState", (command, e) =>
                {
                    // the plug-in's own (internal) parameters of the command: CompilationArgs
                    var args = e.Parameter == null ? null : e.Parameter.GetType().GetProperty("CompilationArgs").GetValue(e.Parameter, null) as CompilationEventArgs;
                    if (args != null && args.ProgramName != null) results[args.ProgramName] = args.Result;
                    if (args != null) messages.Add(args.ProjectName + "/" + args.ProgramName + ": " + args.Result + " " + args.ErrorMessage + " " + string.Join("; ", (args.ProgramErrors ?? new EditorCompilerError[0]).Concat(args.DataFileErrors ?? new EditorCompilerError[0]).Select(x => x.Number + " " + x.FileName + " " + x.Parameter + " " + x.Line)));
                });
                bool done = false;
                var dialogs = CmxrDevice.AnswerDialogs(() =>
                {
                    sp.SendCommand("Compile", new CommandEventArgs(null));
                    done = CmxrDevice.PumpUntil(() => results.ContainsKey("Main") && results.ContainsKey("Broken"));
                });
                Assert.True(done, string.Join(", ", results.Keys) + " / " + string.Join(", ", dialogs));
                Assert.True(results["Main"] == CompilationEventArgs.CompilationResult.ProgramSuccess, string.Join(" | ", messages));
                Assert.Equal(CompilationEventArgs.CompilationResult.ProgramError, results["Broken"]);
            }
        }

        /// <summary>The variables page of a project shows its data in the teach-language editor, with the host's dynamic help.</summary>
        [Fact]
        public void VariablesPageOfAProject_Opens()
        {
            using (var device = new CmxrDevice())
            {
                IEditorServiceProvider sp = device.Plugin.DataManager;
                sp.SendCommand("AddProject", new CommandEventArgs(new CmxrGuiManager.AddProjectParameters("Demo", "a demo", false)));
                var variables = device.Gui.MainControl.DeviceTree.Nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(Descendants)
                    .OfType<Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTreeNode>().First(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.VariablesPanel));
                CmxrDevice.AnswerDialogs(() => device.Gui.MainControl.DeviceTree.SelectedNode = variables);
                Assert.IsType<Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.VariablesPanel>(device.Gui.ActualControl);
            }
        }

        private static IEnumerable<System.Windows.Forms.TreeNode> Descendants(System.Windows.Forms.TreeNode node)
        {
            yield return node;
            foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                foreach (System.Windows.Forms.TreeNode below in Descendants(child)) yield return below;
        }
    }
}
