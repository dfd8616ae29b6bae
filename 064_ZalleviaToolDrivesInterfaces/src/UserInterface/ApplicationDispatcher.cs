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
    }
}
