/*
 * Copies typed objects to a clipboard and reads them back, using each type's full name as the
 * clipboard format and a serializer registered per type through Register to convert between the
 * object and the clipboard payload.
 */
namespace Zallevia.ToolSuite.SDK.Clipboard
{
    public abstract class ClipboardServiceBase
    {
        protected ClipboardServiceBase(IClipboardManager clipboardManager)
        {
            _clipboardManager = clipboardManager;
            _serializerFactory = new ObjectManager();
        }

        protected void CopyToClipboard<T>(T data)
        {
            // Any exception from serialization or the clipboard is swallowed, so a failed copy is
            // silent.
            try
            {
                // A null object leaves the clipboard untouched.
                if (data == null)
                    return;
                var actual = _serializerFactory.Create<IClipboardSerializer<T>>(typeof(T));
                var serialized = actual.SerializeClipboardObject(data);
                _clipboardManager.CopyToClipboard(serialized, typeof(T).FullName);
            }
            catch
            {
            }
        }

        public T PasteFromClipboard<T>()
        {
            // Any failure while reading or deserializing falls through to return default(T), for
            // example null for reference types or 0 for int.
            try
            {
                var data = _clipboardManager.PasteFromClipboard(typeof (T).FullName);
                if (data != null)
                    return
                        _serializerFactory.CreateOrDefault<IClipboardSerializer<T>>(typeof(T))
                            .DeserializeClipboardObject(data);
            }
            catch
            {
            }
            return default(T);
        }

        public bool ContainsData<T>()
        {
            return _clipboardManager.ContainsData(typeof(T).FullName);
        }
        
        public void Register<T, TSerializer>() where TSerializer : IClipboardSerializer<T>
        {
            _serializerFactory.Register<T, TSerializer>();
        }
        
        /// <summary>
        /// Clears the whole clipboard, not just this format, but only when data for T is present.
        /// </summary>
        protected void ClearClipboard<T>()
        {
            if (ContainsData<T>())
            {
                _clipboardManager.ClearClipboard();
            }
        }

        private readonly IClipboardManager _clipboardManager;
        private readonly ObjectManager _serializerFactory;
    }

    public interface IClipboardSerializer<T>
    {
        T DeserializeClipboardObject(object clipboardData);
        object SerializeClipboardObject(T clipboardObject);
    }
}
