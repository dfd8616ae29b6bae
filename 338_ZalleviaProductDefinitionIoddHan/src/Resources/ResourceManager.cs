using System.IO;
using System.Reflection;

namespace Zallevia.ProductDefinition.IoddHandling.Resources
{
    /// <summary>
    /// Hält alle Resourcendateien einer Assemblie im private Feld ExecutingAssembly. Um die
    /// Stream-Represenation einer Resource zu erhalten, kann die Methode GetStreamFromResource verwendet werden.
    /// Sollen Resourcedateien nur temporär geladen werden, müssen diese innerhalt einer using-Klammer geladen werden.
    /// </summary>
    public static class ResourceManager
    {
        /// <summary>
        /// Die Reflektion der Assemblie, die die Resource beinhaltet.
        /// </summary>
        private static readonly Assembly ExecutingAssembly;

        /// <summary>
        /// Initialisiert die Resource. Diese wird einmalig pro anwendung initialisiert.
        /// </summary>
        static ResourceManager()
        {
            ExecutingAssembly = Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Diese Methode greift auf die ResourceTable der Assemblie ExecutingAssembly zu.
        /// Der übergebene Name wird in einen Pfad umgewandelt in dem vor den Namen der
        /// Assemblie, die für die ResourceTable verantwortig ist eingeschlossen wird.
        /// Die Methode greift dann auf die Resource mit dem generierten Pfad zu und gibt eine
        /// Stream-Represenation derselben wieder.
        /// </summary>
        /// <param name="name">
        /// Name mit dem die Resource geladen werden soll.
        /// </param>
        /// <returns>
        /// Stream-Represenation der geladenen Resource.
        /// </returns>
        public static Stream GetStreamFromResource(string name)
        {
            return ExecutingAssembly.GetManifestResourceStream(ExecutingAssembly.GetName().Name + "." + name);
        }
    }
}
