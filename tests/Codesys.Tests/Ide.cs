using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.Core.Objects;
using Xunit;

namespace Codesys.Tests
{
    /// <summary>
    /// The IDE stand-in with the add-ins loaded, on a user-interface thread of its own (message loop, WinForms
    /// synchronization context), as the IDE runs its add-ins. Tests run their steps on it through Run.
    /// </summary>
    public sealed class Ide : IDisposable
    {
        private readonly Thread thread;
        private SynchronizationContext context;
        private Form main;

        public Ide()
        {
            var ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                main = new Form { ShowInTaskbar = false };
                main.Load += (s, e) => { context = SynchronizationContext.Current; ready.Set(); };
                main.Shown += (s, e) => main.Hide();
                Application.Run(main);
            }) { IsBackground = true, Name = "IDE" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.WaitOne(120000));
            Run(() =>
            {
                Host.Start();
                foreach (var type in new[] { typeof(Zallevia.CDPX.Management), typeof(Zallevia.CPXCEC.Management), typeof(Zallevia.CPXECEC.Management),
                    typeof(Zallevia.CoDeSys.Management.CommandCategory), typeof(Zallevia.DeviceEditorCPX.IniConverterFactory),
                    typeof(Zallevia.CECC.Management), typeof(Zallevia.PlcDiagnosis.DeviceEditorFactory) })
                    Host.LoadPlugIn(type.Assembly);
                Host.InstallDevices(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices"));
                ManagedLibraryManager.Install(new ManagedLibrary("System", "Standard", new Version(3, 5, 15, 0)));
            });
        }

        /// <summary>Runs the step on the IDE's thread and hands back its result (or its exception).</summary>
        public T Run<T>(Func<T> step)
        {
            T result = default(T);
            Exception error = null;
            context.Send(_ =>
            {
                try { result = step(); }
                catch (Exception e) { error = e; }
            }, null);
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public void Run(Action step)
        {
            Run(() => { step(); return 0; });
        }

        /// <summary>A new empty folder for a test's files.</summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Codesys.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The object of that name below the parent (Guid.Empty: the top of the project).</summary>
        public static IMetaObject Child(int project, Guid parent, string name)
        {
            Guid child = Host.ObjectManager.GetChildren(project, parent).FirstOrDefault(g => Host.ObjectManager.GetMetaObjectStub(project, g).Name == name);
            return child == Guid.Empty ? null : Host.ObjectManager.GetObjectToRead(project, child);
        }

        public void Dispose()
        {
            Run(() => main.Close());
        }
    }

    [CollectionDefinition("IDE")]
    public class IdeCollection : ICollectionFixture<Ide>
    {
    }

    /// <summary>The user's part in a dialog the add-ins show modally: done from a timer on the IDE's thread.</summary>
    public static class Dialogs
    {
        /// <summary>When a form that matches shows up, the action answers it (once). Call it on the IDE's thread.</summary>
        public static void Answer<T>(Action<T> answer, Func<T, bool> match = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>Presses the form's OK button (the enabled button whose result is OK).</summary>
        public static void PressOk(Form form)
        {
            Button ok = All(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK && b.Enabled);
            ok.PerformClick();
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                    yield return inner;
            }
        }
    }
}
