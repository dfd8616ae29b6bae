using System.Windows.Threading;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public static class ApplicationDispatcher
    {
        private static Dispatcher _current = null;

        public static Dispatcher Current
        {
            get { return _current; }
            set
            {
                // Null and repeat assignments are ignored, so once set the dispatcher can be
                // replaced but never cleared.
                if (value != null && !Equals(_current, value))
                {
                    _current = value;
                }
            }
        }

        // Set by the drives UI's view provider (067) once it has merged the theme's resource dictionaries into the
        // application, so that they are loaded only once.
        public static bool HasLoadedResourceDictionaries { get; set; }

        // Held while the view provider loads the resource dictionaries, so that two threads do not load them both.
        public static object LoadedResourceDictionariesLock { get; } = new object();
    }
}
