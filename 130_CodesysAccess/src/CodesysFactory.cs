using System.IO;
using System.Reflection;

namespace CodesysAccess
{
    /// <summary>
    /// This class implements a simple factory for the creation of an instance of an ICodesys object. 
    /// </summary>
    public class CodesysFactory
    {
        #region Instance methods
        /// <summary>
        /// Tries to create an instance of the ICodesys object.
        /// </summary>
        /// <param name="codesysInstance">The instance of the ICodesys object.</param>
        /// <returns>True if the object was instansiated successfully,false otherwise.</returns>
        public static bool TryCreateInstance(out ICodesys codesysInstance)
        {
            // Any constructor failure, including an unregistered COM class, gives false and a null
            // instance.
            try
            {
                codesysInstance = new ComAccess.Codesys();
                return true;
            }
            catch
            {
                codesysInstance = null;
            }

            return false;
        }

        public static void CreateProjectFile(string projectPath)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CodesysAccess.Template.pro"))
            {
                // write template to stream
                using (FileStream fileStream = new FileStream(projectPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    byte[] buffer = new byte[4096];
                    int bufferCount;
                    while ((bufferCount = stream.Read(buffer, 0, 4096)) > 0)
                    {
                        fileStream.Write(buffer, 0, bufferCount);
                    }
                    fileStream.Close();
                }
            }
        }
        #endregion
    }
}
