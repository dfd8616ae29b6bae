using System;
using System.ComponentModel;

namespace Zallevia.Scan.Interfaces
{
    /// <summary>
    /// The process wide services the scan framework reaches without a service provider: the UI dispatcher,
    /// message boxes, the view factory, the active window and the clipboard. The program sets them at start;
    /// every change is announced through PropertyChanged (with the property name). Until a dispatcher is set,
    /// Dispatcher is DefaultDispatcher, which runs the delegates on the calling thread.
    /// </summary>
    public static class SystemInstances
    {
        public static readonly IDispatcher DefaultDispatcher = new DirectDispatcher();

        private static IDispatcher dispatcher = DefaultDispatcher;
        private static IMessageService messageService;
        private static IViewFactory viewFactory;
        private static IViewInfo viewInfo;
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
