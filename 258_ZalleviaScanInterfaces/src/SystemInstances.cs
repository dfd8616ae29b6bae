using System;
using System.ComponentModel;

namespace Zallevia.Scan.Interfaces
{
    /// <summary>
    /// The process wide services the scan framework reaches without a service provider: the UI dispatcher,
    /// message boxes, the view factory, the active window and the clipboard. The program sets them at start;
    /// every change is announced through PropertyChanged (with the property name). Until a dispatcher is set,
    /// Dispatcher is DefaultDispatcher, which runs the delegates on the calling thread; until a message service is set
    /// (a program in console mode sets none), MessageService is DefaultMessageService, which writes to the console,
    /// and ViewInfo is DefaultViewInfo (no window: owners null, caption empty).
    /// </summary>
    public static class SystemInstances
    {
        public static readonly IDispatcher DefaultDispatcher = new DirectDispatcher();

        public static readonly IMessageService DefaultMessageService = new ConsoleMessageService();

        public static readonly IViewInfo DefaultViewInfo = new NoWindowViewInfo();

        private static IDispatcher dispatcher = DefaultDispatcher;
        private static IMessageService messageService = DefaultMessageService;
        private static IViewFactory viewFactory;
        private static IViewInfo viewInfo = DefaultViewInfo;
        private static IClipboard clipboard;

        public static event PropertyChangedEventHandler PropertyChanged;

        public static IDispatcher Dispatcher
        {
            get { return dispatcher; }
            set { dispatcher = value; OnPropertyChanged("Dispatcher"); }
        }

        public static IMessageService MessageService
        {
            get { return messageService; }
            set { messageService = value; OnPropertyChanged("MessageService"); }
        }

        public static IViewFactory ViewFactory
        {
            get { return viewFactory; }
            set { viewFactory = value; OnPropertyChanged("ViewFactory"); }
        }

        public static IViewInfo ViewInfo
        {
            get { return viewInfo; }
            set { viewInfo = value; OnPropertyChanged("ViewInfo"); }
        }

        public static IClipboard Clipboard
        {
            get { return clipboard; }
            set { clipboard = value; OnPropertyChanged("Clipboard"); }
        }

        private static void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(null, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// No window is open: dialogs get no owner, message captions are empty.
        /// </summary>
        private sealed class NoWindowViewInfo : IViewInfo
        {
            public object MainWindow
            {
                get { return null; }
            }

            public object ActiveWindow
            {
                get { return null; }
            }

            public string ActiveWindowText
            {
                get { return string.Empty; }
            }
        }

        /// <summary>
        /// Messages without a window: the text goes to the error output ("caption: message"), nobody can answer, so the
        /// answer is the given default (else the affirmative button of the set); Write/WriteLine go to the standard output.
        /// </summary>
        private sealed class ConsoleMessageService : IMessageService
        {
            public DialogViewResult DisplayMessage(bool silent, string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon,
                MsgBoxDefaultButton defaultButton, DialogViewResult defaultDialogResult)
            {
                if (!silent)
                    Console.Error.WriteLine(string.IsNullOrEmpty(caption) ? message : caption + ": " + message);
                return defaultDialogResult != DialogViewResult.None ? defaultDialogResult : MessageServiceExtensions.DefaultResult(buttons);
            }

            public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton)
            {
                return DisplayMessage(false, message, caption, buttons, icon, defaultButton, DialogViewResult.None);
            }

            public DialogViewResult DisplayMessage(bool silent, string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, DialogViewResult defaultDialogResult)
            {
                return DisplayMessage(silent, message, caption, buttons, icon, MsgBoxDefaultButton.Button1, defaultDialogResult);
            }

            public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon)
            {
                return DisplayMessage(false, message, caption, buttons, icon, MsgBoxDefaultButton.Button1, DialogViewResult.None);
            }

            public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons)
            {
                return DisplayMessage(message, caption, buttons, MsgBoxIcon.None);
            }

            public DialogViewResult DisplayMessage(string message)
            {
                return DisplayMessage(message, string.Empty);
            }

            public DialogViewResult DisplayMessage(string message, string caption)
            {
                return DisplayMessage(message, caption, MsgBoxButtons.OK);
            }

            public void WriteLine()
            {
                Console.WriteLine();
            }

            public void WriteLine(string message)
            {
                Console.WriteLine(message);
            }

            public void Write(string message)
            {
                Console.Write(message);
            }

            public int CursorLeft
            {
                get { return Console.IsOutputRedirected ? 0 : Console.CursorLeft; }
                set { if (!Console.IsOutputRedirected) Console.CursorLeft = value; }
            }
        }

        /// <summary>
        /// Runs every delegate at once on the calling thread (asynchronous calls included).
        /// </summary>
        private sealed class DirectDispatcher : IDispatcher
        {
            public void Invoke(Delegate method)
            {
                method.DynamicInvoke();
            }

            public void Invoke(Delegate method, bool async)
            {
                method.DynamicInvoke();
            }

            public void Invoke(Delegate method, object[] args)
            {
                method.DynamicInvoke(args);
            }

            public void Invoke(Delegate method, object[] args, bool async)
            {
                method.DynamicInvoke(args);
            }

            public bool InvokeRequired
            {
                get { return false; }
            }
        }
    }
}
