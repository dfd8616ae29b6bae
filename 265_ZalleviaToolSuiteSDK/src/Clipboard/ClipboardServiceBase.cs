/*
 * Base for typed clipboard services: a value of T is converted by an IClipboardSerializer<T>
 * obtained from a private ObjectManager for typeof(T). It is then stored under the format name
 * typeof(T).FullName, so copy, paste, ContainsData and ClearClipboard for one T all address the
 * same format. Serializers are supplied through Register.
 */
namespace Zallevia.ToolSuite.SDK.Clipboard
{
    public abstract class ClipboardServiceBase
    {
        private readonly IClipboardManager _clipboardManager;
        private readonly ObjectManager _serializerFactory;

        protected ClipboardServiceBase(IClipboardManager clipboardManager)
        {
            _clipboardManager = clipboardManager;
            _serializerFactory = new ObjectManager();
        }

        /// <summary>
        /// Exceptions from resolving the serializer, serializing or storing are caught and
        /// discarded, so this method returns normally either way.
        /// </summary>
        protected void CopyToClipboard<T>(T data)
        {
            try
            {
                var serializer = _serializerFactory.Create<IClipboardSerializer<T>>(typeof(T));
                var clipboardData = serializer.SerializeClipboardObject(data);
                _clipboardManager.CopyToClipboard(clipboardData, typeof(T).FullName);
            }
            catch
            {
                // NOP
            }
        }

        /// <summary>
        /// Returns default(T) both when nothing is stored under T's format and when any step
        /// throws, so that result cannot tell the two cases apart.
        /// </summary>
        public T PasteFromClipboard<T>()
        {
            try
            {
                var clipboardData = _clipboardManager.PasteFromClipboard(typeof(T).FullName);

                if (clipboardData != null)
                {
                    var serializer = _serializerFactory.CreateOrDefault<IClipboardSerializer<T>>(typeof(T));
                    return serializer.DeserializeClipboardObject(clipboardData);
                }
            }
            catch
            {
                // NOP
            }

            return default(T);
        }

        public bool ContainsData<T>()
        {
            return _clipboardManager.ContainsData(typeof(T).FullName);
        }

        public void Register<T, TSerializer>()
            where TSerializer : IClipboardSerializer<T>
        {
            _serializerFactory.Register<T, TSerializer>();
        }

        /// <summary>
        /// The whole clipboard is cleared, but only when it currently holds data in T's format.
        /// </summary>
        protected void ClearClipboard<T>()
        {
            if (this.ContainsData<T>())
            {
                _clipboardManager.ClearClipboard();
            }
        }
    }
}
